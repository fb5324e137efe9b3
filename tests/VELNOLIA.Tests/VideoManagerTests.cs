/*
 * Tests the client library VideoManager against an in-process VideoControl. AVCUnderTest takes a
 * free loopback port, writes it to the registry as AVCListenPort, clears the VideoControl
 * singleton by reflection and builds a new instance; the "VideoManager" collection shares that one
 * fixture with UIJobTests. UI wraps a VideoManager that initializes with 352x288 windows and
 * registers, reporting connection and engine start through events that the tests wait on or poll
 * with WaitFor. RoundTrip serializes a message to XML and reads it back into a new instance of the
 * same type.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using MelveTro;
using MelveTro.AVCInterface;
using Microsoft.Win32;
using onexcui.Log;
using VELNOLIA.Config;
using VELNOLIA.Core;
using VELNOLIA.Dratavia;
using VELNOLIA.XML;
using Xunit;

namespace VELNOLIA.Tests
{
    /// <summary>The AVC as FormStatus starts it: VideoControl.Instance listening on a free AVCListenPort.</summary>
    public class AVCUnderTest : IDisposable
    {
        public readonly int Port;
        public readonly VideoControl Control;

        public AVCUnderTest()
        {
            // Binding port 0 makes the system pick a free port; the listener is stopped at once so
            // VideoControl can open that port itself.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The port is written before VideoControl.Instance is built, and the tests find it as
            // the listen port the AVC reports.
            Registry.CurrentUser.CreateSubKey(@"Software\Galdevia\Galdevia pelriNex Communicator\AVC")
                .SetValue("AVCListenPort", Port, RegistryValueKind.DWord);
            // a fresh singleton (Destroy leaves the destroyed one in place)
            typeof(VideoControl).GetField("m_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Control = VideoControl.Instance;
        }

        public void Dispose()
        {
            // the destroyed one stays in place, as in AVC.exe: a late message or event that asks for VideoControl.Instance
            // gets it, and builds no second one whose listener would keep the next test's from opening
            Control.Destroy();
        }
    }

    /// <summary>
    /// Defines the collection whose one AVCUnderTest is shared by every class marked
    /// [Collection("VideoManager")].
    /// </summary>
    [CollectionDefinition("VideoManager")]
    public class VideoManagerCollection : ICollectionFixture<AVCUnderTest> { }

    /// <summary>A UI on 002's client library: VideoManager connected and registered with the AVC.</summary>
    public class UI : IDisposable
    {
        public readonly VideoManager Video = new VideoManager();
        public bool Primary;
        /// <summary>
        /// An AutoResetEvent, so each wait consumes one connection change; the reconnect test
        /// relies on this to wait twice.
        /// </summary>
        public readonly AutoResetEvent ConnectionChanged = new AutoResetEvent(false);
        public readonly ManualResetEvent Started = new ManualResetEvent(false);

        public UI()
        {
            Video.Options.EnableAVCManualStart = true;
            // Only connections are recorded, and Primary is set before the event is signalled, so
            // a waiter reads the new value.
            Video.AVCConnectionStateChanged += (connected, primary) => { if (connected) { Primary = primary; ConnectionChanged.Set(); } };
            Video.SystemStateChanged += (state, message) => { if (state == VideoSystemState.TYPE.STARTED) Started.Set(); };
            // Both windows are 352x288, the same as the native size the engine reports.
            Video.Initialize(new VideoWindow { width = 352, height = 288 }, new VideoWindow { width = 352, height = 288 });
            Video.RegisterApplication();
            // The constructor blocks for up to 10 seconds until the client reports it is
            // connected.
            Assert.True(ConnectionChanged.WaitOne(10000));
        }

        public void Dispose()
        {
            Video.ReleaseResources();
            // SuppressFinalize keeps Video's finalizer from running after its resources have been
            // released.
            GC.SuppressFinalize(Video);
        }
    }

    [Collection("VideoManager")]
    public class VideoManagerTests
    {
        private readonly AVCUnderTest avc;

        public VideoManagerTests(AVCUnderTest avc)
        {
            this.avc = avc;
            // each test's first UI is the primary one: the AVC has let go of the UIs of the test before
            SpinWait.SpinUntil(() => avc.Control.UIControl.GetClientList().Count == 0, 5000);
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms, about 10 seconds, then checks once more so a timeout
        /// fails as an assertion.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        [Fact]
        public void RegistersAsPrimaryAndTheEngineStarts()
        {
            using (UI ui = new UI())
            {
                Assert.True(ui.Primary);
                // The client learns the AVC's version from the AVC, so both must hold the same
                // value.
                Assert.Equal(avc.Control.Options.AVCVersion, ui.Video.Options.AVCVersion);
                Assert.True(ui.Started.WaitOne(10000));
                Assert.True(ui.Video.IsVideoInitialized);
                Assert.Equal(DrataviaVideo.MC_INIT_RETURN_CODES.MC_SUCCESS, avc.Control.SystemState);
            }
        }

        [Fact]
        public void RetrieveOptionsReadsTheEnginesCameras()
        {
            using (UI ui = new UI())
            {
                Assert.True(ui.Started.WaitOne(10000));
                ManualResetEvent cameras = new ManualResetEvent(false);
                ui.Video.OptionsChanged += type =>
                {
                    // Signals only when client options arrive whose first camera is the no-camera
                    // entry.
                    if (type == OPTION_TYPES.CLIENT_VIDEO_OPTIONS && ui.Video.Options.CameraList[0] == VideoConfiguration.NO_CAMERA_STRING) cameras.Set();
                };
                ui.Video.RetrieveOptions();
                Assert.True(cameras.WaitOne(5000));
                Assert.Equal(VideoConfiguration.NO_CAMERA_STRING, ui.Video.Options.SelectedCamera);
            }
        }

        [Fact]
        public void WindowMovesAndItsNativeSizeComesBack()
        {
            using (UI ui = new UI())
            {
                Assert.True(ui.Started.WaitOne(10000));
                ManualResetEvent size = new ManualResetEvent(false);
                ui.Video.NativeWindowSizeChanged += (width, height) => { if (width == 352 && height == 288) size.Set(); };
                // The rectangle is 352 wide (362 - 10) and 288 tall (308 - 20), and the native
                // size then asked for must come back as 352x288.
                ui.Video.UpdateVideoWindowPosition(new VideoWindow { left = 10, top = 20, right = 362, bottom = 308 }, null);
                ui.Video.GetNativeWindowSize();
                Assert.True(size.WaitOne(5000));
            }
        }

        [Fact]
        public void StatusComesBack()
        {
            using (UI ui = new UI())
            {
                Assert.True(ui.Started.WaitOne(10000));
                GetAVCStatusResponse status = null;
                // The status arrives on the client's event thread, so the test polls until the
                // field is set.
                ui.Video.AVCStatusEvent += response => status = response;
                ui.Video.RequestAVCStatus();
                WaitFor(() => status != null);
                Assert.Equal(VideoSystemState.TYPE.ACTIVE, status.videoSystemState);
                Assert.Equal(avc.Port, status.uiListenPort);
                // Only this UI is connected, because the constructor waited for the earlier tests'
                // clients to be gone.
                Assert.Single(status.uiClients);
            }
        }

        [Fact]
        public void LogLevelSetThroughTheClientTakesEffectInTheAVC()
        {
            using (UI ui = new UI())
            {
                // Waits until the client's AVCLogFile is no longer "Unknown" before it changes the
                // level.
                WaitFor(() => ui.Video.Options.AVCLogFile != "Unknown");
                string logFile = Logger<etAVCLogCat>.LogFileInstance.CurrentFileName;
                ui.Video.Options.AVCLogLevel = LEVEL.WARNING;
                ui.Video.SetAVCLoggingOptions();
                // The level is read from the AVC's own logger, while the file name must stay the
                // same.
                WaitFor(() => Logger<etAVCLogCat>.LogFileInstance.LogLevel == LEVEL.WARNING);
                Assert.Equal(logFile, Logger<etAVCLogCat>.LogFileInstance.CurrentFileName);
                ui.Video.Options.AVCLogLevel = LEVEL.DEBUGH;
                ui.Video.SetAVCLoggingOptions();
                WaitFor(() => Logger<etAVCLogCat>.LogFileInstance.LogLevel == LEVEL.DEBUGH);
            }
        }

        [Fact]
        public void ShutdownRequestReachesTheAVC()
        {
            using (UI ui = new UI())
            {
                ManualResetEvent shutdown = new ManualResetEvent(false);
                // The handler is kept in a variable so it can be removed from the shared Control
                // in finally.
                VideoControl.VideoControlShutdown handler = () => shutdown.Set();
                avc.Control.VideoControlShutdownEvent += handler;
                try
                {
                    ui.Video.ShutdownAVCRequest(false, false);
                    Assert.True(shutdown.WaitOne(5000));
                }
                finally
                {
                    avc.Control.VideoControlShutdownEvent -= handler;
                }
            }
        }

        [Fact]
        public void ReconnectingRegistersAgainUnderTheNewConnectionsId()
        {
            using (UI ui = new UI())
            {
                Assert.True(ui.Started.WaitOne(10000));
                ManualResetEvent idle = new ManualResetEvent(false);
                ui.Video.SystemStateChanged += (state, message) => { if (state == VideoSystemState.TYPE.IDLE) idle.Set(); };
                // After Disconnect the client reports IDLE and is no longer initialized. The AVC's
                // client list must then empty, so the next UI registers as primary.
                ui.Video.Disconnect();
                Assert.True(idle.WaitOne(5000));
                Assert.False(ui.Video.IsVideoInitialized);
                WaitFor(() => avc.Control.UIControl.GetClientList().Count == 0);

                // A second UI now holds control; the first, registering again, is not primary until it asks for control
                using (UI other = new UI())
                {
                    Assert.True(other.Primary);
                    // Registering again makes the first UI a new client that is not primary while
                    // the other holds control.
                    ui.Video.RegisterApplication();
                    Assert.True(ui.ConnectionChanged.WaitOne(5000));
                    Assert.False(ui.Primary);

                    // A forced control request makes this UI primary, and the other UI gets its
                    // own connection change that reports it is no longer primary.
                    ui.Video.RequestUIControl(true);
                    Assert.True(ui.ConnectionChanged.WaitOne(5000));
                    Assert.True(ui.Primary);
                    Assert.True(other.ConnectionChanged.WaitOne(5000));
                    Assert.False(other.Primary);
                }
            }
        }

        [Fact]
        public void SavedClientOptionsComeBackFromTheAVC()
        {
            using (UI ui = new UI())
            {
                Assert.True(ui.Started.WaitOne(10000));
                ui.Video.Options.PreferredCamera = VideoConfiguration.NO_CAMERA_STRING;
                ui.Video.SaveOptions();
                // The camera is changed only locally after saving, so reading the options back
                // must give the saved value.
                ui.Video.Options.PreferredCamera = "changed here only";
                ui.Video.RetrieveOptions();
                WaitFor(() => ui.Video.Options.PreferredCamera == VideoConfiguration.NO_CAMERA_STRING);
                Assert.Equal(avc.Port, ui.Video.Options.AVCListenPort);
            }
        }

        [Fact]
        public void MessagesKeepTheirOwnClientIdAndLeaveOutAnUnchangedWindow()
        {
            SetVideoClientOptionsRequest options = new SetVideoClientOptionsRequest();
            options.clientOptions = new VideoClientOptions { clientId = 7, avcOptions = new AVCOptions() };
            SetVideoClientOptionsRequest optionsBack = (SetVideoClientOptionsRequest)RoundTrip(options);
            // The request's own clientId comes back as -1 when unset, while the inner options keep
            // their clientId of 7.
            Assert.Equal(-1, optionsBack.clientId);
            Assert.Equal(7, optionsBack.clientOptions.clientId);
            options.clientId = 3;
            Assert.Equal(3, ((SetVideoClientOptionsRequest)RoundTrip(options)).clientId);

            SetVideoWindowRequest window = new SetVideoWindowRequest { localWindow = new VideoWindow { left = 5, bottom = 9 } };
            SetVideoWindowRequest windowBack = (SetVideoWindowRequest)RoundTrip(window);
            // A window that was never set comes back null, and the fields that were set come back
            // as given.
            Assert.Null(windowBack.remoteWindow);
            Assert.Equal(9, windowBack.localWindow.bottom);
        }

        private static BaseMessage RoundTrip(BaseMessage message)
        {
            MemoryStream buffer = new MemoryStream();
            // new UTF8Encoding() writes no byte-order mark, so the decoded string starts with the
            // XML itself.
            XmlTextWriter writer = new XmlTextWriter(buffer, new UTF8Encoding());
            message.Serialize(writer);
            writer.Flush();
            // The type needs a parameterless constructor; the new instance is filled from the XML
            // text only.
            BaseMessage back = (BaseMessage)Activator.CreateInstance(message.GetType());
            back.Deserialize(Encoding.UTF8.GetString(buffer.ToArray()));
            return back;
        }
    }
}
