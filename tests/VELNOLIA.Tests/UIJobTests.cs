/*
 * Drives the video component end to end over its loopback UI socket. Each test connects a
 * MessageEnd through the shared AVCUnderTest fixture, registers, and sends XML requests whose
 * responses UIRequests.Request matches by requestId. The fixture's VideoControl is one instance
 * for the whole "VideoManager" collection, so tests wait for earlier clients to go (ConnectFirst)
 * and put back what they change, such as profile masks, log level and log categories, in finally
 * blocks. StartReceiveOnly is shared with AVCExitTests, which launches AVC.exe under mono on a
 * free port it writes to the registry. UIMistakeTests builds its own VideoComponent instead of
 * using the fixture.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using onexcui.Log;
using VELNOLIA.Core;
using VELNOLIA.XML;
using Xunit;

namespace VELNOLIA.Tests
{
    /// <summary>Each job a UI client asks of the video component over 127.0.0.1:AVCListenPort, with the MCSYSLib stand-in as the engine.</summary>
    [Collection("VideoManager")]
    public class UIJobTests
    {
        /// <summary>
        /// The collection fixture: its Control and Port outlive each test, so anything a test
        /// changes there carries into the next test unless it is restored.
        /// </summary>
        private readonly AVCUnderTest avc;

        /// <summary>
        /// xUnit passes in the one AVCUnderTest built for the "VideoManager" collection.
        /// </summary>
        public UIJobTests(AVCUnderTest fixture)
        {
            avc = fixture;
        }

        [Fact]
        public void ControlPassesToTheForcingClientAndBackWhenThePrimaryLeaves()
        {
            // ConnectFirst waits until the AVC's client list is empty, so this client registers as
            // the primary one.
            using (MessageEnd a = avc.ConnectFirst())
            {
                RegisterUIApplicationResponse registered = a.Register("UiA");
                Assert.Equal(0, registered.statusCode);
                Assert.True(registered.primaryUIApp);
                // The second client connects while the first is still registered, so it is not
                // made primary.
                using (MessageEnd b = UIRequests.Connect(avc.Port))
                {
                    RegisterUIApplicationResponse registeredB = b.Register("UiB");
                    Assert.False(registeredB.primaryUIApp);
                    // only the primary client starts the engine, or ends the program while others are connected
                    Assert.Equal(1, b.Request<InitializeVideoResponse>(UIRequests.InitializeVideo()).statusCode);
                    Assert.Equal(1, b.Request<ShutdownResponse>(new ShutdownRequest()).statusCode);

                    // Without forceControl the request is answered with status 2 while the first
                    // client holds control. With forceControl it is answered with 0, and the first
                    // client is told through a UIControlEvent that carries the second client's id
                    // and name.
                    UIControlRequest control = new UIControlRequest();
                    control.forceControl = false;
                    Assert.Equal(2, b.Request<UIControlResponse>(control).statusCode);
                    control = new UIControlRequest();
                    control.forceControl = true;
                    Assert.Equal(0, b.Request<UIControlResponse>(control).statusCode);
                    Assert.Equal("UiB", a.WaitFor<UIControlEvent>(e => e.clientId == registeredB.clientId).clientName);
                }
                // Disposing the second client's connection hands control back, announced to the
                // first client with its own id and name.
                Assert.Equal("UiA", a.WaitFor<UIControlEvent>(e => e.clientId == registered.clientId).clientName);
            }
        }

        [Fact]
        public void InitializeVideoStartsTheEngineAndLibraryActionsStopAndStartIt()
        {
            using (MessageEnd ui = avc.ConnectFirst())
            {
                Assert.True(ui.Register("UiA").primaryUIApp);
                // The request goes out through Send with a fixed requestId instead of through
                // Request. That lets the test wait for the STARTING state event and then pick out
                // the response by that id.
                InitializeVideoRequest initialize = UIRequests.InitializeVideo();
                initialize.requestId = 1000;
                ui.Send(initialize);
                Assert.Equal(VideoSystemState.TYPE.STARTING, ui.WaitFor<VideoSystemStateEvent>().systemState);
                Assert.Equal(0, ui.WaitFor<InitializeVideoResponse>(r => r.requestId == initialize.requestId).statusCode);
                Assert.Equal(VideoSystemState.TYPE.STARTED, ui.WaitFor<VideoSystemStateEvent>().systemState);

                // Each library action is answered with status 0 and followed by a state event:
                // SHUTDOWN leads to IDLE and START leads back to STARTED.
                PerformVideoLibraryActionRequest action = new PerformVideoLibraryActionRequest();
                action.systemAction = VideoLibraryAction.TYPE.SHUTDOWN;
                Assert.Equal(0, ui.Request<PerformVideoLibraryActionResponse>(action).statusCode);
                Assert.Equal(VideoSystemState.TYPE.IDLE, ui.WaitFor<VideoSystemStateEvent>().systemState);
                action = new PerformVideoLibraryActionRequest();
                action.systemAction = VideoLibraryAction.TYPE.START;
                Assert.Equal(0, ui.Request<PerformVideoLibraryActionResponse>(action).statusCode);
                Assert.Equal(VideoSystemState.TYPE.STARTED, ui.WaitFor<VideoSystemStateEvent>().systemState);
            }
        }

        [Fact]
        public void CamerasAndOptionsComeFromTheEngine()
        {
            using (MessageEnd ui = avc.ConnectFirst())
            {
                ui.Register("UiA");
                // StartEngine initializes only if SystemState is not MC_SUCCESS, because the
                // engine may still be running from an earlier test.
                ui.StartEngine(avc);

                // A SetVideoClientOptionsRequest carries full client options with an empty
                // AVCOptions, and success is reported through the reason text, not through a
                // status code.
                SetVideoClientOptionsRequest set = new SetVideoClientOptionsRequest();
                set.clientOptions = new VideoClientOptions();
                set.clientOptions.preferredCamera = "NONE";
                set.clientOptions.videoInterfaceIP = "127.0.0.1";
                set.clientOptions.avcOptions = new AVCOptions();
                Assert.Equal("Success", ui.Request<SetVideoClientOptionsResponse>(set).reason);

                VideoClientOptions options = ui.Request<GetVideoClientOptionsResponse>(new GetVideoClientOptionsRequest()).clientOptions;
                Assert.Equal("NONE", options.preferredCamera);
                // The camera list comes from the engine, not from the options that were just set.
                Assert.Equal(new[] { "NONE", "AUTO" }, options.cameraList);
                // The listen port reported in the options is the one AVCUnderTest wrote to the
                // registry.
                Assert.Equal(avc.Port, options.avcOptions.avcListenPort);

                // Selecting AUTO is answered with status 0, even though the camera reported
                // afterwards is still NONE.
                SetSelectedCameraRequest select = new SetSelectedCameraRequest();
                select.camera = "AUTO";
                Assert.Equal(0, ui.Request<SetSelectedCameraResponse>(select).statusCode);
                GetVideoCameraInfoResponse cameras = ui.Request<GetVideoCameraInfoResponse>(new GetVideoCameraInfoRequest());
                Assert.Equal(0, cameras.statusCode);
                Assert.Equal(new[] { "NONE", "AUTO" }, cameras.cameraList);
                Assert.Equal("NONE", cameras.selectedCamera);  // the stand-in has no camera to activate
            }
        }

        [Fact]
        public void WindowsAndTheNativeSizeReducedToItsAspectRatio()
        {
            using (MessageEnd ui = avc.ConnectFirst())
            {
                ui.Register("UiA");
                ui.StartEngine(avc);

                // The remote window is given 640x480, but the native size asked for next stays
                // 352x288, so it does not follow the window that was set.
                SetVideoWindowRequest windows = new SetVideoWindowRequest();
                windows.localWindow = new VideoWindow();
                windows.remoteWindow = new VideoWindow();
                windows.remoteWindow.width = 640;
                windows.remoteWindow.height = 480;
                Assert.Equal(0, ui.Request<SetVideoWindowResponse>(windows).statusCode);

                VideoWindow size = ui.Request<GetNativeWindowSizeResponse>(new GetNativeWindowSizeRequest()).windowSize;
                Assert.Equal(352, size.width);
                Assert.Equal(288, size.height);
                // The ratio is the native size in lowest terms: 352 and 288 share the factor 32,
                // and 352/32 = 11, 288/32 = 9, giving 11:9.
                AspectRatio ratio = ui.Request<GetAspectRatioResponse>(new GetAspectRatioRequest()).ratio;
                Assert.Equal(11, ratio.width);
                Assert.Equal(9, ratio.height);
            }
        }

        [Fact]
        public void AProfileMaskSetIsTheMaskInUseAndTheEngineMaskStaysTheDefault()
        {
            using (MessageEnd ui = avc.ConnectFirst())
            {
                ui.Register("UiA");
                ui.StartEngine(avc);
                // The masks before any change: rx equals its default, which shows no earlier test
                // left a mask set.
                GetDrataviaProfileMaskResponse engine = ui.Request<GetDrataviaProfileMaskResponse>(new GetDrataviaProfileMaskRequest());
                Assert.Equal(engine.rxDefaultProfile, engine.rxProfile);
                // With the default mask the capabilities list two media formats.
                Assert.Equal(2, ui.Request<GetMediaCapabilitiesResponse>(new GetMediaCapabilitiesRequest()).mediaFormats.Length);
                try
                {
                    // H.261 only: the other codecs leave the capabilities
                    SetDrataviaProfileMaskRequest set = new SetDrataviaProfileMaskRequest();
                    // Bit 0x1 alone on both directions leaves one format, H.261, in the
                    // capabilities.
                    set.txProfile = 0x1;
                    set.rxProfile = 0x1;
                    Assert.Equal(0, ui.Request<SetDrataviaProfileMaskResponse>(set).statusCode);

                    GetDrataviaProfileMaskResponse masks = ui.Request<GetDrataviaProfileMaskResponse>(new GetDrataviaProfileMaskRequest());
                    Assert.Equal(0x1u, masks.rxProfile);
                    Assert.Equal(0x1u, masks.txProfile);
                    // Setting a mask changes only the mask in use; both default masks read back as
                    // they were before.
                    Assert.Equal(engine.rxDefaultProfile, masks.rxDefaultProfile);
                    Assert.Equal(engine.txDefaultProfile, masks.txDefaultProfile);
                    MediaFormat[] formats = ui.Request<GetMediaCapabilitiesResponse>(new GetMediaCapabilitiesRequest()).mediaFormats;
                    Assert.Equal(CodecType.TYPE.H261, Assert.Single(formats).codec);
                }
                finally
                {
                    // Runs even when an assertion fails. It sets every bit on both directions, so
                    // later tests see the full capability list again.
                    SetDrataviaProfileMaskRequest all = new SetDrataviaProfileMaskRequest();
                    all.txProfile = all.rxProfile = uint.MaxValue;
                    ui.Request<SetDrataviaProfileMaskResponse>(all);
                }
                // Writing all bits gives back the same rx mask that was read before the change.
                Assert.Equal(engine.rxProfile, ui.Request<GetDrataviaProfileMaskResponse>(new GetDrataviaProfileMaskRequest()).rxProfile);
            }
        }
    
        /// <summary>A media session, created and started by the UI, whose receive side runs and whose transmit side has no media.</summary>
        public static void StartReceiveOnly(MessageEnd ui)
        {
            // Creating the session must give the first inbound media a nonzero local RTP port
            // before the session can be started.
            Assert.NotEqual(0, ui.Request<CreateMediaSessionResponse>(new CreateMediaSessionRequest()).mediaInfoIn[0].localRtpPort);
            StartMediaSessionRequest start = new StartMediaSessionRequest();
            // Connection 7 is the id the CONNECTED event must carry at the end, and the id the
            // statistics test later mutes.
            start.connectionId = 7;
            start.sessionId = 1;
            start.mediaInfoRx = new[] { new MediaInformation() };
            start.mediaInfoRx[0].mediaType = MediaType.TYPE.VIDEO;
            start.mediaInfoRx[0].mediaState = MediaStates.TYPE.ACTIVE;
            start.mediaInfoRx[0].remoteIPAddress = "127.0.0.1";
            // The remote RTP port is any free loopback port taken from MessageEnd.FreePort.
            start.mediaInfoRx[0].remoteRtpPort = MessageEnd.FreePort();
            // The receive formats are the engine's own current capabilities, so they match
            // whatever mask is in use.
            start.mediaInfoRx[0].mediaFormats = ui.Request<GetMediaCapabilitiesResponse>(new GetMediaCapabilitiesRequest()).mediaFormats;
            start.mediaInfoTx = new[] { new MediaInformation() };
            start.mediaInfoTx[0].mediaType = MediaType.TYPE.VIDEO;
            // An IDLE transmit entry gives the session a transmit side with no media.
            start.mediaInfoTx[0].mediaState = MediaStates.TYPE.IDLE;
            Assert.Equal(0, ui.Request<StartMediaSessionResponse>(start).statusCode);
            // The session counts as started only once a VideoCallStateEvent reports the receive
            // side CONNECTED on connection 7.
            Assert.Equal(7, ui.WaitFor<VideoCallStateEvent>(e => e.rxState == VideoCallState.TYPE.CONNECTED).connectionId);
        }

        [Fact]
        public void StatusAndStatisticsEachDirectionInItsOwnObjectAndFinalStatisticsOnRegistration()
        {
            using (MessageEnd ui = avc.ConnectFirst())
            {
                ui.Register("UiA");
                ui.StartEngine(avc);
                // The status reports the fixture's port as the UI listen port and the system state
                // as ACTIVE once the engine runs.
                GetAVCStatusResponse status = ui.Request<GetAVCStatusResponse>(new GetAVCStatusRequest());
                Assert.Equal(avc.Port, status.uiListenPort);
                Assert.Equal(VideoSystemState.TYPE.ACTIVE, status.videoSystemState);
                // The client registers for final statistics before the session exists, so
                // terminating the session later sends it a VideoFinalStatisticsEvent.
                Assert.Equal(0, ui.Request<RegisterVideoFinalStatisticsResponse>(new RegisterVideoFinalStatisticsRequest()).statusCode);

                StartReceiveOnly(ui);

                GetVideoStatisticsRequest statistics = new GetVideoStatisticsRequest();
                // Both directions are asked for in one request, and each comes back in its own
                // object. The receive statistics carry version 1, while the unused transmit side
                // carries version 0 and a codec that may be null, hence the coalescing.
                statistics.rxStats = statistics.txStats = true;
                GetVideoStatisticsResponse stats = ui.Request<GetVideoStatisticsResponse>(statistics);
                Assert.Equal(1, stats.rxStats.version);
                Assert.Equal(0, stats.txStats.version);
                Assert.Equal("", stats.txStats.videoCodec ?? "");
                // Mutes video on connection 7, the connection StartReceiveOnly started.
                SessionMediaActionRequest mute = new SessionMediaActionRequest { connectionId = 7, action = MediaAction.TYPE.MUTE, mediaType = new[] { MediaType.TYPE.VIDEO } };
                Assert.Equal(0, ui.Request<SessionMediaActionResponse>(mute).statusCode);

                // After termination the final statistics event carries the receive statistics, and
                // the test then unregisters from them.
                Assert.Equal(0, ui.Request<TerminateMediaSessionResponse>(new TerminateMediaSessionRequest()).statusCode);
                Assert.Equal(1, ui.WaitFor<VideoFinalStatisticsEvent>().rxStats.version);
                Assert.Equal(0, ui.Request<UnRegisterVideoFinalStatisticsResponse>(new UnRegisterVideoFinalStatisticsRequest()).statusCode);
            }
        }

        [Fact]
        public void RunUnitTestIsAnsweredOnItsConnectionWithTheIdsOfTheRequest()
        {
            using (MessageEnd ui = avc.ConnectFirst())
            {
                // The clientId from registration is the id this connection is known by.
                int connectionId = ui.Register("UiA").clientId;
                RunUnitTestRequest test = new RunUnitTestRequest();
                // The response echoes testNum 3 with result false, and since no clientId was given
                // it carries the connection's own id.
                test.testNum = 3;
                RunUnitTestResponse response = ui.Request<RunUnitTestResponse>(test);
                Assert.Equal(3, response.testNum);
                Assert.False(response.result);
                Assert.Equal(connectionId, response.clientId);

                // a client that names itself is answered under its name, on the connection it asked on
                test = new RunUnitTestRequest();
                // A clientId set on the request is echoed in place of the connection's id, while
                // the answer still comes on this socket.
                test.clientId = 42;
                test.testNum = 4;
                response = ui.Request<RunUnitTestResponse>(test);
                Assert.Equal(42, response.clientId);
                Assert.Equal(4, response.testNum);
            }
        }

        /// <summary>
        /// FileShare.ReadWrite | FileShare.Delete lets the file be opened while the logger holds it
        /// for writing. OpenOrCreate means a missing file is created, so it reads as empty instead
        /// of throwing.
        /// </summary>
        private static string ReadLog(string file)
        {
            using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                return reader.ReadToEnd();
        }

        [Fact]
        public void TheLogLevelSetOverTheSocketTakesEffectInTheLogFileAndResetClearsIt()
        {
            using (MessageEnd ui = avc.ConnectFirst())
            {
                ui.Register("UiA");
                // The log file the AVC reports over the socket must be the one in its own options.
                GetLoggingDetailsResponse details = ui.Request<GetLoggingDetailsResponse>(new GetLoggingDetailsRequest());
                Assert.Equal(avc.Control.Options.LogFileName, details.logFile);
                // The current categories are kept and only UI is selected; the finally block puts
                // the kept list back.
                List<etAVCLogCat> categories = avc.Control.Options.SelectedLogCategories;
                avc.Control.Options.SelectedLogCategories = new List<etAVCLogCat> { etAVCLogCat.UI };
                try
                {
                    SetLoggingDetailsRequest set = new SetLoggingDetailsRequest();
                    set.logFile = details.logFile;
                    // At ERROR the getter reads back ERROR, and a debug-level registration line
                    // must then not reach the file.
                    set.logLevel = LogLevels.TYPE.ERROR;
                    Assert.Equal(0, ui.Request<SetLoggingDetailsResponse>(set).statusCode);
                    Assert.Equal(LogLevels.TYPE.ERROR, ui.Request<GetLoggingDetailsResponse>(new GetLoggingDetailsRequest()).logLevel);
                    ui.Register("QuietUi");  // "Application Registered" is a debug line
                    Assert.DoesNotContain("QuietUi", ReadLog(details.logFile));

                    set = new SetLoggingDetailsRequest();
                    set.logFile = details.logFile;
                    // At DEBUG the same kind of registration line is written, so the new name
                    // appears in the file.
                    set.logLevel = LogLevels.TYPE.DEBUG;
                    Assert.Equal(0, ui.Request<SetLoggingDetailsResponse>(set).statusCode);
                    ui.Register("LoudUi");
                    Assert.Contains("Application Registered LoudUi", ReadLog(details.logFile));

                    // Resetting the log file empties it, so the line written just before is gone.
                    Assert.Equal(0, ui.Request<ResetVideoLogFileResponse>(new ResetVideoLogFileRequest()).statusCode);
                    Assert.DoesNotContain("LoudUi", ReadLog(details.logFile));
                }
                finally
                {
                    // Puts back the level read at the start, even if an assertion failed, so later
                    // tests log as before.
                    SetLoggingDetailsRequest restore = new SetLoggingDetailsRequest();
                    restore.logFile = details.logFile;
                    restore.logLevel = details.logLevel;
                    ui.Request<SetLoggingDetailsResponse>(restore);
                    avc.Control.Options.SelectedLogCategories = categories;
                }

                // Registering a logger that names only a component is answered with status 0.
                RegisterLoggerRequest logger = new RegisterLoggerRequest();
                logger.loggerSettings = new LoggerSettings();
                logger.loggerSettings.componentName = "AVC::ClientPanel";
                Assert.Equal(0, ui.Request<RegisterLoggerResponse>(logger).statusCode);
            }
        }
}

    /// <summary>A UI client's mistakes, on a video component that has no windows yet: each is answered, and the component goes on.</summary>
    public class UIMistakeTests
    {
        [Fact]
        public void AStartWithoutWindowsEndsAfterTheRetriesAndAnEmptyLogFileOrNoSessionIsAnswered()
        {
            // This test uses its own VideoComponent rather than the shared fixture.
            using (VideoComponent avc = new VideoComponent())
            {
                // each engine start fails at the windows and is retried as a failed initialization is, until the retries are spent
                PerformVideoLibraryActionRequest start = new PerformVideoLibraryActionRequest();
                // The START action is answered with status 0 straight away, before the retries
                // described above have run out.
                start.systemAction = VideoLibraryAction.TYPE.START;
                Assert.Equal(0, avc.ui.Request<PerformVideoLibraryActionResponse>(start).statusCode);

                // The current file name is recorded so the test can check that an empty logFile
                // leaves it unchanged while still being answered with 0.
                string logFile = Logger<etAVCLogCat>.LogFileInstance.CurrentFileName;
                SetLoggingDetailsRequest logging = new SetLoggingDetailsRequest();
                logging.logFile = "";
                // The level is copied from the current details, so only the empty file name is
                // being tested.
                logging.logLevel = avc.ui.Request<GetLoggingDetailsResponse>(new GetLoggingDetailsRequest()).logLevel;
                Assert.Equal(0, avc.ui.Request<SetLoggingDetailsResponse>(logging).statusCode);
                Assert.Equal(logFile, Logger<etAVCLogCat>.LogFileInstance.CurrentFileName);
                // With no media session, a statistics request gets a GenericErrorResponse whose
                // status is RC_SESSION_NOT_FOUND.
                GenericErrorResponse noSession = avc.ui.Request<GenericErrorResponse>(new GetVideoStatisticsRequest());
                Assert.Equal((int)eReturnCode.RC_SESSION_NOT_FOUND, noSession.statusCode);

                // Once the retries are spent the state event reports IDLE, and only then does the
                // test start the engine.
                avc.ui.WaitFor<VideoSystemStateEvent>(e => e.systemState == VideoSystemState.TYPE.IDLE);
                avc.StartEngine();
            }
        }
    }

    public class AVCExitTests
    {
        [Fact]
        public void ShutdownFromThePrimaryClientEndsTheProgramOnceItsSessionIsTerminated()
        {
            // The free port is written to AVCListenPort as a DWORD before the process starts, so
            // the client knows which port to dial.
            int port = MessageEnd.FreePort();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Galdevia\Galdevia pelriNex Communicator\AVC"))
                key.SetValue("AVCListenPort", port, RegistryValueKind.DWord);
            // AVC.exe as it starts: Main, FormStatus, VideoControl
            ProcessStartInfo start = new ProcessStartInfo("mono", "AVC.exe");
            // UseShellExecute must be false to run mono directly. The working directory is the
            // test output folder, where AVC.exe is looked for.
            start.UseShellExecute = false;
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (Process avc = Process.Start(start))
            {
                try
                {
                    // Connect goes through Dial, which retries while the new process is not yet
                    // listening.
                    using (MessageEnd ui = UIRequests.Connect(port))
                    {
                        ui.Register("UiA");
                        ui.Request<InitializeVideoResponse>(UIRequests.InitializeVideo());
                        ui.WaitFor<VideoSystemStateEvent>(e => e.systemState == VideoSystemState.TYPE.STARTED);
                        UIJobTests.StartReceiveOnly(ui);

                        ShutdownRequest shutdown = new ShutdownRequest();
                        // Shutdown from the primary client is answered with 0, but the process
                        // must still be running one second later.
                        Assert.Equal(0, ui.Request<ShutdownResponse>(shutdown).statusCode);
                        // the session is terminated first, and the exit retried
                        Assert.False(avc.WaitForExit(1000));
                        // The process must then exit within 20 seconds, with exit code 255.
                        Assert.True(avc.WaitForExit(20000));
                        Assert.Equal(255, avc.ExitCode);
                    }
                }
                finally
                {
                    // Kills the process if an assertion failed before it exited, so it does not
                    // keep holding the port.
                    if (!avc.HasExited)
                        avc.Kill();
                }
            }
        }
    }
}
