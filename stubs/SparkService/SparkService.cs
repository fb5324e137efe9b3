// Stand-in for the signalling/API service ("Spark" in the code), a C++ host program that is not in this tree.
// It is no product: it only lets the clients (SparkManager, the video component, the Outlook add-in) run their
// jobs. It listens on 127.0.0.1, registers clients, answers each request with the response of the matching name
// and keeps settings starting from settings.txt beside it. Messages are SparkManager's own classes, each one
// UTF-8 XML document ended by one NUL byte.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using SparkManager;

namespace SparkService
{
    public class Program
    {
        // SparkService.exe [port] [--licence-expired]
        public static void Main(string[] args)
        {
            int port = 6225;
            if (args.Length > 0 && args[0] != "--licence-expired")
                port = int.Parse(args[0]);

            Service service = new Service(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt"));
            service.licenceExpired = Array.IndexOf(args, "--licence-expired") >= 0;
            service.Start(port);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    public class Service
    {
        // The video component's RC_SIP_R1_LICENSE_EXPIRED; sent only when a test starts the service with it.
        const int LicenceExpired = 5006;

        class Client
        {
            public Socket socket;
            public int clientId = -1;
        }

        public bool licenceExpired;

        readonly APIManager parser = new APIManager();
        readonly XMLMessageFactory factory = new XMLMessageFactory();
        readonly Dictionary<string, Dictionary<string, Value>> sections = new Dictionary<string, Dictionary<string, Value>>();
        readonly List<Client> clients = new List<Client>();
        TcpListener listener;
        int nextClientId;

        public Service(string settingsFile)
        {
            string section = "settings";
            foreach (string raw in File.ReadAllLines(settingsFile))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("["))
                {
                    section = line.Trim('[', ']');
                    continue;
                }

                string[] part = line.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                string text = part.Length > 2 ? part[2].Trim() : "";
                Value value = new Value();
                if (part[1] == "bool")
                {
                    value.boolValue = text == "true";
                    value.boolValueSpecified = true;
                }
                else if (part[1] == "int")
                {
                    value.intValue = int.Parse(text);
                    value.intValueSpecified = true;
                }
                else
                    value.stringValue = text;
                Section(section)[part[0]] = value;
            }
        }

        Dictionary<string, Value> Section(string name)
        {
            if (!sections.ContainsKey(name))
                sections[name] = new Dictionary<string, Value>();
            return sections[name];
        }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SparkService stand-in listening on 127.0.0.1:{0}", port);
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
                foreach (Client client in clients)
                    client.socket.Close();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    Client client = new Client { socket = listener.AcceptSocket() };
                    lock (clients)
                        clients.Add(client);
                    new Thread(() => Receive(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
        }

        // Collects bytes up to each NUL and decodes the whole message at once.
        void Receive(Client client)
        {
            MemoryStream message = new MemoryStream();
            byte[] buffer = new byte[1000];
            try
            {
                int count;
                while ((count = client.socket.Receive(buffer)) > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (buffer[i] != 0)
                        {
                            message.WriteByte(buffer[i]);
                            continue;
                        }
                        string xml = Encoding.UTF8.GetString(message.ToArray()).Trim();
                        message.SetLength(0);
                        if (xml.Length > 0)
                            Handle(client, xml);
                    }
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (clients)
                clients.Remove(client);
            client.socket.Close();
            Console.WriteLine("client {0} closed", client.clientId);
        }

        void Handle(Client client, string xml)
        {
            BaseMessage msg = parser.GetObjectFromXML(xml) as BaseMessage;
            if (msg == null)
            {
                Console.WriteLine("<- not a SparkManager message: {0}", xml);
                return;
            }
            Console.WriteLine("<- {0} from client {1}", msg.GetType().Name, client.clientId);

            if (msg is RegisterApplicationRequest)
                Register(client, (RegisterApplicationRequest)msg);
            else if (msg is GetSettingsRequest)
                GetSettings(client, (GetSettingsRequest)msg);
            else if (msg is SetSettingsRequest)
                SetSettings(client, (SetSettingsRequest)msg);
            else if (msg is BaseRequest)
                Send(client, Answer((BaseRequest)msg));
        }

        // XxxRequest -> XxxResponse with the request's ids, statusCode 0 and the fields both classes share.
        BaseResponse Answer(BaseRequest request)
        {
            string name = request.GetType().Name;
            if (!name.EndsWith("Request"))
                return null;
            BaseResponse response = factory.CreateMessage(name.Substring(0, name.Length - "Request".Length) + "Response") as BaseResponse;
            if (response == null)
                return null;

            foreach (FieldInfo field in response.GetType().GetFields())
            {
                FieldInfo same = request.GetType().GetField(field.Name);
                if (same != null && same.FieldType == field.FieldType)
                    field.SetValue(response, same.GetValue(request));
            }
            response.clientId = request.clientId;
            response.requestId = request.requestId;
            response.statusCode = (int)ReturnCode.RC_SUCCESS;
            return response;
        }

        void Register(Client client, RegisterApplicationRequest request)
        {
            RegisterApplicationResponse response = (RegisterApplicationResponse)Answer(request);
            if (licenceExpired)
                response.statusCode = LicenceExpired;
            else
            {
                if (client.clientId == -1)
                    client.clientId = Interlocked.Increment(ref nextClientId);
                response.clientId = client.clientId;
            }
            Send(client, response);
        }

        void GetSettings(Client client, GetSettingsRequest request)
        {
            GetSettingsResponse response = (GetSettingsResponse)Answer(request);
            List<Parameter> data = new List<Parameter>();
            List<FailureInformation> failures = new List<FailureInformation>();
            lock (sections)
            {
                Dictionary<string, Value> settings = Section("settings");
                foreach (string name in request.data ?? new List<string>(settings.Keys).ToArray())
                {
                    if (settings.ContainsKey(name))
                        data.Add(new Parameter { name = name, value = settings[name] });
                    else
                        failures.Add(new FailureInformation { name = name, error = (int)ReturnCode.RC_NOT_FOUND });
                }
            }
            response.data = data.ToArray();
            if (failures.Count > 0)
                response.failureInfo = failures.ToArray();
            Send(client, response);
        }

        void SetSettings(Client client, SetSettingsRequest request)
        {
            bool changed = false;
            lock (sections)
            {
                Dictionary<string, Value> settings = Section("settings");
                foreach (Parameter parameter in request.data ?? new Parameter[0])
                {
                    Value value = Typed(parameter.value);
                    if (value != null && (!settings.ContainsKey(parameter.name) || settings[parameter.name] != value))
                    {
                        settings[parameter.name] = value;
                        changed = true;
                    }
                }
            }
            Send(client, Answer(request));
            if (changed)
                SendToAll(new ConfigurationUpdatedEvent { type = "All" });
        }

        // Keeps only the field that carries the value's type.
        static Value Typed(Value value)
        {
            if (value == null)
                return null;
            if (value.boolValueSpecified)
                return new Value { boolValue = value.boolValue, boolValueSpecified = true };
            if (value.intValueSpecified)
                return new Value { intValue = value.intValue, intValueSpecified = true };
            return new Value { stringValue = value.stringValue ?? "" };
        }

        void SendToAll(BaseMessage msg)
        {
            List<Client> registered;
            lock (clients)
                registered = clients.FindAll(c => c.clientId != -1);
            foreach (Client client in registered)
                Send(client, msg);
        }

        void Send(Client client, BaseMessage msg)
        {
            if (msg == null)
                return;
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, new UTF8Encoding());
            writer.Formatting = Formatting.Indented;
            msg.Serialize(writer);
            writer.Flush();
            stream.WriteByte(0);
            try
            {
                lock (client)
                    client.socket.Send(stream.ToArray());
                Console.WriteLine("-> {0} to client {1}", msg.GetType().Name, client.clientId);
            }
            catch (Exception e)
            {
                Console.WriteLine("-> {0} to client {1} failed: {2}", msg.GetType().Name, client.clientId, e.Message);
            }
        }
    }
}
