/*
 * Tests for VideoManager against a live SparkService.Service, which each test instance starts on
 * its own free loopback port. The logging test connects through the static APIInterface, calls
 * InitializeLogging, then reads the logger settings back from the service and checks the AVC log
 * file on disk. The video test connects two APIManager clients: a media client that answers mute
 * requests, and a UI client wrapped by VideoManager. It then drives one call through dial, start,
 * mute, camera selection and stop, asserting the order of the events raised. Dispose stops the
 * static APIInterface, the logger and the service, and removes the temporary log directory.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AVCPanel;
using MelvaTo;
using SparkManager;
using Xunit;

// The tests share APIInterface and the AVC log (static): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AVCPanel.Tests
{
    public class VideoManagerTests : IDisposable
    {
        readonly SparkService.Service service = new SparkService.Service(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt"));
        readonly int port;
        /// <summary>
        /// A GUID in "N" format gives each test instance its own log directory, so runs never share
        /// log files; Dispose deletes it recursively.
        /// </summary>
        readonly string logPath = Path.Combine(Path.GetTempPath(), "AVCPanel.Tests-" + Guid.NewGuid().ToString("N"));

        public VideoManagerTests()
        {
            // Port 0 lets the OS pick a free port; the listener is stopped again so the service
            // can bind that port itself.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            service.Start(port);
        }

        public void Dispose()
        {
            // APIInterface and the AVC logger are static, so they are shut down here for the next
            // test to start clean.
            APIInterface.Stop();
            Logger<etAVCLogCat>.Terminate();
            service.Stop();
            if (Directory.Exists(logPath))
                Directory.Delete(logPath, true);
        }

        /// <summary>
        /// Takes messages until one of type T arrives and discards the others. Each TryTake waits
        /// up to 5000 ms, so the timeout restarts after every message and only fires after 5 s with
        /// no message at all.
        /// </summary>
        static T Wait<T>(BlockingCollection<object> received) where T : class
        {
            object message;
            while (received.TryTake(out message, 5000))
                if (message is T)
                    return (T)message;
            throw new TimeoutException("no " + typeof(T).Name);
        }

        [Fact]
        public void InitializeLoggingOpensTheAVCLogAndRegistersItsLoggerWithTheService()
        {
            BlockingCollection<object> received = new BlockingCollection<object>();
            // The handler is attached before Start so the RegisterApplicationResponse cannot be
            // missed.
            APIInterface.MessageReceived += received.Add;
            APIInterface.Port = port;
            APIInterface.Start(new RegisterApplicationRequest { applicationName = "AVCPanel.Tests" });
            Wait<RegisterApplicationResponse>(received);

            // The empty entry in the category list does not appear among the selected categories
            // asserted below.
            new VideoManager(APIInterface.apiManager).InitializeLogging("AVC::ClientPanel", "AVCPanel", logPath, logPath, LEVEL.NOTICE, new[] { "MESSAGING", "" });
            APIInterface.RequestGetLoggerSettings();
            LoggerSettings[] loggers = Wait<GetLoggerSettingsResponse>(received).loggerSettings;
            APIInterface.MessageReceived -= received.Add;

            // If no logger matches, Find returns null and the next line fails the test with a
            // NullReferenceException.
            LoggerSettings avc = Array.Find(loggers, l => l.componentName == "AVC::ClientPanel");
            Assert.Equal(LogLevel.TYPE.NOTICE, avc.selectedLogLevel);
            Assert.Equal(new[] { "MESSAGING" }, avc.selectedLogCategories);
            Assert.Equal(new[] { "MESSAGING", "UI" }, avc.availableLogCategories);
            // The AVC log (not SparkManager's) is opened in its own style and carries the size limit.
            Assert.True(File.Exists(Path.Combine(logPath, "AVCPanel.txt")));
            Assert.Equal(2048, Logger<etAVCLogCat>.LogFileInstance.FileSizeLimit);
        }

        [Fact]
        public void VideoRequestsReachTheServiceAndItsVideoEventsRaiseVideoManagerEvents()
        {
            // The media client (the video component's part) answers the mutes the service hands on.
            APIManager media = new APIManager();
            BlockingCollection<object> mutes = new BlockingCollection<object>();
            // The response copies the request's requestId, which lets the service match the answer
            // to the mute it forwarded.
            media.ReceivedEvent += (sender, e) =>
            {
                if (e.msg is MuteMediaRequest)
                {
                    mutes.Add(e.msg);
                    media.SendXML(new MuteMediaResponse { requestId = ((MuteMediaRequest)e.msg).requestId });
                }
            };
            Assert.True(media.Connect(port, "127.0.0.1", new RegisterApplicationRequest { supportsMediaReflection = true, supportsMediaReflectionSpecified = true }));

            APIManager ui = new APIManager();
            VideoManager video = new VideoManager(ui);
            BlockingCollection<object> received = new BlockingCollection<object>();
            // Protocol messages and event strings share one queue, so Wait and next pick out what
            // they need by type.
            ui.ReceivedEvent += (sender, e) => received.Add(e.msg);
            video.SessionMediaVideoActivityChanged += (c, s, active, local, remote) => received.Add("activity " + c + " " + active + " " + local);
            video.LocalVideoSizeChanged += (w, h) => received.Add("local " + w + "x" + h);
            video.RemoteVideoSizeChanged += (w, h) => received.Add("remote " + w + "x" + h);
            video.LocalMuteStateChanged += (c, s, a, v) => received.Add("local muted " + c + " " + v);
            video.RemoteMuteStateChanged += (c, s, a, v) => received.Add("remote muted " + c + " " + v);
            video.VideoSignalingIdleChanged += (c, reason) => received.Add("idle " + c + " " + reason);
            video.CameraSelectionStateChanged += (mode, camera) => received.Add("camera " + mode + " " + camera);
            Assert.True(ui.Connect(port, "127.0.0.1", new RegisterApplicationRequest { applicationName = "AVCPanel.Tests" }));
            Wait<RegisterApplicationResponse>(received);

            // The connectionId in the CreateSessionResponse identifies the call for every request
            // below.
            video.DialString("1234");
            int call = Wait<CreateSessionResponse>(received).connectionId;
            // Returns the next event string and skips protocol messages; it returns null after 5 s
            // of silence, so the assertion fails instead of hanging.
            Func<string> next = () => { object message; while (received.TryTake(out message, 5000)) if (message is string) return (string)message; return null; };

            // The activity string is call, active, local: starting gives active True and local
            // False.
            video.StartVideoRequest(call, 3);
            Assert.Equal("activity " + call + " True False", next());
            Assert.Equal("local 704x576", next());
            Assert.Equal("remote 704x576", next());

            video.MuteVideoRequest(call, 3);
            // The media client receives the mute with video set before the UI sees both mute-state
            // events.
            Assert.True(((MuteMediaRequest)mutes.Take()).video);
            Assert.Equal("local muted " + call + " True", next());
            Assert.Equal("remote muted " + call + " True", next());
            Assert.True(video.IsLocalVideoMuted());

            // The preferred camera is set before the acquire request, so the event reports this
            // camera name.
            Parameter camera = new Parameter { name = "VideoPreferredCamera", value = new Value { stringValue = "USB camera" } };
            ui.SendXML(new SetSettingsRequest { data = new[] { camera } });
            ui.SendXML(new SetCameraAcquireModeRequest { acquireCamera = true });
            Assert.Equal("camera True USB camera", next());
            Assert.True(video.IsCameraConnected());

            video.StopVideoRequest(call, 3);
            // Stopping reverses the flags, and the signaling-idle event follows with reason
            // LOCALSTOP.
            Assert.Equal("activity " + call + " False True", next());
            Assert.Equal("idle " + call + " LOCALSTOP", next());
            // Both clients close here, before Dispose stops the service.
            ui.Close();
            media.Close();
        }
    }
}
