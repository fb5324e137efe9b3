/*
 * Connects UI clients on a socket listener to the rest of the program. Each incoming XML string
 * becomes a message object, chosen by its root element name. A request is recorded together with
 * the connection it arrived on. The message is then raised on one of five events, picked by which
 * type table holds its exact type. Outgoing requests, responses and events are written as UTF-8
 * XML and handed to the listener with a client id; SendEvent passes 0 to reach every client.
 * Recorded requests let SendResponse answer on the right connection; they are dropped after two
 * minutes or when their connection closes.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Collections.Generic;

using VELNOLIA.Core;
using VELNOLIA.XML;

namespace VELNOLIA.UI
{
    /// <summary>
    /// The UI Event Manager listens for UI client connections (AsynchronousSocketListener), turns each
    /// message a client sends into its VELNOLIA.XML object and raises it as an Action, Configuration,
    /// Status, Logger or Event message. It sends requests, responses and events to the clients.
    /// </summary>
    public class UIEventManager : AVCLogger
    {
        /// <summary>
        /// Handlers receive the connection the message came on and an XMLEventArgs built from the
        /// message, a null second argument and the event's TYPE.
        /// </summary>
        public delegate void XMLMessageManager(ClientConnection sender, XMLEventArgs e);
        public delegate void ConnectionEvent(ClientConnection client);
        public delegate void ListenerEvent(IPEndPoint socketAddr);

        /// <summary>
        /// The five message events are raised only from OnMsgReceivedEvent, one event per message;
        /// with no subscriber the message is dropped without a log entry.
        /// </summary>
        public event XMLMessageManager ActionMessage;
        public event XMLMessageManager ConfigurationMessage;
        public event XMLMessageManager StatusMessage;
        public event XMLMessageManager LoggerMessage;
        public event XMLMessageManager EventMessage;
        public event ConnectionEvent OnClientConnectionCreated;
        /// <summary>
        /// Raised after the closed client's pending requests have been dropped from
        /// receivedRequests, so handlers see the list already cleaned.
        /// </summary>
        public event ConnectionEvent OnClientConnectionClosed;
        public event ListenerEvent OnListernerConnectionCreated;
        public event ListenerEvent OnListernerConnectionsClosed;

        /// <summary>
        /// Created once in the constructor and owns every client socket; all sending and connection
        /// queries go through it.
        /// </summary>
        private AsynchronousSocketListener m_Listener;
        /// <summary>
        /// Static so the static GetObjectFromXML can use it; it maps a root element name to a new,
        /// empty message object.
        /// </summary>
        private static XMLMessageFactory messageFactory = new XMLMessageFactory();
        /// <summary>
        /// Last request id handed out; changed only under the lock in GetNextRequestId, so the
        /// first generated id is 1.
        /// </summary>
        private int nextRequestId;
        // requests received from the clients, kept to answer the client that sent each
        private List<ReceivedMessage> receivedRequests = new List<ReceivedMessage>();

        /// <summary>
        /// Routing uses Array.IndexOf with exact Type equality, so a subclass of a listed type does
        /// not match. The tables are checked in order action, configuration, status, logger; a type
        /// listed in two tables would go to the first. A response type listed here is routed like a
        /// request.
        /// </summary>
        static Type[] m_ActionMsgs =
        {
            typeof(RegisterUIApplicationRequest),
            typeof(UIControlRequest),
            typeof(InitializeVideoRequest),
            typeof(ConnectSignalingEntityRequest),
            typeof(PerformVideoFastUpdateRequest),
            typeof(SendVideoFastUpdateRequest),
            typeof(ShutdownRequest),
            typeof(CreateMediaSessionRequest),
            typeof(SetMediaCapabilitiesResponse),
            typeof(StartMediaSessionRequest),
            typeof(StopMediaSessionRequest),
            typeof(TerminateMediaSessionRequest),
            typeof(SessionMediaActionRequest),
            typeof(RunUnitTestRequest),
            typeof(GetDrataviaProfileMaskRequest),
            typeof(SetDrataviaProfileMaskRequest),
            typeof(PerformVideoLibraryActionRequest),
            typeof(ModifyBitrateRequest),
            typeof(ModifyFrameRateRequest),
            typeof(CreateSessionRequest),
            typeof(EndSessionRequest)
        };

        /// <summary>
        /// Exact types raised on ConfigurationMessage with TYPE.CONFIGURATION.
        /// </summary>
        static Type[] m_ConfigMsgs =
        {
            typeof(SetVideoWindowRequest),
            typeof(GetVideoClientOptionsRequest),
            typeof(SetVideoClientOptionsRequest),
            typeof(SetSelectedCameraRequest),
            typeof(GetVideoCameraInfoRequest),
            typeof(GetMediaCapabilitiesRequest),
            typeof(SetMediaCapabilitiesRequest),
            typeof(SetSettingsRequest),
            typeof(GetSettingsRequest),
            typeof(GetNativeWindowSizeRequest),
            typeof(GetAspectRatioRequest),
            typeof(ResetVideoLogFileRequest),
            typeof(GetLoggingDetailsRequest),
            typeof(SetLoggingDetailsRequest),
            typeof(RegisterVideoFinalStatisticsRequest),
            typeof(UnRegisterVideoFinalStatisticsRequest)
        };

        /// <summary>
        /// Exact types raised on StatusMessage with TYPE.STATUS.
        /// </summary>
        static Type[] m_StatusMsgs =
        {
            typeof(GetVideoStatisticsRequest),
            typeof(GetAVCStatusRequest)
        };

        /// <summary>
        /// Exact types raised on LoggerMessage with TYPE.LOGGER, including one response type.
        /// </summary>
        static Type[] m_LoggerMsgs =
        {
            typeof(RegisterLoggerRequest),
            typeof(SetLoggerComponentSettingsResponse)
        };

        /// <summary>
        /// Only builds the listener and subscribes to it; nothing is received until StartListening
        /// calls Run.
        /// </summary>
        public UIEventManager(IPEndPoint listener)
            : base(etAVCLogCat.UI)
        {
            m_Listener = new AsynchronousSocketListener(listener);
            // The handlers are attached before Run can be called, so no message or connection
            // event from the listener is missed.
            m_Listener.MsgReceivedEvent += new AsynchronousSocketListener.MsgReceivedEventManager(OnMsgReceivedEvent);
            m_Listener.ClientConnectionCreatedEvent += new AsynchronousSocketListener.ConnectionEventManager(m_Listener_ClientConnectionCreatedEvent);
            m_Listener.ClientConnectionClosedEvent += new AsynchronousSocketListener.ConnectionEventManager(m_Listener_ClientConnectionClosedEvent);
            m_Listener.ListenerConnectionCreatedEvent += new AsynchronousSocketListener.SocketListenerEventManager(m_Listener_ListenerConnectionCreatedEvent);
            m_Listener.ListenerConnectionClosedEvent += new AsynchronousSocketListener.SocketListenerEventManager(m_Listener_ListenerConnectionClosedEvent);
        }

        #region Public Interface
        public void StartListening()
        {
            m_Listener.Run();
        }

        public void Shutdown()
        {
            // Clients are disconnected before the listening socket is stopped.
            m_Listener.DisconnectAllClients();
            m_Listener.StopListening();
        }

        public List<IPEndPoint> GetClientList()
        {
            return m_Listener.ClientList();
        }

        public ConnectedClients GetClientConnections()
        {
            return m_Listener.ConenctedClients();
        }

        public int GetPrimaryClientId()
        {
            // Queries the listener's connected clients on every call; the result is not cached.
            return m_Listener.ConenctedClients().PrimaryClientId;
        }

        /// <summary>
        /// Sends a request to the client of request.clientId, or to every client when it is not set.
        /// </summary>
        public void SendRequest(BaseRequest request)
        {
            // A requestId below 1 counts as unset and takes the next counter value: the first two
            // unset requests get 1 and 2. A caller-set positive id is kept as is.
            if (request.requestId < 1)
            {
                request.requestId = GetNextRequestId();
            }
            SendXML(request.clientId, request);
        }

        /// <summary>
        /// Answers a request on the connection it came from.
        /// </summary>
        public void SendResponse(BaseResponse response, BaseRequest request)
        {
            // The response carries the request's ids so the client can match it to what it sent.
            response.clientId = request.clientId;
            response.requestId = request.requestId;

            // The recorded connection is preferred over request.clientId. A client that named its
            // own clientId keeps that id on the request, which need not equal the id of the
            // connection it used.
            int nClientId = request.clientId;
            lock (receivedRequests)
            {
                // The match is by reference, so only the very object raised to the handlers is
                // found. A copy, or a request built locally, falls back to request.clientId. The
                // entry is removed, so a second response to the same request also falls back.
                ReceivedMessage received = receivedRequests.Find(r => r.recvMessage == (object)request);
                if (received != null)
                {
                    nClientId = ((ClientConnection)received.recvFrom).ClientID;
                    receivedRequests.Remove(received);
                }
            }
            SendXML(nClientId, response);
        }

        /// <summary>
        /// Sends an event to every client.
        /// </summary>
        public void SendEvent(BaseMessage message)
        {
            // Client id 0 is passed to the listener to reach every client.
            SendXML(0, message);
        }
        #endregion

        #region Private Methods
        private void m_Listener_ClientConnectionCreatedEvent(ClientConnection client, EventArgs args)
        {
            if (OnClientConnectionCreated != null)
            {
                OnClientConnectionCreated(client);
            }
        }

        private void m_Listener_ClientConnectionClosedEvent(ClientConnection client, EventArgs args)
        {
            // Pending requests from the closed connection are removed, so a later SendResponse
            // falls back to request.clientId instead of a dead connection. A null client removes
            // nothing.
            lock (receivedRequests)
            {
                receivedRequests.RemoveAll(r => client != null && client.Equals(r.recvFrom));
            }
            if (OnClientConnectionClosed != null)
            {
                OnClientConnectionClosed(client);
            }
        }

        private void m_Listener_ListenerConnectionCreatedEvent(IPEndPoint socketAddr)
        {
            if (OnListernerConnectionCreated != null)
            {
                OnListernerConnectionCreated(socketAddr);
            }
        }

        private void m_Listener_ListenerConnectionClosedEvent(IPEndPoint socketAddr)
        {
            if (OnListernerConnectionsClosed != null)
            {
                OnListernerConnectionsClosed(socketAddr);
            }
        }

        private void OnMsgReceivedEvent(ClientConnection sender, AsynchronousSocketListener.MsgReceivedEventArgs e)
        {
            // The raw text is logged before parsing, so malformed input still appears in the debug
            // log.
            LogDebugH("Received: {0}", e.msg);

            try
            {
                BaseMessage message = GetObjectFromXML(e.msg);
                // An unknown root name or unreadable XML gives null from GetObjectFromXML. A null
                // sender is dropped too, because the recording below needs its ClientID.
                if (message == null || sender == null)
                {
                    return;
                }

                if (message is BaseRequest)
                {
                    // A client that does not name itself is the connection it sent on
                    BaseRequest request = (BaseRequest)message;
                    // A clientId below 1 means the client did not name itself, so the connection's
                    // own id is used.
                    if (request.clientId < 1)
                    {
                        request.clientId = sender.ClientID;
                    }

                    ReceivedMessage received = new ReceivedMessage();
                    received.requestId = request.requestId;
                    received.recvMessage = request;
                    received.recvFrom = sender;
                    received.recvTime = DateTime.Now;
                    lock (receivedRequests)
                    {
                        // Entries at least two minutes old are pruned only when a new request
                        // arrives. Example: a request at 0 s is still found at 200 s if nothing
                        // else came in, but a request arriving at 150 s removes it. Every request
                        // is recorded here, including one that is later rejected as unexpected; it
                        // stays until pruned or until its connection closes.
                        receivedRequests.RemoveAll(r => (DateTime.Now - r.recvTime).TotalMinutes >= 2);
                        receivedRequests.Add(received);
                    }
                }

                // The exact runtime type is what the tables are searched for.
                Type msgType = message.GetType();
                XMLMessageManager handler;
                XMLEventArgs.TYPE eType;
                if (Array.IndexOf(m_ActionMsgs, msgType) >= 0)
                {
                    handler = ActionMessage; eType = XMLEventArgs.TYPE.ACTION;
                }
                else if (Array.IndexOf(m_ConfigMsgs, msgType) >= 0)
                {
                    handler = ConfigurationMessage; eType = XMLEventArgs.TYPE.CONFIGURATION;
                }
                else if (Array.IndexOf(m_StatusMsgs, msgType) >= 0)
                {
                    handler = StatusMessage; eType = XMLEventArgs.TYPE.STATUS;
                }
                else if (Array.IndexOf(m_LoggerMsgs, msgType) >= 0)
                {
                    handler = LoggerMessage; eType = XMLEventArgs.TYPE.LOGGER;
                }
                else if (!(message is BaseRequest) && !(message is BaseResponse))
                {
                    handler = EventMessage; eType = XMLEventArgs.TYPE.EVENT;
                }
                else
                {
                    // A request or response found in no table is logged and not raised.
                    LogWarn("Unexpected Message Received: " + msgType.Name);
                    return;
                }

                if (handler != null)
                {
                    // The handler runs inside this try, so an exception it throws is logged below
                    // and not passed back to the listener.
                    handler(sender, new XMLEventArgs(message, null, eType));
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /// <summary>
        /// The root element names the message class; its fields are read by the class itself.
        /// (The client side, MelveTro.EventManager, reads the AVC's messages with it too.)
        /// </summary>
        internal static BaseMessage GetObjectFromXML(string xmlStr)
        {
            try
            {
                // The root name is found by skipping each '<' that is followed by '?', then taking
                // the text up to the first space after the root '<'. Example: "<?xml
                // version=...?>\n<ShutdownRequest xmlns=...>" skips the declaration and yields
                // "ShutdownRequest".
                int index = xmlStr.IndexOf("<");
                if (index == -1) return null;
                while (index + 1 < xmlStr.Length && xmlStr[index + 1] == '?')
                {
                    index = xmlStr.IndexOf('<', index + 1);
                    if (index == -1) return null;
                }
                int endIndex = xmlStr.IndexOf(" ", index);
                // With no space after the root '<' there is no name end, and null is returned.
                if (endIndex == -1) return null;

                // The factory returns null for a name it does not know; the message is then not
                // deserialized and null is returned.
                BaseMessage newMessageObj = messageFactory.CreateMessage(xmlStr.Substring(index + 1, endIndex - index - 1));
                if (newMessageObj != null)
                {
                    // The whole string is handed over, and the message reads its own fields from
                    // it.
                    newMessageObj.Deserialize(xmlStr);
                }
                return newMessageObj;
            }
            catch (Exception ex)
            {
                // The method is static, so it logs through the static logger instance; any
                // exception makes the result null.
                LoggerInstance.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// The message as UTF-8 XML (the client side, MelveTro.EventManager, writes its requests with it too).
        /// </summary>
        internal static byte[] GetXML(BaseMessage message)
        {
            MemoryStream tmpStream = new MemoryStream();
            // A UTF8Encoding built with no arguments writes no byte order mark, so the bytes begin
            // directly with the XML.
            XmlTextWriter textWriter = new XmlTextWriter(tmpStream, new UTF8Encoding());
            textWriter.Formatting = Formatting.Indented;
            message.Serialize(textWriter);
            // Flush moves the writer's buffered text into the stream; without it ToArray could
            // miss the end of the message.
            textWriter.Flush();
            return tmpStream.ToArray();
        }

        private void SendXML(int nClientId, BaseMessage message)
        {
            try
            {
                byte[] bytes = GetXML(message);
                // The bytes are decoded again only for the debug log.
                LogDebugH("Sending to {0}: {1}", nClientId, Encoding.UTF8.GetString(bytes));

                // Failures are logged and not rethrown, so SendRequest, SendResponse and SendEvent
                // never report a send error to their callers.
                m_Listener.Send(nClientId, bytes);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        private int GetNextRequestId()
        {
            // The lock makes the increment atomic when requests are sent from several threads.
            lock (this)
            {
                return ++nextRequestId;
            }
        }
        #endregion
    }
}
