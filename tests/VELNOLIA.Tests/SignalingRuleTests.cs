/*
 * Tests the rules of the signalling exchange with the test itself answering as the service through
 * ServiceEnd. The video component connects out, and the test reads its requests and replies one
 * message at a time. The tests cover: only registration before the service gives a client id,
 * again after a reconnect; nothing more after an expired licence, using a StandIn; request ids
 * echoed in responses; settings asked per configuration group, with capability messages only on a
 * change; and a muted transmit stream without a camera.
 */
using System;
using System.Linq;
using VELNOLIA.Core;
using VELNOLIA.XML;
using Xunit;

namespace VELNOLIA.Tests
{
    // The rules the signalling jobs rest on, with the test playing the service (or the stand-in where it answers).
    public class SignalingRuleTests : IDisposable
    {
        /// <summary>
        /// The listener starts before the video component is built, so its connect finds it.
        /// </summary>
        readonly ServiceEnd service = new ServiceEnd();
        readonly VideoComponent avc = new VideoComponent();

        public void Dispose()
        {
            avc.Dispose();
            service.Dispose();
        }

        [Fact]
        public void NothingButRegistrationIsSentUntilTheServiceRegistersTheVideoComponent()
        {
            avc.ConnectTo(service.port);
            MessageEnd sig = service.Accept();
            RegisterApplicationRequest register = sig.WaitFor<RegisterApplicationRequest>();
            // The registration must announce both media and logging reflection.
            Assert.True(register.supportsMediaReflection && register.supportsLoggingReflection);
            // For 0.7 seconds before the answer, no other message may arrive.
            sig.Quiet<object>(700);
            ServiceEnd.Answer(sig, register, 9);
            // Once answered, the following requests carry the client id 9 given in the answer.
            Assert.Equal(9, sig.WaitFor<RegisterLoggerRequest>().clientId);
            Assert.Equal(9, sig.WaitFor<GetSettingsRequest>().clientId);

            // The service goes away: on the new connection the video component registers again before anything else.
            sig.Dispose();
            sig = service.Accept();
            register = sig.WaitFor<RegisterApplicationRequest>();
            sig.Quiet<object>(700);
            ServiceEnd.Answer(sig, register, 10);
            Assert.Equal(10, sig.WaitFor<RegisterLoggerRequest>().clientId);
        }

        [Fact]
        public void AfterTheLicenceAnswerNothingMoreIsSent()
        {
            // A StandIn with an expired licence replaces the class's ServiceEnd for this test.
            using (StandIn expired = new StandIn(licenceExpired: true))
            {
                avc.ConnectTo(expired.port);
                // The service has answered the registration before anything else is sent.
                expired.Logged("-> RegisterApplicationResponse to client -1");
                avc.ui.Send(new SetSettingsRequest { data = new Parameter[] { new Parameter { name = "VideoAutoStart", value = new Value { boolValue = false, boolValueSpecified = true } } } });
                // Both requests would otherwise go on to the service.
                avc.ui.Send(new CreateSessionRequest { remoteAddress = "5001" });
                // The UI still gets a reply to its settings request.
                avc.ui.WaitFor<SetSettingsResponse>();
                System.Threading.Thread.Sleep(1000);
                // Every message the service received is logged with '<- ', so exactly one, the
                // registration, is allowed after a second's wait.
                Assert.Equal(1, expired.Count("<- "));
            }
        }

        [Fact]
        public void ResponsesCarryTheIdsOfTheRequestsTheyAnswer()
        {
            avc.ConnectTo(service.port);
            MessageEnd sig = service.Register(9);
            sig.Send(new SetLoggerComponentSettingsRequest
            {
                clientId = 9, requestId = 42,
                loggerSettings = new LoggerSettings[]
                {
                    new LoggerSettings { componentName = "AVC::Core", selectedLogLevel = LogLevel.TYPE.ERROR },
                    new LoggerSettings { componentName = "AVC::UI", selectedLogLevel = LogLevel.TYPE.DEBUG }
                }
            });
            SetLoggerComponentSettingsResponse logger = sig.WaitFor<SetLoggerComponentSettingsResponse>();
            // The response echoes client 9, request 42, and status 0.
            Assert.Equal(new[] { 9, 42, 0 }, new[] { logger.clientId, logger.requestId, logger.statusCode });
            Assert.Equal("AVC::UI", Assert.Single(avc.ui.WaitFor<SetLoggerComponentSettingsRequest>().loggerSettings).componentName);

            // A new request id, 43, checks that the echo is not left over from the previous
            // request.
            sig.Send(new GetRemoteAdaptorMetricsRequest { clientId = 9, requestId = 43 });
            GetRemoteAdaptorMetricsResponse metrics = sig.WaitFor<GetRemoteAdaptorMetricsResponse>();
            Assert.Equal(new[] { 9, 43, 1 }, new[] { metrics.clientId, metrics.requestId, metrics.statusCode });  // no call
        }

        [Fact]
        public void AConfigurationUpdateAsksForItsGroupAndFormatsGoOutOnlyWhenTheyChange()
        {
            avc.ConnectTo(service.port);
            MessageEnd sig = service.Register(9);
            // The first settings request asks for every name in the 'All' group, in the order
            // Options gives them.
            Assert.Equal(avc.control.Options.GetSparkConfigurationNames("All"), sig.WaitFor<GetSettingsRequest>().data);
            // Answering with one setting leads to the first capabilities message.
            Settings(sig, "VideoMaxFrameRate", new Value { intValue = 30, intValueSpecified = true });
            sig.WaitFor<SetMediaCapabilitiesRequest>();

            sig.Send(new ConfigurationUpdatedEvent { type = "NetworkInfo" });
            // A NetworkInfo update asks for exactly these six names, in this order.
            Assert.Equal(new[] { "VideoEnableQOS", "Layer2PriorityForVideo", "DscpForVideo", "VideoRtpPortLow", "VideoRtpPortRange", "VirtualIPAddress" },
                sig.WaitFor<GetSettingsRequest>().data);
            Settings(sig, "VideoEnableQOS", new Value { boolValue = false, boolValueSpecified = true });
            // The UI is told with an 'All' update, but no capabilities message follows since the
            // formats did not change.
            avc.ui.WaitFor<ConfigurationUpdatedEvent>(e => e.type == "All");
            sig.Quiet<SetMediaCapabilitiesRequest>(1000);

            sig.Send(new ConfigurationUpdatedEvent { type = "Video" });
            // A Video update asks for a group that includes the H.261 format setting; changing it
            // sends capabilities again.
            Assert.Contains("EnableH261Format", sig.WaitFor<GetSettingsRequest>().data);
            Settings(sig, "EnableH261Format", new Value { stringValue = "CIF=0;" });
            sig.WaitFor<SetMediaCapabilitiesRequest>();

            sig.Send(new ConfigurationUpdatedEvent { type = "Audio" });
            // An Audio update leads to no settings request within a second.
            sig.Quiet<GetSettingsRequest>(1000);
        }

        static void Settings(MessageEnd sig, string name, Value value)
        {
            // Each answer carries client id 9 and a single named setting.
            sig.Send(new GetSettingsResponse { clientId = 9, statusCode = 0, data = new Parameter[] { new Parameter { name = name, value = value } } });
        }

        [Fact]
        public void WithNoCameraTheTransmitStreamStartsMutedThoughTheServiceAsksForVideo()
        {
            avc.StartEngine();
            avc.ConnectTo(service.port);
            MessageEnd sig = service.Register(9);
            // The formats the component advertised are reused below as the far end's formats.
            MediaFormat[] formats = sig.WaitFor<RegisterMediaCapabilitiesRequest>().mediaFormats;
            sig.Send(new CreateMediaSessionRequest { clientId = 9, requestId = 50, connectionId = 5, sessionId = 5 });
            // Without a camera the component's local media information already reports the
            // transmit side as muted.
            MediaInformation local = sig.WaitFor<CreateMediaSessionResponse>().mediaInfoIn[0];
            Assert.Equal(MediaStates.TYPE.MUTED, local.mediaState);

            // The far end is given the component's own local address and RTP port, with RTCP one
            // port above, so the started streams point back at the component.
            MediaInformation far = new MediaInformation
            {
                mediaType = MediaType.TYPE.VIDEO, mediaState = MediaStates.TYPE.ACTIVE, protocol = "RTP", mediaMaxBitRate = 1920, mediaFormats = formats,
                remoteIPAddress = local.localIPAddress, remoteRtpPort = local.localRtpPort, remoteRTCPAddress = local.localIPAddress, remoteRTCPPort = local.localRtpPort + 1
            };
            sig.Send(new StartMediaSessionRequest { clientId = 9, requestId = 51, connectionId = 5, sessionId = 5, mediaInfoRx = new[] { far }, mediaInfoTx = new[] { far } });
            Assert.Equal(0, sig.WaitFor<StartMediaSessionResponse>().statusCode);
            VideoStatistics tx = new VideoStatistics();
            Assert.True(avc.control.CurrentSession.GetTransmitCurrentStatistics(ref tx));
            // Though the service asked for ACTIVE video, the transmit side stays muted with a
            // target bit rate of 0.
            Assert.Equal(MediaStates.TYPE.MUTED, avc.control.CurrentSession.TxSessionInfo.MediaState);
            Assert.Equal(0, tx.TargetBitRate);
        }
    }
}
