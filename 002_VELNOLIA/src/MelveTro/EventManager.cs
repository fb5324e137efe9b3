using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

using VELNOLIA.Core;
using VELNOLIA.Spark;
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
        private XMLMessageFactory messageFactory = new XMLMessageFactory();
        private int nextRequestId;
        // the id the AVC gave this client's connection (RegisterUIApplicationResponse)
        private int myClientId = -1;

        static Type[] m_ActionMsgs =
        {
            typeof(RegisterUIApplicationResponse),
            typeof(UIControlResponse),
            typeof(InitializeVideoResponse),
            typeof(ConnectSignalingEntityResponse),
            typeof(PerformVideoFastUpdateResponse),
            typeof(SendVideoFastUpdateResponse),
            typeof(ShutdownResponse),
            typeof(SessionMediaActionResponse),
            typeof(RunUnitTestResponse),
            typeof(GetDrataviaProfileMaskResponse),
            typeof(SetDrataviaProfileMaskResponse),
            typeof(PerformVideoLibraryActionResponse),
            typeof(ModifyBitrateResponse),
            typeof(ModifyFrameRateResponse)
        };

        static Type[] m_ConfigMsgs =
        {
            typeof(SetVideoWindowResponse),
            typeof(GetVideoClientOptionsResponse),
            typeof(SetVideoClientOptionsRequest),
            typeof(SetVideoClientOptionsResponse),
            typeof(SetSelectedCameraResponse),
            typeof(GetVideoCameraInfoResponse),
            typeof(GetMediaCapabilitiesResponse),
            typeof(SetMediaCapabilitiesResponse),
            typeof(SetSettingsResponse),
            typeof(GetSettingsResponse),
            typeof(ConfigurationUpdatedEvent),
            typeof(GetNativeWindowSizeResponse),
            typeof(GetAspectRatioResponse),
            typeof(ResetVideoLogFileResponse),
            typeof(GetLoggingDetailsResponse),
            typeof(SetLoggingDetailsResponse)
        };

        static Type[] m_StatusMsgs =
        {
            typeof(GetVideoStatisticsResponse),
            typeof(GetAVCStatusResponse)
        };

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
            if (request.requestId < 1)
            {
                lock (this)
                {
                    request.requestId = ++nextRequestId;
                }
            }

            try
            {
                UTF8Encoding encoding = new UTF8Encoding();
                MemoryStream tmpStream = new MemoryStream();
                XmlTextWriter textWriter = new XmlTextWriter(tmpStream, encoding);
                textWriter.Formatting = Formatting.Indented;
                request.Serialize(textWriter);
                textWriter.Flush();

                byte[] bytes = tmpStream.ToArray();
                LogDebugH("Sending: {0}", encoding.GetString(bytes));
                textWriter.Close();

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
                // The root element names the message class; its fields are read by the class itself
                int index = e.msg.IndexOf('<');
                while (index != -1 && index + 1 < e.msg.Length && e.msg[index + 1] == '?')
                {
                    index = e.msg.IndexOf('<', index + 1);
                }
                int endIndex = (index == -1) ? -1 : e.msg.IndexOf(' ', index);
                if (endIndex == -1)
                {
                    return;
                }
                BaseMessage message = messageFactory.CreateMessage(e.msg.Substring(index + 1, endIndex - index - 1));
                message.Deserialize(e.msg);

                if (message is RegisterUIApplicationResponse && ((RegisterUIApplicationResponse)message).statusCode == 0)
                {
                    myClientId = ((RegisterUIApplicationResponse)message).clientId;
                }

                // A GenericErrorResponse answers whatever request failed: it is raised among the events
                Type msgType = message.GetType();
                XMLMessageManager handler = EventMessage;
                XMLEventArgs.TYPE eType = XMLEventArgs.TYPE.EVENT;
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

                if (handler != null)
                {
                    handler(this, new XMLEventArgs(message, null, eType));
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
        #endregion
    }
}
