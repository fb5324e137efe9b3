using System.Net;
using System.Net.Sockets;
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
            manager.OnClientConnectionClosed += client => closed.Set();
            manager.ActionMessage += (sender, e) => { if (((RegisterUIApplicationRequest)e.data).applicationName == "B") heard.Set(); };
            manager.StartListening();
            try
            {
                TcpClient a = UIRequests.Dial(port);
                RegisterUIApplicationRequest request = new RegisterUIApplicationRequest();
                request.applicationName = "A";
                new MessageEnd(a.Client).Send(request);
                Thread.Sleep(300);
                a.Client.LingerState = new LingerOption(true, 0);
                a.Close();  // connection reset
                Assert.True(closed.WaitOne(5000));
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
                manager.Shutdown();
            }
        }
    }
}
