// Example: a UI driving the video component (AVC.exe) through 002's client library MelveTro.VideoManager.
// It starts AVC.exe (or finds it running), connects, registers, starts the media engine (stand-in),
// takes control, reads options and cameras, sets a window, asks for status and statistics, changes the
// AVC's log level and shuts the AVC down, printing what comes back.
// Usage: MONO_IOMAP=all xvfb-run -a mono MelveTroExample.exe <path of AVC.sh> [AVC port] [signalling port]
using System;
using System.Threading;
using Microsoft.Win32;
using MelveTro;
using MelveTro.AVCInterface;
using VELNOLIA.XML;

namespace MelveTroExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            // The AVC port comes from the second argument, or 10001 otherwise. args[0] must be
            // present, since it is used below without a length check.
            int port = args.Length > 1 ? int.Parse(args[1]) : 10001;
            // The AVC listens where this setting says (and writes back the port it bound)
            Registry.CurrentUser.CreateSubKey(@"Software\Galdevia\Galdevia pelriNex Communicator\AVC")
                .SetValue("AVCListenPort", port, RegistryValueKind.DWord);

            VideoManager video = new VideoManager();
            // GetFullPath turns a relative script path into an absolute one, resolved against the
            // current directory.
            video.Options.AVCExecutable = System.IO.Path.GetFullPath(args[0]);
            // The signalling port is set only when given. The same third argument later decides
            // whether a call is dialled.
            if (args.Length > 2)
                video.Options.SignalingListenPort = int.Parse(args[2]);

            // changed is an auto-reset event, so each Set wakes one WaitOne and is then consumed,
            // and a Set with no waiter is kept until the next wait. statistics is kept separate so
            // that the statistics wait cannot be satisfied by some other event.
            AutoResetEvent changed = new AutoResetEvent(false), statistics = new AutoResetEvent(false);
            // Written by the SystemStateChanged handler and read by the start loop. Any later
            // state other than STARTED sets it back to false.
            bool started = false;
            video.AVCConnectionStateChanged += (isConnected, isPrimary) =>
            {
                Console.WriteLine("AVCConnectionStateChanged connected {0} primary {1} (AVC {2})", isConnected, isPrimary, video.Options.AVCVersion);
                changed.Set();
            };
            video.SystemStateChanged += (state, message) =>
            {
                Console.WriteLine("SystemStateChanged {0} \"{1}\"", state, message);
                started = state == VideoSystemState.TYPE.STARTED;
                changed.Set();
            };
            video.OptionsChanged += type =>
            {
                // CameraList may be null, so an empty array stands in for it and keeps string.Join
                // from throwing.
                Console.WriteLine("OptionsChanged {0}: cameras [{1}] selected {2}, preferred {3}, video interface {4}, AVC at {5}:{6}", type,
                    string.Join(", ", video.Options.CameraList ?? new string[0]), video.Options.SelectedCamera, video.Options.PreferredCamera,
                    video.Options.VideoInterface, video.Options.AVCListenIP, video.Options.AVCListenPort);
                changed.Set();
            };
            video.NativeWindowSizeChanged += (width, height) => { Console.WriteLine("NativeWindowSizeChanged {0}x{1}", width, height); changed.Set(); };
            video.AspectRatioChanged += (width, height) => Console.WriteLine("AspectRatioChanged {0}:{1}", width, height);
            video.CameraStateChanged += (active, camera) => Console.WriteLine("CameraStateChanged active {0} camera {1}", active, camera);
            video.VideoSessionInfoChanged += info =>
            {
                Console.WriteLine("VideoSessionInfoChanged connection {0} tx {1} rx {2}", info.ConnectionID, info.TxCallState, info.RxCallState);
                changed.Set();
            };
            video.AVCStatusEvent += status =>
            {
                Console.WriteLine("AVCStatusEvent video system {0}, UI socket {1}:{2} with {3} client(s), signalling {4}:{5} {6}, video interface {7}",
                    status.videoSystemState, status.uiListenIP, status.uiListenPort, status.uiClients.Length,
                    status.signalingIP, status.signalingPort, status.signalingState, status.videoInterfaceIP);
                changed.Set();
            };
            video.NewStatisticsEvent += (camera, rx, tx) =>
            {
                Console.WriteLine("NewStatisticsEvent camera {0}: rx {1} {2}x{3} {4} packets, tx {5} {6}x{7} target {8} bit/s", camera,
                    rx.videoCodec, rx.resolutionX, rx.resolutionY, rx.packetsReceived, tx.videoCodec, tx.resolutionX, tx.resolutionY, tx.targetBitRate);
                statistics.Set();
            };

            // Both windows are passed to Initialize. local is changed later and passed again to
            // move it.
            VideoWindow local = new VideoWindow { width = 320, height = 240, visible = true };
            VideoWindow remote = new VideoWindow { width = 640, height = 480, visible = true };
            Console.WriteLine("AVC running before start: {0}", video.IsAVCRunning());
            video.Initialize(local, remote);
            // Waits up to 60 s, one second at a time. Any handler that sets changed wakes the loop
            // early, and the loop ends once started is true.
            for (int i = 0; i < 60 && !started; i++)
                changed.WaitOne(1000);
            if (!started)
            {
                Console.WriteLine("The video system did not start");
                // ReleaseResources runs on this path too, before the exit with code 1.
                video.ReleaseResources();
                return 1;
            }

            video.RequestUIControl(true);
            // These timed waits go on after 3 s whether or not an event came, so a missing answer
            // only delays the run.
            changed.WaitOne(3000);

            Console.WriteLine("AVC log {0} at level {1}", video.Options.AVCLogFile, video.Options.AVCLogLevel);
            video.RetrieveOptions();
            Thread.Sleep(2000);

            local.left = 10; local.top = 20; local.width = 352; local.height = 288;
            video.UpdateVideoWindowPosition(local, null);
            video.GetNativeWindowSize();
            changed.WaitOne(3000);

            video.RequestAVCStatus();
            changed.WaitOne(3000);
            if (args.Length > 2)
            {
                // a call through the signalling service, so that there are statistics to ask for
                video.DialString("1234");
                // Allows up to 10 s for the call to become active.
                for (int i = 0; i < 10 && !video.IsCallActive(); i++)
                    changed.WaitOne(1000);
            }
            Console.WriteLine("Call active: {0}", video.IsCallActive());
            // Only NewStatisticsEvent sets statistics, so this wait ends on the first statistics
            // or after 3 s.
            video.GetCurrentStats(true, true);
            statistics.WaitOne(3000);
            video.Hangup();

            // SetAVCLoggingOptions is called after the option changes, so the new level is the one
            // it sees.
            video.Options.AVCLogLevel = onexcui.Log.LEVEL.WARNING;
            video.SetAVCLoggingOptions();
            Console.WriteLine("AVC log level set to {0}", video.Options.AVCLogLevel);
            Thread.Sleep(1000);

            video.ShutdownAVCRequest(false, true);
            // Polls IsAVCRunning every 0.5 s for up to 15 s, so the line after it shows whether
            // the process ended within that time.
            for (int i = 0; i < 30 && video.IsAVCRunning(); i++)
                Thread.Sleep(500);
            Console.WriteLine("AVC running after shutdown: {0}", video.IsAVCRunning());
            video.ReleaseResources();
            return 0;
        }
    }
}
