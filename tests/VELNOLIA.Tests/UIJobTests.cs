using System;
using System.IO;
using System.Linq;
using System.Threading;
using onexcui.Log;
using VELNOLIA.Core;
using VELNOLIA.XML;
using Xunit;

namespace VELNOLIA.Tests
{
    /// <summary>Each job a UI client asks of the video component over 127.0.0.1:AVCListenPort, with the MCSYSLib stand-in as the engine.</summary>
    [Collection("AVC")]
    public class UIJobTests
    {
        private readonly AVCFixture avc;

        public UIJobTests(AVCFixture fixture)
        {
            avc = fixture;
        }

        [Fact]
        public void ControlPassesToTheForcingClientAndBackWhenThePrimaryLeaves()
        {
            using (UIClient a = new UIClient(avc.Port))
            {
                RegisterUIApplicationResponse registered = a.Register("UiA");
                Assert.Equal(0, registered.statusCode);
                Assert.True(registered.primaryUIApp);
                using (UIClient b = new UIClient(avc.Port))
                {
                    Assert.False(b.Register("UiB").primaryUIApp);

                    UIControlRequest control = new UIControlRequest();
                    control.forceControl = false;
                    Assert.Equal(2, b.Request<UIControlResponse>(control).statusCode);
                    control = new UIControlRequest();
                    control.forceControl = true;
                    Assert.Equal(0, b.Request<UIControlResponse>(control).statusCode);
                    UIControlEvent taken = a.WaitFor<UIControlEvent>();
                    Assert.Equal("UiB", taken.clientName);
                    Assert.Equal(registered.clientId + 1, taken.clientId);
                }
                UIControlEvent back = a.WaitFor<UIControlEvent>();
                Assert.Equal("UiA", back.clientName);
                Assert.Equal(registered.clientId, back.clientId);
            }
        }

        [Fact]
        public void InitializeVideoStartsTheEngineAndLibraryActionsStopAndStartIt()
        {
            using (UIClient ui = new UIClient(avc.Port))
            {
                Assert.True(ui.Register("UiA").primaryUIApp);
                InitializeVideoRequest initialize = UIClient.InitializeVideo();
                ui.Send(initialize);
                Assert.Equal(VideoSystemState.TYPE.STARTING, ui.WaitFor<VideoSystemStateEvent>().systemState);
                Assert.Equal(0, ui.WaitFor<InitializeVideoResponse>(r => r.requestId == initialize.requestId).statusCode);
                Assert.Equal(VideoSystemState.TYPE.STARTED, ui.WaitFor<VideoSystemStateEvent>().systemState);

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
            using (UIClient ui = new UIClient(avc.Port))
            {
                ui.Register("UiA");
                avc.StartEngine(ui);

                SetVideoClientOptionsRequest set = new SetVideoClientOptionsRequest();
                set.clientOptions = new VideoClientOptions();
                set.clientOptions.preferredCamera = "NONE";
                set.clientOptions.videoInterfaceIP = "127.0.0.1";
                set.clientOptions.avcOptions = new AVCOptions();
                Assert.Equal("Success", ui.Request<SetVideoClientOptionsResponse>(set).reason);

                VideoClientOptions options = ui.Request<GetVideoClientOptionsResponse>(new GetVideoClientOptionsRequest()).clientOptions;
                Assert.Equal("NONE", options.preferredCamera);
                Assert.Equal(new[] { "NONE", "AUTO" }, options.cameraList);
                Assert.Equal(avc.Port, options.avcOptions.avcListenPort);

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
            using (UIClient ui = new UIClient(avc.Port))
            {
                ui.Register("UiA");
                avc.StartEngine(ui);

                SetVideoWindowRequest windows = new SetVideoWindowRequest();
                windows.localWindow = new VideoWindow();
                windows.remoteWindow = new VideoWindow();
                windows.remoteWindow.width = 640;
                windows.remoteWindow.height = 480;
                Assert.Equal(0, ui.Request<SetVideoWindowResponse>(windows).statusCode);

                VideoWindow size = ui.Request<GetNativeWindowSizeResponse>(new GetNativeWindowSizeRequest()).windowSize;
                Assert.Equal(352, size.width);
                Assert.Equal(288, size.height);
                AspectRatio ratio = ui.Request<GetAspectRatioResponse>(new GetAspectRatioRequest()).ratio;
                Assert.Equal(11, ratio.width);
                Assert.Equal(9, ratio.height);
            }
        }

        [Fact]
        public void AProfileMaskSetIsTheMaskInUseAndTheEngineMaskStaysTheDefault()
        {
            using (UIClient ui = new UIClient(avc.Port))
            {
                ui.Register("UiA");
                avc.StartEngine(ui);
                GetDrataviaProfileMaskResponse engine = ui.Request<GetDrataviaProfileMaskResponse>(new GetDrataviaProfileMaskRequest());
                Assert.Equal(engine.rxDefaultProfile, engine.rxProfile);
                Assert.Equal(2, ui.Request<GetMediaCapabilitiesResponse>(new GetMediaCapabilitiesRequest()).mediaFormats.Length);
                try
                {
                    // H.261 only: the other codecs leave the capabilities
                    SetDrataviaProfileMaskRequest set = new SetDrataviaProfileMaskRequest();
                    set.txProfile = 0x1;
                    set.rxProfile = 0x1;
                    Assert.Equal(0, ui.Request<SetDrataviaProfileMaskResponse>(set).statusCode);

                    GetDrataviaProfileMaskResponse masks = ui.Request<GetDrataviaProfileMaskResponse>(new GetDrataviaProfileMaskRequest());
                    Assert.Equal(0x1u, masks.rxProfile);
                    Assert.Equal(0x1u, masks.txProfile);
                    Assert.Equal(engine.rxDefaultProfile, masks.rxDefaultProfile);
                    Assert.Equal(engine.txDefaultProfile, masks.txDefaultProfile);
                    MediaFormat[] formats = ui.Request<GetMediaCapabilitiesResponse>(new GetMediaCapabilitiesRequest()).mediaFormats;
                    Assert.Equal(CodecType.TYPE.H261, Assert.Single(formats).codec);
                }
                finally
                {
                    SetDrataviaProfileMaskRequest all = new SetDrataviaProfileMaskRequest();
                    all.txProfile = all.rxProfile = uint.MaxValue;
                    ui.Request<SetDrataviaProfileMaskResponse>(all);
                }
                Assert.Equal(engine.rxProfile, ui.Request<GetDrataviaProfileMaskResponse>(new GetDrataviaProfileMaskRequest()).rxProfile);
            }
        }
    }
}
