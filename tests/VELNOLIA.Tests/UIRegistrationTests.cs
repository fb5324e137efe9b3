using System.Net;
using System.Net.Sockets;
using System.Threading;
using VELNOLIA.UI;
using VELNOLIA.XML;
using Xunit;

namespace VELNOLIA.Tests
{
    public class UIRegistrationTests
    {
        [Fact]
        public void ClientThatResetsIsRemovedAndTheNextClientIsHeard()
        {
            int port = UIClient.FreePort();
            UIEventManager manager = new UIEventManager(new IPEndPoint(IPAddress.Loopback, port));
            ManualResetEvent closed = new ManualResetEvent(false);
            ManualResetEvent heard = new ManualResetEvent(false);
            manager.OnClientConnectionClosed += client => closed.Set();
            manager.ActionMessage += (sender, e) => { if (((RegisterUIApplicationRequest)e.data).applicationName == "B") heard.Set(); };
            manager.StartListening();
            try
            {
                UIClient a = new UIClient(port);
                RegisterUIApplicationRequest request = new RegisterUIApplicationRequest();
                request.applicationName = "A";
                a.Send(request);
                Thread.Sleep(300);
                a.Client.Client.LingerState = new LingerOption(true, 0);
                a.Dispose();  // connection reset
                Assert.True(closed.WaitOne(5000));
                Assert.Empty(manager.GetClientList());

                using (UIClient b = new UIClient(port))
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
