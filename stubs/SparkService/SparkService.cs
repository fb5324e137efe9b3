// Stand-in for the signalling/API service ("Spark" in the code), a C++ host program that is not in this tree.
// It is no product: it only lets the clients (SparkManager, the video component, the Outlook add-in) run their
// jobs. It listens on 127.0.0.1, registers clients, rings them with calls from the network (it has none: a line on
// its console or a test lets a call in), tells them of each call's end and its call-history entry (kept for the
// call-log requests), answers each request with the response of the matching name,
// keeps settings starting from settings.txt beside it and drives each call's media through the client that
// registered with supportsMediaReflection (the video component): the call's media loops back to that client's own
// RTP port. A call's video start, stop, mute and camera selection reach the clients as video events, registered
// loggers are kept, and new logger settings go to the client that registered with supportsLoggingReflection.
// Messages are SparkManager's own classes, each one UTF-8 XML document ended by one NUL byte.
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

            // A call from the network: "incoming <number> [name]"; the caller hangs up: "hangup <connectionId>".
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] word = line.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (word.Length > 1 && word[0] == "incoming")
                    service.Incoming(word[1], word.Length > 2 ? word[2] : null);
                else if (word.Length > 1 && word[0] == "hangup")
                    service.HangUp(int.Parse(word[1]));
            }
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

        class Session
        {
            public int connectionId;
            public int sessionId;
            public bool videoMuted;
            public string remoteAddress;
            public string remoteUserName;
            public bool incoming;
            public DateTime start = DateTime.UtcNow;
            public DateTime answered;
        }

        public bool licenceExpired;

        readonly APIManager parser = new APIManager();
        readonly XMLMessageFactory factory = new XMLMessageFactory();
        readonly Dictionary<string, Dictionary<string, Value>> sections = new Dictionary<string, Dictionary<string, Value>>();
        readonly List<Client> clients = new List<Client>();
        // The answers awaited from the media client, by the requestId they copy.
        readonly Dictionary<int, Action<BaseResponse>> pending = new Dictionary<int, Action<BaseResponse>>();
        readonly List<Session> sessions = new List<Session>();
        readonly List<CallHistoryData> history = new List<CallHistoryData>();
        readonly List<LoggerSettings> loggers = new List<LoggerSettings>();
        TcpListener listener;
        Client mediaClient;
        Client loggingClient;
        MediaFormat[] mediaFormats;
        SearchDirectory directory;
        int nextClientId;
        int nextRequestId;
        int nextConnectionId;

        public Service(string settingsFile)
        {
            string section = "All";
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

            if (sections.ContainsKey("SearchDirectory"))
            {
                StringBuilder xml = new StringBuilder();
                foreach (KeyValuePair<string, Value> field in sections["SearchDirectory"])
                    xml.AppendFormat("<{0}>{1}</{0}>", field.Key, field.Value.intValueSpecified ? field.Value.intValue.ToString() : field.Value.stringValue);
                directory = new SearchDirectory();
                directory.DeserializeProperties(xml.ToString());
                sections.Remove("SearchDirectory");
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
            {
                clients.Remove(client);
                if (mediaClient == client)
                    mediaClient = null;
                if (loggingClient == client)
                    loggingClient = null;
            }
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

            Action<BaseResponse> next = null;
            if (msg is BaseResponse)
                lock (pending)
                    if (pending.TryGetValue(((BaseResponse)msg).requestId, out next))
                        pending.Remove(((BaseResponse)msg).requestId);
            if (next != null)
                next((BaseResponse)msg);
            else if (msg is RegisterApplicationRequest)
                Register(client, (RegisterApplicationRequest)msg);
            else if (msg is GetSettingsRequest)
                GetSettings(client, (GetSettingsRequest)msg);
            else if (msg is SetSettingsRequest)
                SetSettings(client, (SetSettingsRequest)msg);
            else if (msg is RegisterMediaCapabilitiesRequest || msg is SetMediaCapabilitiesRequest)
                MediaCapabilities(client, (BaseRequest)msg);
            else if (msg is CreateSessionRequest)
                CreateSession(client, (CreateSessionRequest)msg);
            else if (msg is AcceptSessionRequest)
                AcceptSession(client, (AcceptSessionRequest)msg);
            else if (msg is EndSessionRequest)
                EndSession(client, (EndSessionRequest)msg);
            else if (msg is GetCallHistoryEntriesRequest || msg is DeleteCallHistoryEntriesRequest)
                CallHistory(client, (BaseRequest)msg);
            else if (msg is SessionMediaActionRequest)
                Mute(client, (SessionMediaActionRequest)msg);
            else if (msg is SetCameraAcquireModeRequest)
                CameraAcquireMode(client, (SetCameraAcquireModeRequest)msg);
            else if (msg is SetLoggerComponentSettingsRequest)
                LoggerSettings(client, (SetLoggerComponentSettingsRequest)msg);
            else if (msg is RegisterLoggerRequest || msg is GetLoggerSettingsRequest)
                Loggers(client, (BaseRequest)msg);
            else if (msg is SendVideoFastUpdateRequest || msg is RequestSendVideoKeyFrameRequest || msg is SendVideoKeyFrameRequest)
                Relay(client, (BaseRequest)msg, new PerformVideoFastUpdateRequest());
            else if (msg is GetCurrentSessionMediaMetricsRequest)
                Relay(client, (BaseRequest)msg, new GetRemoteAdaptorMetricsRequest());
            else if (msg is DhcpDiscoveryRequest)
                Discover(client, (DhcpDiscoveryRequest)msg);
            else if (msg is GetSearchDirectoryRequest || msg is GetSearchDirectoryListRequest || msg is ChangeSearchDirectoryRequest)
                Directory(client, (BaseRequest)msg);
            else if (msg is BaseRequest)
                Send(client, Answer((BaseRequest)msg));
        }

        // XxxRequest -> XxxResponse with the request's ids, statusCode 0 and the fields both classes share; with an
        // answer of the media client, also the fields (status included) that answer shares with the response.
        BaseResponse Answer(BaseRequest request, BaseResponse answer = null)
        {
            string name = request.GetType().Name;
            if (!name.EndsWith("Request"))
                return null;
            BaseResponse response = factory.CreateMessage(name.Substring(0, name.Length - "Request".Length) + "Response") as BaseResponse;
            if (response == null)
                return null;

            Copy(request, response);
            if (answer != null)
                Copy(answer, response);
            else
                response.statusCode = (int)ReturnCode.RC_SUCCESS;
            response.clientId = request.clientId;
            response.requestId = request.requestId;
            return response;
        }

        static void Copy(object from, object to)
        {
            foreach (FieldInfo field in to.GetType().GetFields())
            {
                FieldInfo same = from.GetType().GetField(field.Name);
                if (same != null && same.FieldType == field.FieldType)
                    field.SetValue(to, same.GetValue(from));
            }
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
                if (request.supportsMediaReflectionSpecified && request.supportsMediaReflection)
                    mediaClient = client;
                if (request.supportsLoggingReflectionSpecified && request.supportsLoggingReflection)
                    loggingClient = client;
            }
            Send(client, response);
        }

        // Keeps the media client's formats for its calls; answers with the media types they cover.
        void MediaCapabilities(Client client, BaseRequest request)
        {
            MediaFormat[] formats = request is SetMediaCapabilitiesRequest ? ((SetMediaCapabilitiesRequest)request).mediaFormats : ((RegisterMediaCapabilitiesRequest)request).mediaFormats;
            if (client == mediaClient)
                mediaFormats = formats;
            BaseResponse response = Answer(request);
            if (response is RegisterMediaCapabilitiesResponse)
            {
                List<MediaType.TYPE> types = new List<MediaType.TYPE>();
                foreach (MediaFormat format in formats ?? new MediaFormat[0])
                {
                    MediaType.TYPE type = format.videoFormat != null ? MediaType.TYPE.VIDEO : MediaType.TYPE.AUDIO;
                    if (!types.Contains(type))
                        types.Add(type);
                }
                ((RegisterMediaCapabilitiesResponse)response).mediaType = types.ToArray();
            }
            Send(client, response);
        }

        // Dialling opens a session; its media is created on the media client and then started, receiving and
        // sending on the local RTP port that came back.
        void CreateSession(Client client, CreateSessionRequest request)
        {
            Session session = new Session { connectionId = Interlocked.Increment(ref nextConnectionId), remoteAddress = request.remoteAddress };
            session.sessionId = session.connectionId;
            session.answered = session.start;
            lock (sessions)
                sessions.Add(session);
            CreateSessionResponse response = (CreateSessionResponse)Answer(request);
            response.connectionId = session.connectionId;
            Send(client, response);
            Console.WriteLine("call {0} to {1}", session.connectionId, request.remoteAddress);
            SendToAll(new SessionCreatedEvent { connectionId = session.connectionId, mediaType = request.mediaType, remoteAddress = request.remoteAddress }, false);

            ToMedia(new CreateMediaSessionRequest { connectionId = session.connectionId, sessionId = session.sessionId }, answer =>
            {
                CreateMediaSessionResponse created = (CreateMediaSessionResponse)answer;
                if (created.statusCode != (int)ReturnCode.RC_SUCCESS || created.mediaInfoIn == null)
                    return;
                ToMedia(new StartMediaSessionRequest
                {
                    connectionId = session.connectionId,
                    sessionId = session.sessionId,
                    mediaInfoRx = new MediaInformation[] { LoopBack(created.mediaInfoIn[0], MediaStates.TYPE.ACTIVE) },
                    mediaInfoTx = new MediaInformation[] { LoopBack(created.mediaInfoIn[0], created.mediaInfoIn[0].mediaState) }
                }, null);
            });
        }

        MediaInformation LoopBack(MediaInformation local, MediaStates.TYPE state)
        {
            return new MediaInformation
            {
                mediaType = local.mediaType,
                localIPAddress = local.localIPAddress,
                localRtpPort = local.localRtpPort,
                remoteIPAddress = local.localIPAddress,
                remoteRtpPort = local.localRtpPort,
                remoteRTCPAddress = local.localIPAddress,
                remoteRTCPPort = local.localRtpPort + 1,
                mediaState = state,
                protocol = local.protocol,
                mediaMaxBitRate = Setting("MediaMaxBitRateVideo").intValue,
                mediaFormats = mediaFormats
            };
        }

        void EndSession(Client client, EndSessionRequest request)
        {
            Session session = Find(request);
            BaseResponse response = Answer(request);
            if (session == null)
                response.statusCode = (int)ReturnCode.RC_NOT_FOUND;
            if (client != null)
                Send(client, response);
            if (session == null)
                return;
            lock (sessions)
                sessions.Remove(session);
            ToMedia(new StopMediaSessionRequest { connectionId = session.connectionId, sessionId = session.sessionId, mediaType = MediaType.TYPE.VIDEO, mediaDirection = MediaDirection.TYPE.BOTH }, null);
            ToMedia(new TerminateMediaSessionRequest { connectionId = session.connectionId, sessionId = session.sessionId }, null);
            Ended(session);
        }

        // A call comes in from the network: it rings at every registered client until one accepts or ends it, or
        // the caller hangs up.
        public int Incoming(string remoteAddress, string remoteUserName)
        {
            Session session = new Session { connectionId = Interlocked.Increment(ref nextConnectionId), remoteAddress = remoteAddress, remoteUserName = remoteUserName, incoming = true };
            session.sessionId = session.connectionId;
            lock (sessions)
                sessions.Add(session);
            Console.WriteLine("call {0} from {1}", session.connectionId, remoteAddress);
            SendToAll(new IncomingSessionEvent { connectionId = session.connectionId, mediaType = "audio", remoteAddress = remoteAddress, remoteUserName = remoteUserName });
            return session.connectionId;
        }

        // The far end hangs up: the call ends as if a client had ended it.
        public bool HangUp(int connectionId)
        {
            lock (sessions)
                if (!sessions.Exists(s => s.connectionId == connectionId))
                    return false;
            EndSession(null, new EndSessionRequest { connectionId = connectionId });
            return true;
        }

        void AcceptSession(Client client, AcceptSessionRequest request)
        {
            Session session;
            lock (sessions)
                session = sessions.Find(s => s.connectionId == request.connectionId && s.incoming);
            BaseResponse response = Answer(request);
            if (session == null)
                response.statusCode = (int)ReturnCode.RC_NOT_FOUND;
            Send(client, response);
            if (session == null)
                return;
            session.answered = DateTime.UtcNow;
            SendToAll(new EstablishedEvent { connectionId = session.connectionId, remoteUserName = session.remoteUserName }, false);
        }

        // Each call that ends is told to the clients and leaves an entry in their call history; an incoming call
        // that was never accepted is missed.
        void Ended(Session session)
        {
            bool missed = session.answered == default(DateTime);
            SendToAll(new SessionEndedEvent { connectionId = session.connectionId, missed = missed });
            CallHistoryData entry = new CallHistoryData
            {
                callHistoryId = session.connectionId,
                remoteUsers = new RemoteUser[] { new RemoteUser { name = session.remoteUserName, farEndAddress = session.remoteAddress } },
                startTime = (ulong)(session.start - new DateTime(1970, 1, 1)).TotalSeconds,
                duration = missed ? 0 : (ulong)(DateTime.UtcNow - session.answered).TotalSeconds,
                incoming = session.incoming,
                missed = missed
            };
            lock (history)
                history.Add(entry);
            SendToAll(new CallHistoryEntryEvent { callHistoryEntry = entry }, false);
        }

        // The call history kept, oldest first, with each call's length in seconds: all its entries, or those named
        // deleted (numberToDelete -1: all of them).
        void CallHistory(Client client, BaseRequest request)
        {
            BaseResponse response = Answer(request);
            DeleteCallHistoryEntriesRequest delete = request as DeleteCallHistoryEntriesRequest;
            lock (history)
            {
                if (delete == null)
                    ((GetCallHistoryEntriesResponse)response).callHistoryList = new CallHistoryList { callHistoryData = history.ToArray() };
                else if (delete.numberToDeleteSpecified && delete.numberToDelete == -1)
                    history.Clear();
                else
                    history.RemoveAll(e => Array.IndexOf(delete.historyId ?? new int[0], e.callHistoryId) >= 0);
            }
            Send(client, response);
        }

        // Video mute and unmute go to the media client; start and stop are the service's own. Each change reaches
        // the clients as the call's video events (the media loops back, so the far end's video is this end's).
        void Mute(Client client, SessionMediaActionRequest request)
        {
            bool video = request.mediaType != null && Array.IndexOf(request.mediaType, MediaType.TYPE.VIDEO) >= 0;
            Session session = Find(request);
            if (video && request.action == MediaAction.TYPE.MUTE)
                Relay(client, request, new MuteMediaRequest { video = true, videoSpecified = true }, s => VideoMuted(s, true));
            else if (video && request.action == MediaAction.TYPE.UNMUTE)
                Relay(client, request, new UnMuteMediaRequest { video = true, videoSpecified = true }, s => VideoMuted(s, false));
            else
            {
                Send(client, Answer(request));
                if (video && session != null && (request.action == MediaAction.TYPE.START || request.action == MediaAction.TYPE.STOP))
                    VideoActivity(session, request.action == MediaAction.TYPE.START);
            }
        }

        void VideoMuted(Session session, bool muted)
        {
            session.videoMuted = muted;
            SendToAll(new MuteStateEvent { connectionId = session.connectionId, sessionId = session.sessionId, videoMuted = muted, videoMutedSpecified = true });
            SendToAll(new SessionRemoteMuteEvent { connectionId = session.connectionId, sessionId = session.sessionId, videoMuted = muted, videoMutedSpecified = true });
        }

        void VideoActivity(Session session, bool active)
        {
            SendToAll(new SessionMediaVideoActivityEvent
            {
                connectionId = session.connectionId, sessionId = session.sessionId, videoActive = active,
                videoLocalMuted = session.videoMuted, videoLocalMutedSpecified = true, videoRemoteMuted = session.videoMuted, videoRemoteMutedSpecified = true
            }, false);
            if (!active)
            {
                SendToAll(new VideoSignalingIdleEvent { connectionId = session.connectionId, videoidleReason = VideoIdleReason.TYPE.LOCALSTOP }, false);
                return;
            }
            // The picture runs at the largest H.263 size the settings allow (an MPI of 0 leaves a size out).
            string[] names = { "VideoH263CIF4MPI", "VideoH263CIFMPI", "VideoH263QCIFMPI", "VideoH263SQCIFMPI" };
            int[,] sizes = { { 704, 576 }, { 352, 288 }, { 176, 144 }, { 128, 96 } };
            int i = 0;
            while (i < names.Length - 1 && Setting(names[i]).intValue <= 0)
                i++;
            SendToAll(new VideoResolutionChangeEvent { width = sizes[i, 0], height = sizes[i, 1], isRemote = false }, false);
            SendToAll(new VideoResolutionChangeEvent { width = sizes[i, 0], height = sizes[i, 1], isRemote = true }, false);
        }

        // The camera the settings prefer is the one selected, in the acquire mode the client asks for.
        void CameraAcquireMode(Client client, SetCameraAcquireModeRequest request)
        {
            Send(client, Answer(request));
            SendToAll(new CameraSelectionChangeEvent { acquireCameraMode = request.acquireCamera, selectedCamera = Setting("VideoPreferredCamera").stringValue }, false);
        }

        // Keeps each component's logger as it registers; GetLoggerSettingsRequest answers with them all.
        void Loggers(Client client, BaseRequest request)
        {
            BaseResponse response = Answer(request);
            lock (loggers)
            {
                if (request is RegisterLoggerRequest)
                {
                    LoggerSettings settings = ((RegisterLoggerRequest)request).loggerSettings;
                    loggers.RemoveAll(l => l.componentName == settings.componentName);
                    loggers.Add(settings);
                }
                else
                    ((GetLoggerSettingsResponse)response).loggerSettings = loggers.ToArray();
            }
            Send(client, response);
        }

        // New logger settings are kept and go to the client that reflects logging (the video component), which
        // applies its own and hands on the rest; its answer goes back to the asker.
        void LoggerSettings(Client client, SetLoggerComponentSettingsRequest request)
        {
            lock (loggers)
                foreach (LoggerSettings settings in request.loggerSettings ?? new LoggerSettings[0])
                {
                    loggers.RemoveAll(l => l.componentName == settings.componentName);
                    loggers.Add(settings);
                }
            if (loggingClient == null)
                Send(client, Answer(request));
            else
                To(loggingClient, new SetLoggerComponentSettingsRequest { loggerSettings = request.loggerSettings }, answer => Send(client, Answer(request, answer)));
        }

        // The session a request names by its connectionId, or else the last one opened.
        Session Find(BaseRequest request)
        {
            FieldInfo field = request.GetType().GetField("connectionId");
            lock (sessions)
            {
                Session named = field == null ? null : sessions.Find(s => s.connectionId == (int)field.GetValue(request));
                return named ?? (sessions.Count > 0 ? sessions[sessions.Count - 1] : null);
            }
        }

        // Hands a client's request on to the media client for the session and its answer back to the client;
        // on a successful answer, done follows for the session.
        void Relay(Client client, BaseRequest request, BaseRequest media, Action<Session> done = null)
        {
            Session session = Find(request);
            if (session == null || mediaClient == null)
            {
                BaseResponse response = Answer(request);
                if (response != null)
                    response.statusCode = (int)ReturnCode.RC_NOT_FOUND;
                Send(client, response);
                return;
            }
            Copy(session, media);
            ToMedia(media, answer =>
            {
                Send(client, Answer(request, answer));
                if (done != null && answer.statusCode == (int)ReturnCode.RC_SUCCESS)
                    done(session);
            });
        }

        void ToMedia(BaseRequest request, Action<BaseResponse> next)
        {
            To(mediaClient, request, next);
        }

        void To(Client client, BaseRequest request, Action<BaseResponse> next)
        {
            if (client == null)
                return;
            request.clientId = client.clientId;
            request.requestId = Interlocked.Increment(ref nextRequestId);
            if (next != null)
                lock (pending)
                    pending[request.requestId] = next;
            Send(client, request);
        }

        void Directory(Client client, BaseRequest request)
        {
            BaseResponse response = Answer(request);
            lock (sections)
            {
                if (request is ChangeSearchDirectoryRequest)
                    directory = ((ChangeSearchDirectoryRequest)request).searchDir;
                else if (directory == null)
                    response.statusCode = (int)ReturnCode.RC_NOT_FOUND;
                else if (response is GetSearchDirectoryResponse)
                    ((GetSearchDirectoryResponse)response).searchDir = directory;
                else
                    ((GetSearchDirectoryListResponse)response).searchDirList = new SearchDirectorySettings { searchDirectories = new SearchDirectory[] { directory } };
            }
            Send(client, response);
        }

        // The settings stand in groups ([NetworkInfo], [Media], [Video], ...), named as the clients name them in
        // GetSettings and ConfigurationUpdatedEvent; Dhcp holds what DhcpDiscoveryRequest answers.
        Dictionary<string, Value> Group(string name)
        {
            foreach (KeyValuePair<string, Dictionary<string, Value>> section in sections)
                if (section.Key != "Dhcp" && section.Value.ContainsKey(name))
                    return section.Value;
            return null;
        }

        Value Setting(string name)
        {
            lock (sections)
                return Group(name) == null ? new Value() : Group(name)[name];
        }

        Parameter[] Parameters(string[] names, List<FailureInformation> failures)
        {
            List<Parameter> data = new List<Parameter>();
            lock (sections)
                foreach (string name in names ?? new string[0])
                {
                    Dictionary<string, Value> group = Group(name);
                    if (group != null)
                        data.Add(new Parameter { name = name, value = group[name] });
                    else
                        failures.Add(new FailureInformation { name = name, error = (int)ReturnCode.RC_NOT_FOUND });
                }
            return data.ToArray();
        }

        void GetSettings(Client client, GetSettingsRequest request)
        {
            GetSettingsResponse response = (GetSettingsResponse)Answer(request);
            List<FailureInformation> failures = new List<FailureInformation>();
            response.data = Parameters(request.data, failures);
            if (failures.Count > 0)
                response.failureInfo = failures.ToArray();
            // Without one setting found there is no data element to carry: the answer says so in its status.
            if (response.data.Length == 0 && failures.Count > 0)
                response.statusCode = (int)ReturnCode.RC_NOT_FOUND;
            Send(client, response);
        }

        void Discover(Client client, DhcpDiscoveryRequest request)
        {
            DhcpDiscoveryResponse response = (DhcpDiscoveryResponse)Answer(request);
            List<Parameter> data = new List<Parameter>();
            lock (sections)
                foreach (KeyValuePair<string, Value> found in Section("Dhcp"))
                    data.Add(new Parameter { name = found.Key, value = found.Value });
            response.data = data.ToArray();
            Send(client, response);
        }

        void SetSettings(Client client, SetSettingsRequest request)
        {
            List<string> changed = new List<string>();
            List<FailureInformation> failures = new List<FailureInformation>();
            lock (sections)
            {
                foreach (Parameter parameter in request.data ?? new Parameter[0])
                {
                    Value value = Typed(parameter.value);
                    Dictionary<string, Value> group = Group(parameter.name);
                    if (value == null || group == null)
                        failures.Add(new FailureInformation { name = parameter.name, error = (int)ReturnCode.RC_NOT_FOUND });
                    else if (group[parameter.name] != value)
                    {
                        group[parameter.name] = value;
                        foreach (KeyValuePair<string, Dictionary<string, Value>> section in sections)
                            if (section.Value == group && !changed.Contains(section.Key))
                                changed.Add(section.Key);
                        if (parameter.name == "MediaMaxBitRateVideo")
                            UpdateBitRate(value.intValue);
                    }
                }
            }
            SetSettingsResponse response = (SetSettingsResponse)Answer(request);
            if (failures.Count > 0)
                response.failureInfo = failures.ToArray();
            Send(client, response);
            foreach (string type in changed)
                SendToAll(new ConfigurationUpdatedEvent { type = type });
        }

        // A new video bit rate reaches the calls' transmit streams.
        void UpdateBitRate(int bitRate)
        {
            lock (sessions)
                foreach (Session session in sessions)
                    ToMedia(new UpdateMediaSessionRequest
                    {
                        connectionId = session.connectionId,
                        sessionId = session.sessionId,
                        txMediaInfo = new MediaInformation[] { new MediaInformation { mediaType = MediaType.TYPE.VIDEO, mediaMaxBitRate = bitRate } }
                    }, null);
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

        // To every registered client; with toMedia false, not to the media client, whose messages hold no
        // class for the call's and video events that the UIs take (the video component can't parse them).
        void SendToAll(BaseMessage msg, bool toMedia = true)
        {
            List<Client> registered;
            lock (clients)
                registered = clients.FindAll(c => c.clientId != -1 && (toMedia || c != mediaClient));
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
