// Example: wires the AVC panel's VideoManager to SparkManager's APIManager against the signalling
// service (or its stand-in, stubs/SparkService), asks for video and prints each video event it raises.
// Usage: mono AVCPanelExample.exe [port]   (default 6225)
using System;
using System.IO;
using System.Threading;
using AVCPanel;
using SparkManager;

namespace AVCPanelExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            // The first argument, if given, sets the signalling service port, and 6225 is used
            // otherwise. A non-number makes int.Parse throw before anything starts.
            APIInterface.Port = args.Length > 0 ? int.Parse(args[0]) : 6225;
            // One folder under the temp path serves as both log locations passed to
            // InitializeLogging below.
            string logPath = Path.Combine(Path.GetTempPath(), "AVCPanelExample");

            // The handlers are attached before Start, so events raised from the first connection
            // onward are printed.
            VideoManager video = new VideoManager(APIInterface.apiManager);
            video.LocalMuteStateChanged += (c, s, a, v) => Console.WriteLine("LocalMuteStateChanged connection {0} session {1} audio muted {2} video muted {3}", c, s, a, v);
            video.RemoteMuteStateChanged += (c, s, a, v) => Console.WriteLine("RemoteMuteStateChanged connection {0} session {1} audio muted {2} video muted {3}", c, s, a, v);
            video.LocalVideoSizeChanged += (w, h) => Console.WriteLine("LocalVideoSizeChanged {0}x{1}", w, h);
            video.RemoteVideoSizeChanged += (w, h) => Console.WriteLine("RemoteVideoSizeChanged {0}x{1}", w, h);
            video.CameraSelectionStateChanged += (mode, camera) => Console.WriteLine("CameraSelectionStateChanged acquire mode {0} camera {1}", mode, camera);
            video.SessionMediaVideoActivityChanged += (c, s, active, local, remote) => Console.WriteLine("SessionMediaVideoActivityChanged connection {0} session {1} active {2} local muted {3} remote muted {4}", c, s, active, local, remote);
            video.VideoSignalingIdleChanged += (c, reason) => Console.WriteLine("VideoSignalingIdleChanged connection {0} reason {1}", c, reason);

            // A value of -1 means no call yet. The handler sets it from CreateSessionResponse, and
            // the wait after DialString polls it.
            int connectionId = -1;
            APIInterface.MessageReceived += message =>
            {
                // Only these two answer types are used; every other message is ignored.
                if (message is CreateSessionResponse)
                    connectionId = ((CreateSessionResponse)message).connectionId;
                else if (message is SessionMediaActionResponse)
                    Console.WriteLine("SessionMediaActionResponse status {0}", ((SessionMediaActionResponse)message).statusCode);
            };

            APIInterface.Start(new RegisterApplicationRequest { applicationName = "AVCPanelExample" });
            // Polls up to 50 times at 100 ms, so the connection gets about 5 s before the program
            // gives up.
            for (int i = 0; i < 50 && !APIInterface.Connected; i++) Thread.Sleep(100);
            if (!APIInterface.Connected)
            {
                Console.WriteLine("No signalling service on 127.0.0.1:{0}", APIInterface.Port);
                // Stop is called even on this path, undoing Start before the exit code 1.
                APIInterface.Stop();
                return 1;
            }
            Console.WriteLine("Registered as client {0}", APIInterface.apiManager.clientId);

            video.InitializeLogging("AVC::ClientPanel", "AVCPanelExample", logPath, logPath, MelvaTo.LEVEL.DEBUG, new[] { "MESSAGING", "UI" });
            APIInterface.RequestSetCameraAcquireMode(true);
            video.DialString("1234");
            // The call gets the same 5 s budget. If no CreateSessionResponse arrives, connectionId
            // stays -1 and the video requests below are still sent with it.
            for (int i = 0; i < 50 && connectionId < 0; i++) Thread.Sleep(100);
            Console.WriteLine("Call on connection {0}", connectionId);

            // Mute and unmute go through the media client (the video component): without one they answer status 7.
            video.StartVideoRequest(connectionId, 0);
            // The half-second pauses give each answer time to arrive and be printed before the
            // next request. Nothing waits on a specific response.
            Thread.Sleep(500);
            video.MuteVideoRequest(connectionId, 0);
            Thread.Sleep(500);
            video.UnMuteVideoRequest(connectionId, 0);
            Thread.Sleep(500);
            video.StopVideoRequest(connectionId, 0);
            Thread.Sleep(500);
            APIInterface.Stop();
            return 0;
        }
    }
}
