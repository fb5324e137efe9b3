using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using VELNOLIA.Core;
using VELNOLIA.UI;
using VELNOLIA.XML;
using Xunit;

// VideoControl is a singleton over the registry: the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VELNOLIA.Tests
{
    public class UIRegistrationTests
    {
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static TcpClient Connect(int port)
        {
            for (int attempt = 0; ; attempt++)
            {
                try { return new TcpClient("127.0.0.1", port); }
                catch (SocketException) when (attempt < 50) { Thread.Sleep(100); }
            }
        }

        private static void Send(NetworkStream stream, BaseMessage message)
        {
            MemoryStream buffer = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(buffer, new UTF8Encoding());
            message.Serialize(writer);
            writer.Flush();
            buffer.WriteByte(0);
            stream.Write(buffer.ToArray(), 0, (int)buffer.Length);
        }

        private static BaseMessage Receive(NetworkStream stream)
        {
            stream.ReadTimeout = 10000;
            MemoryStream buffer = new MemoryStream();
            int b;
            while ((b = stream.ReadByte()) > 0)
                buffer.WriteByte((byte)b);
            string xml = Encoding.UTF8.GetString(buffer.ToArray());
            int start = xml.IndexOf('<', xml.IndexOf("?>") + 2) + 1;
            BaseMessage message = new XMLMessageFactory().CreateMessage(xml.Substring(start, xml.IndexOf(' ', start) - start));
            message.Deserialize(xml);
            return message;
        }

        [Fact]
        public void UIClientRegistersOverTheSocketAndIsPrimary()
        {
            int port = FreePort();
            Registry.CurrentUser.CreateSubKey(@"Software\Galdevia\Galdevia pelriNex Communicator\AVC")
                .SetValue("AVCListenPort", port, RegistryValueKind.DWord);

            // As FormStatus does: VideoControl builds UIController and listens for UI clients
            VideoControl control = VideoControl.Instance;
            try
            {
                using (TcpClient client = Connect(port))
                {
                    RegisterUIApplicationRequest request = new RegisterUIApplicationRequest();
                    request.applicationName = "TestUI";
                    request.appVersion = control.Options.AVCVersion;
                    Send(client.GetStream(), request);

                    RegisterUIApplicationResponse response = Assert.IsType<RegisterUIApplicationResponse>(Receive(client.GetStream()));
                    Assert.Equal(0, response.statusCode);
                    Assert.True(response.primaryUIApp);
                    Assert.Equal(control.Options.AVCVersion, response.avcVersion);
                    Assert.Equal(1, response.clientId);
                }
            }
            finally
            {
                control.Destroy();
            }
        }

        [Fact]
        public void ClientThatResetsIsRemovedAndTheNextClientIsHeard()
        {
            int port = FreePort();
            UIEventManager manager = new UIEventManager(new IPEndPoint(IPAddress.Loopback, port));
            ManualResetEvent closed = new ManualResetEvent(false);
            ManualResetEvent heard = new ManualResetEvent(false);
            manager.OnClientConnectionClosed += client => closed.Set();
            manager.ActionMessage += (sender, e) => { if (((RegisterUIApplicationRequest)e.data).applicationName == "B") heard.Set(); };
            manager.StartListening();
            try
            {
                TcpClient a = Connect(port);
                RegisterUIApplicationRequest request = new RegisterUIApplicationRequest();
                request.applicationName = "A";
                Send(a.GetStream(), request);
                Thread.Sleep(300);
                a.Client.LingerState = new LingerOption(true, 0);
                a.Close();  // connection reset
                Assert.True(closed.WaitOne(5000));
                Assert.Empty(manager.GetClientList());

                using (TcpClient b = Connect(port))
                {
                    request.applicationName = "B";
                    Send(b.GetStream(), request);
                    Assert.True(heard.WaitOne(5000));
                }
            }
            finally
            {
                manager.Shutdown();
            }
        }
    }
}
