/*
 * Checks that CommunicationsManager splits its TCP stream on NUL bytes and decodes each message
 * only once the message is whole. A local listener acts as the service and sends the bytes of
 * three messages in three pieces, each cut inside a multi-byte UTF-8 character. Pauses between the
 * pieces let each one arrive as a separate read. Messages from MsgReceivedEvent are queued and
 * taken in order, with a five-second limit each.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace SparkManager.Tests
{
    // CommunicationsManager's framing: each message ends with one NUL, whatever the reads cut.
    public class FramingTests
    {
        [Fact]
        public void MessagesCutAcrossReadsArriveWholeEvenInsideACharacter()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var comm = new CommunicationsManager();
            var received = new BlockingCollection<string>();
            comm.MsgReceivedEvent += (sender, e) => received.Add(e.msg);
            comm.Connect((IPEndPoint)listener.LocalEndpoint);
            using (Socket service = listener.AcceptSocket())
            {
                // NoDelay sends each piece at once instead of letting Nagle's algorithm merge
                // them.
                service.NoDelay = true;
                byte[] bytes = Encoding.UTF8.GetBytes("<A>café</A>\0<B>x€y</B>\0<C/>\0");
                // é is two bytes in UTF-8, so one byte past "<A>caf" cuts between them. € is three
                // bytes, so +2 cuts after its second byte.
                int cut = Encoding.UTF8.GetByteCount("<A>caf") + 1;   // inside the é
                int cut2 = Encoding.UTF8.GetByteCount("<A>café</A>\0<B>x") + 2;   // inside the €
                service.Send(bytes, 0, cut, SocketFlags.None);
                Thread.Sleep(200);
                service.Send(bytes, cut, cut2 - cut, SocketFlags.None);
                Thread.Sleep(200);
                service.Send(bytes, cut2, bytes.Length - cut2, SocketFlags.None);

                string message;
                Assert.True(received.TryTake(out message, 5000));
                Assert.Equal("<A>café</A>", message);
                Assert.True(received.TryTake(out message, 5000));
                Assert.Equal("<B>x€y</B>", message);
                Assert.True(received.TryTake(out message, 5000));
                Assert.Equal("<C/>", message);
            }
            comm.Close();
            listener.Stop();
        }
    }
}
