/*
 * Connects the UI to the AVC over a CommunicationsManager socket, sends requests as XML and sorts
 * each incoming XML message into one of five events. The constructor subscribes to the socket
 * manager's message, connect and close events, so every received message passes through
 * OnMsgReceivedEvent. That handler parses the message, records the client id from a successful
 * registration answer and routes the message by its exact type through the four type tables;
 * anything not listed goes to EventMessage. SendRequest numbers requests that carry no id from a
 * counter shared by all callers, and a closed connection clears the client id before
 * ConnectionClosedEvent is raised.
 */
using System;
using System.Net;
using System.Text;

using VELNOLIA.Core;
using VELNOLIA.Spark;
using VELNOLIA.UI;
using VELNOLIA.XML;

namespace MelveTro
{
    /// <summary>
    /// The client side of the AVC's UIEventManager: holds the socket to the AVC (CommunicationsManager),
    /// sends the UI's requests and raises each message the AVC sends as an Action, Configuration, Status,
    /// Logger or Event message.
    /// </summary>
    public class EventManager : AVCLogger
    {
        public delegate void XMLMessageManager(object sender, XMLEventArgs e);

        public event XMLMessageManager ActionMessage;
        public event XMLMessageManager ConfigurationMessage;
        public event XMLMessageManager StatusMessage;
        public event XMLMessageManager LoggerMessage;
        public event XMLMessageManager EventMessage;
        public event CommunicationsManager.ConnectionEventManager ConnectionCreatedEvent;
        public event CommunicationsManager.ConnectionEventManager ConnectionClosedEvent;

        private CommunicationsManager m_commMgr = new CommunicationsManager(false);
        /// <summary>
        /// Last request id handed out; it starts at 0, so the first id assigned is 1, and it is
        /// only read or changed under lock(this) in SendRequest.
        /// </summary>
        private int nextRequestId;
        // the id the AVC gave this client's connection (RegisterUIApplicationResponse)
        private int myClientId = -1;

        // the AVC's messages that each of VideoManager's handlers reads; the rest are events
        static Type[] m_ActionMsgs =
        {
            typeof(RegisterUIApplicationResponse),
            typeof(ConnectSignalingEntityResponse),
            typeof(UIControlResponse),
            typeof(GetDrataviaProfileMaskResponse),
            typeof(PerformVideoFastUpdateResponse),
            typeof(PerformVideoLibraryActionResponse),
            typeof(ShutdownResponse)
        };

        /// <summary>
        /// Holds request types as well as responses, so a SetVideoClientOptionsRequest that arrives
        /// from the AVC is raised as a configuration message rather than an event.
        /// </summary>
        static Type[] m_ConfigMsgs =
        {
            typeof(GetVideoClientOptionsResponse),
            typeof(SetVideoClientOptionsRequest),
            typeof(SetVideoClientOptionsResponse),
            typeof(GetVideoCameraInfoResponse),
            typeof(GetMediaCapabilitiesResponse),
            typeof(ConfigurationUpdatedEvent),
            typeof(GetSettingsResponse),
            typeof(GetLoggingDetailsResponse),
            typeof(SetLoggingDetailsResponse),
            typeof(GetNativeWindowSizeResponse),
            typeof(SetSelectedCameraResponse)
        };

        static Type[] m_StatusMsgs =
        {
            typeof(GetVideoStatisticsResponse),
            typeof(GetAVCStatusResponse)
        };

        /// <summary>
        /// SetLoggerComponentSettingsRequest arriving from the AVC is likewise raised as a logger
        /// message.
        /// </summary>
        static Type[] m_LoggerMsgs =
        {
            typeof(RegisterLoggerResponse),
            typeof(SetLoggerComponentSettingsRequest)
        };

        public EventManager()
            : base(etAVCLogCat.UI)
        {
            m_commMgr.MsgReceivedEvent += new CommunicationsManager.MsgReceivedEventManager(OnMsgReceivedEvent);
            m_commMgr.ConnectionCreatedEvent += new CommunicationsManager.ConnectionEventManager(m_commMgr_ConnectionCreatedEvent);
            m_commMgr.ConnectionClosedEvent += new CommunicationsManager.ConnectionEventManager(m_commMgr_ConnectionClosedEvent);
        }

        #region Public Interface
        public bool Connect(IPEndPoint server)
        {
            return m_commMgr.ConnectToServer(server);
        }

        public void Disconnect()
        {
            m_commMgr.DisconnectServer();
        }

        public int GetClientId()
        {
            return myClientId;
        }

        public void SendRequest(BaseRequest request)
        {
            // A request with an id of 0 or less gets the next counter value, e.g. with
            // nextRequestId at 4 the request gets 5; an id of 1 or more is sent as the caller set
            // it.
            if (request.requestId < 1)
            {
                lock (this)
                {
                    request.requestId = ++nextRequestId;
                }
            }

            // Serialization and send errors are logged, not thrown to the caller.
            try
            {
                byte[] bytes = UIEventManager.GetXML(request);
                LogDebugH("Sending: {0}", Encoding.UTF8.GetString(bytes));
                m_commMgr.SendMessage(bytes);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
        #endregion

        #region Private Methods
        private void m_commMgr_ConnectionCreatedEvent()
        {
            if (ConnectionCreatedEvent != null)
            {
                ConnectionCreatedEvent();
            }
        }

        private void m_commMgr_ConnectionClosedEvent()
        {
            // Set before ConnectionClosedEvent is raised, so its handlers already see -1 from
            // GetClientId.
            myClientId = -1;
            if (ConnectionClosedEvent != null)
            {
                ConnectionClosedEvent();
            }
        }

        private void OnMsgReceivedEvent(object sender, CommunicationsManager.MsgReceivedEventArgs e)
        {
            LogDebugH("Received: {0}", e.msg);

            try
            {
                BaseMessage message = UIEventManager.GetObjectFromXML(e.msg);
                // A null parse result is dropped without raising any event.
                if (message == null)
                {
                    return;
                }
                // Only statusCode 0 takes the id; a failed registration leaves the earlier value,
                // which is -1 until one succeeds and again after a close.
                if (message is RegisterUIApplicationResponse && ((RegisterUIApplicationResponse)message).statusCode == 0)
                {
                    myClientId = ((RegisterUIApplicationResponse)message).clientId;
                }

                // A GenericErrorResponse answers whatever request failed: as every message not listed, it is an event
                Type msgType = message.GetType();
                // Matching is by exact runtime type, so a subclass of a listed type goes to
                // EventMessage; the first table holding the type decides the event.
                if (Array.IndexOf(m_ActionMsgs, msgType) >= 0)
                    Raise(ActionMessage, message, XMLEventArgs.TYPE.ACTION);
                else if (Array.IndexOf(m_ConfigMsgs, msgType) >= 0)
                    Raise(ConfigurationMessage, message, XMLEventArgs.TYPE.CONFIGURATION);
                else if (Array.IndexOf(m_StatusMsgs, msgType) >= 0)
                    Raise(StatusMessage, message, XMLEventArgs.TYPE.STATUS);
                else if (Array.IndexOf(m_LoggerMsgs, msgType) >= 0)
                    Raise(LoggerMessage, message, XMLEventArgs.TYPE.LOGGER);
                else
                    Raise(EventMessage, message, XMLEventArgs.TYPE.EVENT);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /// <summary>
        /// Takes the event's delegate as a parameter so one null check serves all five events;
        /// nothing is raised when no one subscribed.
        /// </summary>
        private void Raise(XMLMessageManager handler, BaseMessage message, XMLEventArgs.TYPE eType)
        {
            if (handler != null)
            {
                // The second XMLEventArgs argument is always null here.
                handler(this, new XMLEventArgs(message, null, eType));
            }
        }
        #endregion
    }
}
