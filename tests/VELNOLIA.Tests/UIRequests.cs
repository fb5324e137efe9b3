using System.Net.Sockets;
using System.Threading;
using VELNOLIA.Core;
using VELNOLIA.XML;
using Xunit;

namespace VELNOLIA.Tests
{
    /// <summary>What a UI client asks of the video component over its socket (a MessageEnd).</summary>
    public static class UIRequests
    {
        private static int nextRequestId;

        public static TcpClient Dial(int port)
        {
            for (int attempt = 0; ; attempt++)
            {
                try { return new TcpClient("127.0.0.1", port); }
                catch (SocketException) when (attempt < 100) { Thread.Sleep(100); }
            }
        }

        public static MessageEnd Connect(int port)
        {
            return new MessageEnd(Dial(port).Client);
        }

        /// <summary>A client that connects once the clients of earlier tests are gone, so it is the primary one.</summary>
        public static MessageEnd ConnectFirst(this AVCUnderTest avc)
        {
            SpinWait.SpinUntil(() => avc.Control.UIControl.GetClientList().Count == 0, 5000);
            return Connect(avc.Port);
        }

        /// <summary>Sends the request and reads its response: the ids the response copies from the request.</summary>
        public static T Request<T>(this MessageEnd ui, BaseRequest request) where T : BaseResponse
        {
            request.requestId = Interlocked.Increment(ref nextRequestId);
            ui.Send(request);
            return ui.WaitFor<T>(r => r.requestId == request.requestId);
        }

        public static RegisterUIApplicationResponse Register(this MessageEnd ui, string name)
        {
            return ui.Request<RegisterUIApplicationResponse>(new RegisterUIApplicationRequest { applicationName = name });
        }

        public static InitializeVideoRequest InitializeVideo()
        {
            return new InitializeVideoRequest { localWindow = new VideoWindow(), remoteWindow = new VideoWindow() };
        }

        /// <summary>Starts the media engine through the (primary) client if it is not running.</summary>
        public static void StartEngine(this MessageEnd ui, AVCUnderTest avc)
        {
            if (avc.Control.SystemState != Dratavia.DrataviaVideo.MC_INIT_RETURN_CODES.MC_SUCCESS)
            {
                ui.Request<InitializeVideoResponse>(InitializeVideo());
                ui.WaitFor<VideoSystemStateEvent>(e => e.systemState == VideoSystemState.TYPE.STARTED);
            }
        }
    }
}
