/*
 * Exercises UIEventManager directly on a loopback port, with no VideoControl behind it. One test
 * checks that a client whose connection is reset is removed and that a new client is still heard.
 * The other sends a UTF-8 character split across two TCP sends to both UIEventManager and the
 * CommunicationsManager signalling link, and expects it decoded whole.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using VELNOLIA.UI;
using VELNOLIA.XML;
using Xunit;

// VideoControl is a singleton over the registry: the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VELNOLIA.Tests
{
    public class UIRegistrationTests
    {
        [Fact]
        public void ClientThatResetsIsRemovedAndTheNextClientIsHeard()
        {
            int port = MessageEnd.FreePort();
            UIEventManager manager = new UIEventManager(new IPEndPoint(IPAddress.Loopback, port));
            ManualResetEvent closed = new ManualResetEvent(false);
            ManualResetEvent heard = new ManualResetEvent(false);
            // The closed handler fires when the manager drops a client, whichever way the
            // connection ended.
            manager.OnClientConnectionClosed += client => closed.Set();
            // Every ActionMessage here is a registration, so the cast holds; only B's registration
            // sets the heard event.
            manager.ActionMessage += (sender, e) => { if (((RegisterUIApplicationRequest)e.data).applicationName == "B") heard.Set(); };
            manager.StartListening();
            try
            {
                TcpClient a = UIRequests.Dial(port);
                RegisterUIApplicationRequest request = new RegisterUIApplicationRequest();
                request.applicationName = "A";
                new MessageEnd(a.Client).Send(request);
                // The pause gives the manager time to read A's registration before the connection
                // is reset.
                Thread.Sleep(300);
                // A linger of true with zero seconds makes Close send a TCP reset instead of a
                // normal shutdown.
                a.Client.LingerState = new LingerOption(true, 0);
                a.Close();  // connection reset
                Assert.True(closed.WaitOne(5000));
                // The reset client must be gone from the client list, not left behind as a dead
                // entry.
                Assert.Empty(manager.GetClientList());

                using (MessageEnd b = UIRequests.Connect(port))
                {
                    request.applicationName = "B";
                    b.Send(request);
                    Assert.True(heard.WaitOne(5000));
                }
            }
            finally
            {
                // Shutdown is in finally so the listener's port is released even if an assertion
                // fails.
                manager.Shutdown();
            }
        }

        // A UTF-8 character cut between two reads, on the UI socket and on the signalling link.
        [Fact]
        public void ACharacterCutBetweenTwoReadsArrivesWhole()
        {
            // The NUL byte ends the message, so the receiver knows where the XML stops.
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><RegisterUIApplicationRequest xmlns=\"x\"><applicationName>Café</applicationName></RegisterUIApplicationRequest>\0");
            // "é" is two bytes in UTF-8. The cut is the byte count of everything before it plus 1,
            // so the first send ends after its lead byte and the second send begins with its
            // trailing byte.
            int cut = Encoding.UTF8.GetByteCount("<?xml version=\"1.0\"?><RegisterUIApplicationRequest xmlns=\"x\"><applicationName>Caf") + 1;
            BlockingCollection<string> received = new BlockingCollection<string>();
            string text;

            int port = MessageEnd.FreePort();
            UIEventManager manager = new UIEventManager(new IPEndPoint(IPAddress.Loopback, port));
            manager.ActionMessage += (sender, e) => received.Add(((RegisterUIApplicationRequest)e.data).applicationName);
            manager.StartListening();
            try
            {
                using (TcpClient ui = UIRequests.Dial(port))
                    SendInTwo(ui.Client, bytes, cut);
                Assert.True(received.TryTake(out text, 5000));
                Assert.Equal("Café", text);
            }
            finally
            {
                manager.Shutdown();
            }

            // A loopback listener on port 0 stands in for the far end of the link. The link dials
            // it as a client, and the accepted socket sends the same split bytes back.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            VELNOLIA.Spark.CommunicationsManager link = new VELNOLIA.Spark.CommunicationsManager(false);
            link.MsgReceivedEvent += (sender, e) => received.Add(e.msg);
            Assert.True(link.ConnectToServer((IPEndPoint)listener.LocalEndpoint));
            using (Socket service = listener.AcceptSocket())
                SendInTwo(service, bytes, cut);
            Assert.True(received.TryTake(out text, 5000));
            // The link raises the whole message text, so the test checks the name is in it rather
            // than equal to it.
            Assert.Contains("Café", text);
            link.DisconnectServer();
            listener.Stop();
        }

        /// <summary>
        /// NoDelay and the pauses after each send make it likely the two parts arrive as separate
        /// segments and so in separate reads.
        /// </summary>
        static void SendInTwo(Socket socket, byte[] bytes, int cut)
        {
            socket.NoDelay = true;
            socket.Send(bytes, 0, cut, SocketFlags.None);
            Thread.Sleep(200);
            socket.Send(bytes, cut, bytes.Length - cut, SocketFlags.None);
            Thread.Sleep(200);
        }
    }
}
