using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Microsoft.Office.Interop.Outlook;
using oneXCOutlookIntegrator;
using SparkManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutlookIntegrator.Tests
{
    // Plays the softphone service's part over a socket with SparkManager's message classes: registers the
    // add-in, keeps what it sends and sends it events.
    public class ServicePart
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly APIManager parser = new APIManager();
        Socket client;
        public readonly BlockingCollection<BaseMessage> Received = new BlockingCollection<BaseMessage>();

        public ServicePart()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        void Serve()
        {
            client = listener.AcceptSocket();
            MemoryStream message = new MemoryStream();
            byte[] buffer = new byte[1000];
            int count;
            while ((count = client.Receive(buffer)) > 0)
                for (int i = 0; i < count; i++)
                {
                    if (buffer[i] != 0) { message.WriteByte(buffer[i]); continue; }
                    BaseMessage msg = (BaseMessage)parser.GetObjectFromXML(Encoding.UTF8.GetString(message.ToArray()));
                    message.SetLength(0);
                    if (msg is RegisterApplicationRequest)
                        Send(new RegisterApplicationResponse { clientId = 1, requestId = ((BaseRequest)msg).requestId, statusCode = 0 });
                    else if (msg != null)
                        Received.Add(msg);
                }
        }

        public void Send(BaseMessage msg)
        {
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, new UTF8Encoding());
            msg.Serialize(writer);
            writer.Flush();
            stream.WriteByte(0);
            client.Send(stream.ToArray());
        }

        public T Next<T>(Func<T, bool> wanted) where T : BaseMessage
        {
            BaseMessage msg;
            while (Received.TryTake(out msg, 5000))
                if (msg is T && wanted((T)msg))
                    return (T)msg;
            return null;
        }
    }

    // Plays Outlook's part, once for the test run: a contacts folder, an explorer, the add-in started through
    // Connect and, past the point where Initialize stops at WPF under Mono, the rest of Initialize.
    public static class Host
    {
        public static readonly ServicePart Service = new ServicePart();
        public static readonly Application Outlook = new Application();
        public static readonly MAPIFolder Contacts = Outlook.GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderContacts);
        public static readonly ContactItem Ann = AddContact("Ann", "Lee", "+1 (555) 010-2000", null);
        public static readonly ContactItem Bob = AddContact("Bob", "Lee", null, "555 010 2000");
        public static readonly ContactItem Cy = AddContact("Cy", "Moss", "+44 20 7946 0123", null);
        public static readonly Explorer Explorer = Outlook.Explorers.Add(Contacts);

        static Host()
        {
            APIInterface.Port = Service.Port;
            new Connect().OnConnection(Outlook);
            ContactManager.Instance.Initialise(Outlook);
            new InspectorExplorerMonitor(Outlook);
            WaitForIndex();
            WaitUntil(() => CallStateManager.GetInstance().IsRegistered());
        }

        public static void Start() { }

        public static ContactItem AddContact(string first, string last, string business, string mobile)
        {
            ContactItem contact = (ContactItem)Contacts.Items.Add(OlItemType.olContactItem);
            contact.FirstName = first;
            contact.LastName = last;
            contact.BusinessTelephoneNumber = business;
            contact.MobileTelephoneNumber = mobile;
            contact.Save();
            return contact;
        }

        public static void WaitForIndex()
        {
            Thread.Sleep(200);
            WaitUntil(() => !ContactManager.Instance.Indexing);
        }

        public static void WaitUntil(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(50);
        }
    }
}
