/*
 * Test harness for talking to the video component over sockets, where every XML message ends with
 * a single NUL byte. MessageEnd reads such messages on a background thread into a shared list and
 * lets a test wait for one by type and condition. VideoComponent builds a fresh VideoControl
 * listening on a free port and connects a UI client to it. The signalling side is either StandIn,
 * which runs SparkService.Service and captures its console log, or ServiceEnd, whose listener a
 * test answers by hand. The tests build VideoComponent together with one of these, then call
 * ConnectTo so the component dials the signalling side.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using VELNOLIA.Core;
using VELNOLIA.XML;
using Xunit;

namespace VELNOLIA.Tests
{
    // One end of a NUL-framed XML socket, as the UI clients and the signalling service talk to the video component.
    public class MessageEnd : IDisposable
    {
        readonly Socket socket;
        readonly Func<string, object> parse;
        /// <summary>
        /// Parsed messages in arrival order, shared by the reader thread, WaitFor and Quiet; all
        /// access locks the list itself, which is also the monitor that wakes waiters.
        /// </summary>
        readonly List<object> received = new List<object>();

        // parse: the message classes of this end (VELNOLIA.XML's by default).
        public MessageEnd(Socket socket, Func<string, object> parse = null)
        {
            this.socket = socket;
            this.parse = parse ?? ParseVelnolia;
            // Reading starts at construction, so messages that arrive before a test waits are
            // kept; a background thread does not keep the test process alive.
            new Thread(Read) { IsBackground = true }.Start();
        }

        // A client of the signalling service, speaking SparkManager's message classes.
        public static MessageEnd ServiceClient(int port)
        {
            TcpClient client = new TcpClient("127.0.0.1", port);
            // A new APIManager parses each message; an unrecognised root gives null, which is
            // stored but never matches WaitFor or Quiet.
            return new MessageEnd(client.Client, xml => new SparkManager.APIManager().GetObjectFromXML(xml));
        }

        static object ParseVelnolia(string xml)
        {
            // The root name is taken from the first '<' after the declaration's '?>' up to the
            // next space, so the root must be followed by a space; e.g. '<?xml version="1.0"?><Foo
            // a="1">' yields 'Foo'.
            int start = xml.IndexOf('<', xml.IndexOf("?>") + 2) + 1;
            BaseMessage msg = new XMLMessageFactory().CreateMessage(xml.Substring(start, xml.IndexOf(' ', start) - start));
            msg.Deserialize(xml);
            return msg;
        }

        public static int FreePort()
        {
            // Binding to port 0 makes the system pick an unused port; the listener is stopped
            // again so the caller can bind that number.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Collects bytes until a zero byte and then parses them as one message, so one message may
        /// span several 1000-byte receives and one receive may hold several messages. The loop ends
        /// when Receive returns 0 or when Dispose closes the socket, and the exceptions that
        /// closing raises are swallowed.
        /// </summary>
        void Read()
        {
            MemoryStream message = new MemoryStream();
            byte[] buffer = new byte[1000];
            try
            {
                int count;
                while ((count = socket.Receive(buffer)) > 0)
                    for (int i = 0; i < count; i++)
                    {
                        if (buffer[i] != 0)
                        {
                            message.WriteByte(buffer[i]);
                            continue;
                        }
                        // Decoding only at the terminator keeps a multi-byte UTF-8 character split
                        // across two receives in one piece.
                        string xml = Encoding.UTF8.GetString(message.ToArray());
                        // Resetting the length reuses the stream for the next message.
                        message.SetLength(0);
                        lock (received)
                        {
                            received.Add(parse(xml));
                            // Waiters in WaitFor wake to search the list again.
                            Monitor.PulseAll(received);
                        }
                    }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Serialize is looked up by reflection, so both VELNOLIA.XML and SparkManager message
        /// classes can be sent if they have a public Serialize(XmlTextWriter).
        /// </summary>
        public void Send(object message)
        {
            MemoryStream buffer = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(buffer, new UTF8Encoding());
            message.GetType().GetMethod("Serialize", new Type[] { typeof(XmlTextWriter) }).Invoke(message, new object[] { writer });
            // Flushing moves the writer's buffered output into the stream before the terminator is
            // added; otherwise the NUL could precede the end of the XML.
            writer.Flush();
            buffer.WriteByte(0);
            socket.Send(buffer.ToArray());
        }

        // The first message of type T that matches; the messages of type T before it are dropped, the others kept.
        public T WaitFor<T>(Func<T, bool> match = null) where T : class
        {
            // The 15-second deadline is fixed at entry; each Monitor.Wait releases the lock so the
            // reader can add messages, and waits at most for the time that remains.
            DateTime end = DateTime.Now.AddSeconds(15);
            lock (received)
                while (true)
                {
                    int found = received.FindIndex(m => m is T && (match == null || match((T)m)));
                    if (found >= 0)
                    {
                        T msg = (T)received[found];
                        // Walking backwards keeps RemoveAt from shifting indexes still to be
                        // visited; with [A1, B, A2, A3] where A2 matches, A1 and A2 go while B and
                        // A3 stay.
                        for (int i = found; i >= 0; i--)
                            if (received[i] is T)
                                received.RemoveAt(i);
                        return msg;
                    }
                    // The deadline is checked only after a search, so a message already present is
                    // returned even when time is up.
                    if (DateTime.Now >= end)
                        throw new TimeoutException("no " + typeof(T).Name);
                    Monitor.Wait(received, end - DateTime.Now);
                }
        }

        // No message of type T is waiting after the time given.
        public void Quiet<T>(int milliseconds) where T : class
        {
            // It sleeps first and then looks once, so anything of type T already waiting fails it,
            // not only new arrivals; callers consume earlier ones with WaitFor first.
            Thread.Sleep(milliseconds);
            lock (received)
                Assert.False(received.Exists(m => m is T), typeof(T).Name + " arrived: " + received.Find(m => m is T));
        }

        public void Dispose()
        {
            // Closing also ends the reader thread through its caught exception.
            socket.Close();
        }
    }

    // The signalling service stand-in on a free port; what it logs (one line a message) is kept for the tests.
    public class StandIn : IDisposable
    {
        /// <summary>
        /// The port is chosen once and reused by every Start, so a restarted service is reachable
        /// at the same address.
        /// </summary>
        public readonly int port = MessageEnd.FreePort();
        public SparkService.Service service;
        readonly StringWriter log = new StringWriter();
        // The service's threads write through this wrapper, which locks itself for each write.
        readonly TextWriter synchronizedLog;
        /// <summary>
        /// Console output is process-wide; the original writer is kept to be restored in Dispose.
        /// </summary>
        readonly TextWriter console = Console.Out;

        public StandIn(bool licenceExpired = false)
        {
            synchronizedLog = TextWriter.Synchronized(log);
            // From here on all console output in the process, not just the service's, lands in the
            // log.
            Console.SetOut(synchronizedLog);
            Start(licenceExpired);
        }

        public void Start(bool licenceExpired = false)
        {
            // Settings are read from settings.txt in the test output folder.
            service = new SparkService.Service(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt"));
            service.licenceExpired = licenceExpired;
            service.Start(port);
        }

        /// <summary>
        /// Taking the same lock the wrapper takes for writes keeps a half-written line out of the
        /// snapshot.
        /// </summary>
        public string Log { get { lock (synchronizedLog) return log.ToString(); } }

        public int Count(string line)
        {
            // Splitting on the line and subtracting one counts non-overlapping occurrences; "a X b
            // X" split on "X" gives three pieces, so two.
            return Log.Split(new string[] { line }, StringSplitOptions.None).Length - 1;
        }

        // Waits until the service has logged the line (so many times).
        public void Logged(string line, int times = 1)
        {
            // Polls up to 150 times at 100 ms, about 15 seconds, before the assertion reports the
            // whole log.
            for (int i = 0; i < 150 && Count(line) < times; i++)
                Thread.Sleep(100);
            Assert.True(Count(line) >= times, line + " not logged " + times + " times:\n" + Log);
        }

        public void Dispose()
        {
            // The service is stopped before the console is restored, so its last output still goes
            // to the log.
            service.Stop();
            Console.SetOut(console);
        }
    }

    // The service's side of the signalling connection, played by a test message by message.
    public class ServiceEnd : IDisposable
    {
        /// <summary>
        /// Port 0 gives a free port, read back once the listener has started.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly int port;

        public ServiceEnd()
        {
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public MessageEnd Accept()
        {
            // Waits up to 15 seconds for the video component's connection; the socket is read with
            // the default VELNOLIA.XML parser.
            System.Threading.Tasks.Task<Socket> accepted = listener.AcceptSocketAsync();
            Assert.True(accepted.Wait(15000), "the video component did not connect");
            return new MessageEnd(accepted.Result);
        }

        // Accepts the video component and registers it under the client id.
        public MessageEnd Register(int clientId)
        {
            MessageEnd avc = Accept();
            Answer(avc, avc.WaitFor<RegisterApplicationRequest>(), clientId);
            return avc;
        }

        public static void Answer(MessageEnd avc, RegisterApplicationRequest request, int clientId)
        {
            // The reply carries the request's own id and status 0, and the client id given here is
            // the one later requests must carry.
            avc.Send(new RegisterApplicationResponse { clientId = clientId, requestId = request.requestId, statusCode = 0 });
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    // VideoControl.Instance as FormStatus starts it, on a free UI port, with the primary UI client registered.
    public class VideoComponent : IDisposable
    {
        public readonly VideoControl control;
        public readonly MessageEnd ui;
        public readonly BlockingCollection<string> sigStatus = new BlockingCollection<string>();

        public VideoComponent()
        {
            int port = MessageEnd.FreePort();
            // The free port is stored in the current user's registry before VideoControl.Instance
            // is built; the connect loop below expects the new instance to listen on it.
            Registry.CurrentUser.CreateSubKey(@"Software\Galdevia\Galdevia pelriNex Communicator\AVC")
                .SetValue("AVCListenPort", port, RegistryValueKind.DWord);
            // Clearing the singleton first makes Instance build a new control for this test.
            ResetSingleton();
            control = VideoControl.Instance;
            // Signalling status texts are queued so NextSigStatus can take them in order.
            control.SigConnectNotification += text => sigStatus.Add(text);

            TcpClient client = null;
            // While the control's listener comes up, the connect is retried every 100 ms; the
            // filter catches attempts 0 to 49, so the 51st failure propagates.
            for (int attempt = 0; client == null; attempt++)
            {
                try { client = new TcpClient("127.0.0.1", port); }
                catch (SocketException) when (attempt < 50) { Thread.Sleep(100); }
            }
            ui = new MessageEnd(client.Client);
            // Construction returns only once the UI client is registered, using the control's own
            // version.
            ui.Send(new RegisterUIApplicationRequest { applicationName = "TestUI", appVersion = control.Options.AVCVersion });
            ui.WaitFor<RegisterUIApplicationResponse>();
        }

        // The media engine, started as the primary UI starts it.
        public void StartEngine()
        {
            VideoWindow window = new VideoWindow { width = 352, height = 288, visible = true };
            ui.Send(new InitializeVideoRequest { localWindow = window, remoteWindow = window });
            // Only a system state event reporting STARTED ends the wait; earlier state events are
            // dropped.
            ui.WaitFor<VideoSystemStateEvent>(e => e.systemState == VideoSystemState.TYPE.STARTED);
        }

        public void ConnectTo(int servicePort)
        {
            ui.Send(new ConnectSignalingEntityRequest { address = "127.0.0.1", port = servicePort });
            Assert.Equal(0, ui.WaitFor<ConnectSignalingEntityResponse>().statusCode);
        }

        public string NextSigStatus()
        {
            string text;
            // Fails the test if no status text arrives within 15 seconds.
            Assert.True(sigStatus.TryTake(out text, 15000), "no signalling status");
            return text;
        }

        // The program builds VideoControl once; each test builds its own.
        static void ResetSingleton()
        {
            // Clears the private static m_Instance field by reflection; this depends on that
            // field's name.
            typeof(VideoControl).GetField("m_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        public void Dispose()
        {
            ui.Dispose();
            control.Destroy(); // left in place, as AVCUnderTest leaves it
        }
    }
}
