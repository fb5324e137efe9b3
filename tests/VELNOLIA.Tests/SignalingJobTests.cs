/*
 * End-to-end tests of VideoControl against a running SparkService.Service. xUnit builds a new
 * instance of this class for every test, so each gets its own StandIn and VideoComponent, and
 * Dispose tears them down. A test drives the video component through its UI socket and confirms
 * the service's side by waiting for lines such as '<- X from client 1' in the service's log.
 * Connect and Dial give the shared preparation: registration, media capabilities, then a call
 * whose media sessions the service creates and starts. Panel adds a second client of the service
 * for settings and metrics.
 */
using System;
using System.Net;
using System.Net.Sockets;
using VELNOLIA.Core;
using VELNOLIA.XML;
using Xunit;

namespace VELNOLIA.Tests
{
    // The video component's jobs with the signalling service: a UI client over its socket drives VideoControl,
    // which talks to the service stand-in.
    public class SignalingJobTests : IDisposable
    {
        /// <summary>
        /// Field initializers run in order, so the service is listening before the video component
        /// is built.
        /// </summary>
        readonly StandIn service = new StandIn();
        readonly VideoComponent avc = new VideoComponent();

        public void Dispose()
        {
            avc.Dispose();
            service.Dispose();
        }

        [Fact]
        public void ConnectsRegistersAndRetriesWhenTheServiceGoesAway()
        {
            avc.StartEngine();
            avc.ConnectTo(service.port);
            // The status text names the address and port the component reached.
            Assert.Equal("Connected to 127.0.0.1:" + service.port, avc.NextSigStatus());
            avc.ui.WaitFor<ConfigurationUpdatedEvent>();
            // The log shows the registration from client -1 and every later request from client 1,
            // the id the component uses once registered.
            service.Logged("<- RegisterApplicationRequest from client -1");
            service.Logged("<- RegisterLoggerRequest from client 1");
            service.Logged("<- GetSettingsRequest from client 1");
            service.Logged("<- RegisterMediaCapabilitiesRequest from client 1");

            // Stopping the service drops the connection; Start reuses the same port, so the
            // component reconnects on its own and registers again.
            service.service.Stop();
            Assert.Equal("Disconnected", avc.NextSigStatus());
            service.Start();
            Assert.Equal("Connected to 127.0.0.1:" + service.port, avc.NextSigStatus());
            avc.ui.WaitFor<ConfigurationUpdatedEvent>();
        }

        // Registered and its media capabilities set, as a call needs.
        void Connect()
        {
            avc.StartEngine();
            avc.ConnectTo(service.port);
            avc.ui.WaitFor<ConfigurationUpdatedEvent>();
            // Waiting for this log line makes sure the capabilities were set before any call is
            // placed.
            service.Logged("<- SetMediaCapabilitiesRequest from client 1");
        }

        // Dials through the UI; the service drives the call's media on the video component.
        VideoCallStateEvent Dial()
        {
            // The call is placed from the UI, then the test waits for the state event whose reason
            // is 'Video Active' and for the component's answers to the service's create and start
            // of the media session.
            avc.ui.Send(new CreateSessionRequest { remoteAddress = "5001" });
            VideoCallStateEvent active = avc.ui.WaitFor<VideoCallStateEvent>(e => e.reason == "Video Active");
            service.Logged("<- CreateMediaSessionResponse from client 1");
            service.Logged("<- StartMediaSessionResponse from client 1");
            return active;
        }

        [Fact]
        public void AVideoCallStartsAndStopsTheEngineStreams()
        {
            Connect();
            VideoCallStateEvent active = Dial();
            Assert.Equal(VideoCallState.TYPE.CONNECTED, active.rxState);
            Assert.Equal(VideoCallState.TYPE.CONNECTED, active.txState);
            avc.ui.WaitFor<AspectRatioChangedEvent>();
            Assert.True(avc.ui.WaitFor<MuteStateEvent>().videoMuted);  // no camera
            // Statistics are read straight from the session, confirming that both engine streams
            // run.
            VideoStatistics tx = new VideoStatistics(), rx = new VideoStatistics();
            Assert.True(avc.control.CurrentSession.GetTransmitCurrentStatistics(ref tx));
            Assert.True(avc.control.CurrentSession.GetReceiveCurrentStatistics(ref rx));

            // The end request uses the connection id from the active event.
            avc.ui.Send(new EndSessionRequest { connectionId = active.connectionId });
            avc.ui.WaitFor<VideoCallStateEvent>(e => e.reason == "Video Stopped");
            service.Logged("<- StopMediaSessionResponse from client 1");
            service.Logged("<- TerminateMediaSessionResponse from client 1");
            // After the stop the control holds no current session.
            Assert.Null(avc.control.CurrentSession);
        }

        // The engine's report of the last stopped stream waits for VideoControl's lock, which the signalling
        // thread holds while it stops the session's streams: the streams must still take their Stop.
        [Fact]
        public void AStreamStoppedReportDoesNotBlockTheSignallingThreadsStop()
        {
            Connect();
            VideoCallStateEvent active = Dial();
            VideoSession session = avc.control.CurrentSession;
            // Holding VideoControl's lock on the test thread plays the signalling thread's part
            // while it stops the streams.
            lock (avc.control)
            {
                session.StopTransmit();
                session.StopReceive();
                // Waits up to 5 seconds (500 × 10 ms) for the session to go inactive while the
                // lock is still held.
                for (int i = 0; session.IsActive() && i < 500; i++)
                    System.Threading.Thread.Sleep(10);
                // A second stop of both streams, run on another thread, must finish within 5
                // seconds despite the held lock.
                Assert.True(System.Threading.Tasks.Task.Run(() => { session.StopTransmit(); session.StopReceive(); }).Wait(5000));
            }
            // After the lock is released, 'Video Stopped' for this connection must still reach the
            // UI.
            avc.ui.WaitFor<VideoCallStateEvent>(e => e.reason == "Video Stopped" && e.connectionId == active.connectionId);
            avc.ui.Send(new EndSessionRequest { connectionId = active.connectionId });
            service.Logged("<- TerminateMediaSessionResponse from client 1");
        }

        // Another client of the service, as a settings or call-control panel would be.
        MessageEnd Panel()
        {
            // The panel registers with a default request and waits for the answer before it is
            // used.
            MessageEnd panel = MessageEnd.ServiceClient(service.port);
            panel.Send(new SparkManager.RegisterApplicationRequest());
            panel.WaitFor<SparkManager.RegisterApplicationResponse>();
            return panel;
        }

        SparkManager.VideoMediaMetrics Metrics(MessageEnd panel, int connectionId)
        {
            // The metrics request goes to the service, so the answer comes through the service,
            // not from avc.control directly.
            panel.Send(new SparkManager.GetCurrentSessionMediaMetricsRequest { connectionId = connectionId });
            SparkManager.GetCurrentSessionMediaMetricsResponse metrics = panel.WaitFor<SparkManager.GetCurrentSessionMediaMetricsResponse>();
            Assert.Equal(0, metrics.statusCode);
            return metrics.videoMediaMetrics;
        }

        void Act(int connectionId, MediaAction.TYPE action)
        {
            // Each action applies to the video media type only.
            avc.ui.Send(new SessionMediaActionRequest { connectionId = connectionId, action = action, mediaType = new MediaType.TYPE[] { MediaType.TYPE.VIDEO } });
        }

        [Fact]
        public void DuringACallMuteFastUpdateMetricsAndBitRateReachTheEngine()
        {
            Connect();
            VideoCallStateEvent call = Dial();
            Assert.True(avc.ui.WaitFor<MuteStateEvent>().videoMuted);
            using (MessageEnd panel = Panel())
            {
                // Unmuting goes out from the UI, and the UI sees the unmuted state before the
                // panel reads the transmit bit rate.
                Act(call.connectionId, MediaAction.TYPE.UNMUTE);
                avc.ui.WaitFor<MuteStateEvent>(e => !e.videoMuted);
                Assert.Equal(1920, Metrics(panel, call.connectionId).txMetrics.commonRxTx.targetBitRate);
                Act(call.connectionId, MediaAction.TYPE.MUTE);
                avc.ui.WaitFor<MuteStateEvent>(e => e.videoMuted);
                // The muted state is also checked on the session's transmit info, not only on the
                // UI event.
                Assert.Equal(MediaStates.TYPE.MUTED, avc.control.CurrentSession.TxSessionInfo.MediaState);

                // The UI's fast-update request reaches the service, which has the component
                // perform it; the session's counter then rises above 0.
                avc.ui.Send(new SendVideoFastUpdateRequest());
                avc.ui.WaitFor<SendVideoFastUpdateResponse>();
                service.Logged("<- SendVideoFastUpdateRequest from client 1");
                service.Logged("<- PerformVideoFastUpdateResponse from client 1");
                Assert.True(avc.control.CurrentSession.VideoFastUpdatePerformed > 0);

                // A new video bit rate in the settings reaches the call as UpdateMediaSessionRequest.
                panel.Send(new SparkManager.SetSettingsRequest { data = new SparkManager.Parameter[] { new SparkManager.Parameter { name = "MediaMaxBitRateVideo", value = new SparkManager.Value { intValue = 512, intValueSpecified = true } } } });
                service.Logged("<- UpdateMediaSessionResponse from client 1");
                // After the update the transmit target bit rate reported through the service
                // matches the new setting of 512.
                Assert.Equal(512, Metrics(panel, call.connectionId).txMetrics.commonRxTx.targetBitRate);
            }
        }

        [Fact]
        public void SettingsAndLoggerSettingsFromTheServiceAreApplied()
        {
            Connect();
            using (MessageEnd panel = Panel())
            {
                // A setting changed by another client reaches the component, which tells its UI
                // with a configuration event and applies the value to Options.
                panel.Send(new SparkManager.SetSettingsRequest { data = new SparkManager.Parameter[] { new SparkManager.Parameter { name = "VideoMaxFrameRate", value = new SparkManager.Value { intValue = 15, intValueSpecified = true } } } });
                avc.ui.WaitFor<ConfigurationUpdatedEvent>();
                Assert.Equal(15, avc.control.Options.UserMaxFrameRate);

                // Of the two logger entries, the component applies AVC::Core itself (level NOTICE,
                // category SIGNALING) and forwards only the AVC::UI entry to its UI client, while
                // the panel gets status 0.
                panel.Send(new SparkManager.SetLoggerComponentSettingsRequest
                {
                    loggerSettings = new SparkManager.LoggerSettings[]
                    {
                        new SparkManager.LoggerSettings { componentName = "AVC::Core", selectedLogLevel = SparkManager.LogLevel.TYPE.NOTICE, selectedLogCategories = new string[] { "SIGNALING" } },
                        new SparkManager.LoggerSettings { componentName = "AVC::UI", selectedLogLevel = SparkManager.LogLevel.TYPE.DEBUG }
                    }
                });
                Assert.Equal(0, panel.WaitFor<SparkManager.SetLoggerComponentSettingsResponse>().statusCode);
                SetLoggerComponentSettingsRequest forwarded = avc.ui.WaitFor<SetLoggerComponentSettingsRequest>();
                Assert.Equal("AVC::UI", Assert.Single(forwarded.loggerSettings).componentName);
                Assert.Equal(onexcui.Log.LEVEL.NOTICE, avc.control.Options.LogLevel);
                Assert.Equal(new[] { etAVCLogCat.SIGNALING }, avc.control.Options.SelectedLogCategories.ToArray());
            }
        }

        [Fact]
        public void WithNoFreeVideoPortAUIsSessionRequestIsAnsweredWithAFailure()
        {
            Connect();
            // A UDP socket bound to port 0 takes some free port and keeps it busy for the whole
            // test.
            using (Socket busy = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            using (MessageEnd panel = Panel())
            {
                busy.ExclusiveAddressUse = true;  // else Mono lets the engine bind the same port
                busy.Bind(new IPEndPoint(IPAddress.Any, 0));
                int port = ((IPEndPoint)busy.LocalEndPoint).Port;
                // The low port is set to the busy one and the range to 0, so the only port the
                // engine may use is already taken.
                panel.Send(new SparkManager.SetSettingsRequest { data = new SparkManager.Parameter[]
                {
                    new SparkManager.Parameter { name = "VideoRtpPortLow", value = new SparkManager.Value { intValue = port, intValueSpecified = true } },
                    new SparkManager.Parameter { name = "VideoRtpPortRange", value = new SparkManager.Value { intValue = 0, intValueSpecified = true } }
                } });
                // Waits for the configuration event after which the options show the busy port.
                avc.ui.WaitFor<ConfigurationUpdatedEvent>(e => avc.control.Options.VideoRTPPortLow == port);
                Assert.NotEqual(0, avc.ui.Request<CreateMediaSessionResponse>(new CreateMediaSessionRequest()).statusCode);
            }
        }

        [Fact]
        public void UIRequestsForTheServiceAreForwarded()
        {
            Connect();
            // A settings change sent by the UI is forwarded to the service; its answer, then the
            // configuration event, reach the UI before the option is checked.
            avc.ui.Send(new SetSettingsRequest { data = new Parameter[] { new Parameter { name = "VideoAutoStart", value = new Value { boolValue = false, boolValueSpecified = true } } } });
            Assert.Equal(0, avc.ui.WaitFor<SetSettingsResponse>().statusCode);
            avc.ui.WaitFor<ConfigurationUpdatedEvent>();
            Assert.False(avc.control.Options.EnableVideoAutoStart);

            // Counting before the request makes the later check need one more log line than
            // already present, not just any.
            int sets = service.Count("<- SetMediaCapabilitiesRequest from client 1");
            // An empty format list is enough for the request to be forwarded.
            avc.ui.Send(new SetMediaCapabilitiesRequest { mediaFormats = new MediaFormat[0] });
            avc.ui.WaitFor<SetMediaCapabilitiesResponse>();
            service.Logged("<- SetMediaCapabilitiesRequest from client 1", sets + 1);
        }
    }
}
