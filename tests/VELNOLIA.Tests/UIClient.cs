using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using VELNOLIA.Core;
using VELNOLIA.XML;
using Xunit;

// VideoControl is a singleton over the registry: the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VELNOLIA.Tests
{
    /// <summary>As FormStatus does: VideoControl.Instance builds UIController and listens on AVCListenPort (a free port).</summary>
    public class AVCFixture : IDisposable
    {
        public const string AVCKey = @"Software\Galdevia\Galdevia pelriNex Communicator\AVC";
        public readonly int Port = UIClient.FreePort();
        public readonly VideoControl Control;

        public AVCFixture()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AVCKey))
            {
                key.SetValue("AVCListenPort", Port, RegistryValueKind.DWord);
                key.SetValue("SelectedCategories", "UI,VIDEO_CORE,GENERAL_CORE");
            }
            Control = VideoControl.Instance;
        }

        /// <summary>A client that connects once the clients of earlier tests are gone, so it is the primary one.</summary>
        public UIClient Connect()
        {
            SpinWait.SpinUntil(() =>
            {
                try { return Control.UIControl.GetClientList().Count == 0; }
                catch (Exception) { return false; }  // a client closing
            }, 5000);
            return new UIClient(Port);
        }

        /// <summary>Starts the media engine through a UI client if it is not running.</summary>
        public void StartEngine(UIClient client)
        {
            if (Control.SystemState != Dratavia.DrataviaVideo.MC_INIT_RETURN_CODES.MC_SUCCESS)
            {
                client.Request<InitializeVideoResponse>(UIClient.InitializeVideo());
                client.WaitFor<VideoSystemStateEvent>(e => e.systemState == VideoSystemState.TYPE.STARTED);
            }
        }

        public void Dispose()
        {
            Control.Destroy();
        }
    }

    [CollectionDefinition("AVC")]
    public class AVCCollection : ICollectionFixture<AVCFixture> { }

    /// <summary>A UI client over the socket: XML messages, each ended by a NUL byte.</summary>
    public class UIClient : IDisposable
    {
        public readonly TcpClient Client;
        private int nextRequestId;
        public readonly List<BaseMessage> Received = new List<BaseMessage>();

        public UIClient(int port)
        {
            for (int attempt = 0; Client == null; attempt++)
            {
                try { Client = new TcpClient("127.0.0.1", port); }
                catch (SocketException) when (attempt < 50) { Thread.Sleep(100); }
            }
            Client.GetStream().ReadTimeout = 10000;
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static InitializeVideoRequest InitializeVideo()
        {
            InitializeVideoRequest request = new InitializeVideoRequest();
            request.localWindow = new VideoWindow();
            request.remoteWindow = new VideoWindow();
            return request;
        }

        public void Send(BaseMessage message)
        {
            if (message is BaseRequest && ((BaseRequest)message).requestId < 1)
                ((BaseRequest)message).requestId = ++nextRequestId;
            MemoryStream buffer = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(buffer, new UTF8Encoding());
            message.Serialize(writer);
            writer.Flush();
            buffer.WriteByte(0);
            Client.GetStream().Write(buffer.ToArray(), 0, (int)buffer.Length);
        }

        public BaseMessage Receive()
        {
            MemoryStream buffer = new MemoryStream();
            int b;
            while ((b = Client.GetStream().ReadByte()) > 0)
                buffer.WriteByte((byte)b);
            if (b < 0)
                throw new EndOfStreamException();
            string xml = Encoding.UTF8.GetString(buffer.ToArray());
            int start = xml.IndexOf('<', xml.IndexOf("?>") + 2) + 1;
            BaseMessage message = new XMLMessageFactory().CreateMessage(xml.Substring(start, xml.IndexOf(' ', start) - start));
            message.Deserialize(xml);
            Received.Add(message);
            return message;
        }

        /// <summary>Reads until a message of type T that matches arrives; the others stay in Received.</summary>
        public T WaitFor<T>(Func<T, bool> match = null) where T : BaseMessage
        {
            foreach (BaseMessage message in Received)
                if (message is T && (match == null || match((T)message))) { Received.Remove(message); return (T)message; }
            while (true)
            {
                BaseMessage message = Receive();
                if (message is T && (match == null || match((T)message))) { Received.Remove(message); return (T)message; }
            }
        }

        /// <summary>Sends the request and reads its response: the ids the response copies from the request.</summary>
        public T Request<T>(BaseRequest request) where T : BaseResponse
        {
            Send(request);
            T response = WaitFor<T>(r => r.requestId == request.requestId);
            Assert.Equal(request.requestId, response.requestId);
            return response;
        }

        public RegisterUIApplicationResponse Register(string name)
        {
            RegisterUIApplicationRequest request = new RegisterUIApplicationRequest();
            request.applicationName = name;
            return Request<RegisterUIApplicationResponse>(request);
        }

        public void Dispose()
        {
            Client.Close();
        }
    }
}
