/*
 * Connects to a server endpoint through a CommunicationsManager, registers the client, and
 * exchanges XML messages with it. Connect parses the address, opens the connection, then sends a
 * RegisterApplicationRequest. The clientId arrives later, when OnMsgReceivedEvent sees a
 * successful RegisterApplicationResponse. Each incoming XML string is turned into a message object
 * by GetObjectFromXML, logged, and raised through ReceivedEvent. SendXML stamps outgoing requests
 * with clientId and a fresh request id, serializes them and passes the bytes to the
 * CommunicationsManager. Close and the connection-closed handler both reset the connected flag and
 * clientId, but only the handler raises SocketClosedEvent.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using System.IO;

namespace SparkManager
{
	public class APIManager : APILogger
	{		 

		#region DataMembers		
        /// <summary>
        /// Carries the parsed message object produced by GetObjectFromXML, not the raw XML text.
        /// </summary>
        public class ReceivedEventArgs : System.EventArgs
        {
            public readonly object msg;
            public ReceivedEventArgs(object parsedMsg)
            {
                msg = parsedMsg;
            }
        }

        public delegate void ReceivedEventManager(object sender, APIManager.ReceivedEventArgs args);
        public event SparkManager.APIManager.ReceivedEventManager ReceivedEvent;

        public delegate void ClosedEventManager(object sender);
        public event SparkManager.APIManager.ClosedEventManager SocketClosedEvent;

        CommunicationsManager commManager = new CommunicationsManager();

        /// <summary>
        /// Request id counter, only changed under a lock in GetNextRequestId; the first id handed
        /// out is 1 and ids are never reset.
        /// </summary>
        private int nNextRequestId = 0;
 
        XMLMessageFactory messageFactory = new XMLMessageFactory();

        /// <summary>
        /// -1 means not registered. It is set from the first successful RegisterApplicationResponse
        /// and reset to -1 by Close and by a closed connection.
        /// </summary>
        public int clientId = -1;

        /// <summary>
        /// Set just before registration is sent and cleared when registration fails, on Close, or
        /// when the connection reports it closed.
        /// </summary>
        public bool m_bConnected = false;

        ScriptParser script = new ScriptParser();
		#endregion //DataMembers

		#region Constructors
        /// <summary>
        /// The logging base class is given the GENERAL category; message traffic is logged under
        /// MESSAGE instead.
        /// </summary>
        public APIManager()
            : base(etSparkManagerLogCat.GENERAL)
        {
            // Both handlers are attached here, so received messages and close notifications are
            // handled from construction on.
            commManager.MsgReceivedEvent += new CommunicationsManager.MsgReceivedEventManager(OnMsgReceivedEvent);
            commManager.ConnectionClosedEvent += new CommunicationsManager.ConnectionClosedEventManager(OnConnectionClosedEvent);
        }
		#endregion //Constructors

		#region Methods

        /// <summary>
        /// Returns true once the registration request has been sent, not when the server has
        /// accepted it. A bad address string or a failed connect throws, and the exception is
        /// caught and reported as false.
        /// </summary>
        public bool Connect(int nPortNum, string sIPAddress, RegisterApplicationRequest registerRequest)
		{
			try
			{
				IPAddress ipAddress = IPAddress.Parse(sIPAddress);
                commManager.Connect(new IPEndPoint(ipAddress, nPortNum));

                System.Threading.Thread.Sleep(200);

                m_bConnected = true;    // the answer to the registration can come before RegisterApplication returns
                if (!RegisterApplication(registerRequest))
                {
                    m_bConnected = false;
                    return false;
                }
			}
			catch(Exception)
			{
				return false;
			}
		    return true;
		}

        /// <summary>
        /// The flag is cleared before closing, so if closing raises ConnectionClosedEvent the
        /// handler finds m_bConnected false and raises no SocketClosedEvent.
        /// </summary>
        public void Close()
        {
            m_bConnected = false;
            clientId = -1;
            if (commManager.IsConnected)
            {
                LogDebug("Closing Communication Manager");               
                commManager.Close();
            }
        }

        bool RegisterApplication(RegisterApplicationRequest registerRequest)
        {
            // A null request fails the connect without sending anything.
            if (registerRequest == null)
                return false;

            try
            {
                LogDebug("Registering client application");
                // A positive id is set here so SendXML keeps it instead of drawing another one.
                registerRequest.requestId = GetNextRequestId();
                // SendXML logs its own errors rather than throwing, so reaching the return below
                // means only that sending was attempted.
                SendXML(registerRequest);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Receive and parse response.
        /// </summary>
        public void OnMsgReceivedEvent(object sender, CommunicationsManager.MsgReceivedEventArgs e)
        {
            try
            {
                // Unparsable or unknown messages come back as null and are dropped without logging
                // or raising an event.
                object msg = GetObjectFromXML(e.msg);
                if (msg != null)
                {
                    if (msg is RegisterApplicationResponse)
                    {
                        // Once a clientId is held, any later registration response returns here
                        // and is neither logged nor forwarded. A failed registration response
                        // still reaches subscribers.
                        if (clientId != -1)
                            return;
                        RegisterApplicationResponse response = (RegisterApplicationResponse)msg;
                        if (response.statusCode == (int)ReturnCode.RC_SUCCESS)
                        {
                            clientId = response.clientId;
                            LogDebug("API Connection has been established, clientId[{0}]{1}", clientId, Environment.NewLine);
                        }
                    }

                    // These message types are logged by the object's text only, not by the raw XML
                    // received.
                    if (msg is GetSettingsResponse || msg is GetSearchDirectoryResponse || msg is GetSearchDirectoryListResponse || msg is SetInstantMessagePasswordRequest)
                    {
                        LogNotice(etSparkManagerLogCat.MESSAGE, "RECEIVED: {0}{1}{2}***content not displayed for security purposes***{3}", Environment.NewLine, msg, Environment.NewLine, Environment.NewLine);
                    }
                    else
                    {
                        LogNotice(etSparkManagerLogCat.MESSAGE, "RECEIVED: {0}{1}{2}", Environment.NewLine, e.msg, Environment.NewLine);
                    }
                    ReceivedEventArgs args = new ReceivedEventArgs(msg);
                    OnReceivedMessage(args);
                }
            }
            catch (Exception odEx)
            {
                // Exceptions from parsing, logging or ReceivedEvent subscribers are logged here
                // and not rethrown.
                LogError("OnMsgReceivedEvent: ERROR: {0}", odEx.Message);
            }
        }

        private void OnConnectionClosedEvent(object sender, EventArgs args)
        {
            LogDebug("OnConnectionClosedEvent");
            // Raises SocketClosedEvent only when the connection was considered open, so a repeat
            // close, or a close after Close(), raises nothing.
            if (m_bConnected == true)
            {
                m_bConnected = false;
                clientId = -1;
                OnSocketClosedEvent();
            }
        }

        public bool IsConnected()
        {
            return m_bConnected;
        }

        /// <summary>
        /// Peek into xml document and create corresponding class instance used to deserialize xml into 
        /// </summary>
        /// <param name="xmlStr"></param>
        public object GetObjectFromXML(string xmlStr)
        {
            // Reads the element name from the first tag that does not begin with "<?", then asks
            // the factory for the matching class. For example, "<?xml
            // version=\"1.0\"?><LoginResponse status=\"0\">" skips to the second '<', finds the
            // name ending at the space, takes "<LoginResponse" and strips '<' to get
            // "LoginResponse". Any exception is logged and null is returned.
            try
            {
                int iOpenTagPos = xmlStr.IndexOf('<');
                if (iOpenTagPos == -1)
                {
                    return null;
                }

                // Skips every tag that begins with "<?", such as an XML declaration.
                while (xmlStr[iOpenTagPos + 1] == '?')
                {
                    iOpenTagPos = xmlStr.IndexOf('<', iOpenTagPos + 1);
                }

                int iSpaceEndingTagPos = xmlStr.IndexOf(" ", iOpenTagPos);
                int iCarrotEndingTagPos = xmlStr.IndexOf(">", iOpenTagPos);

                int iTypeNameLength;
                
                // The name ends at '>' when there is no space, or when the first space lies after
                // the first '>'. For example, "<Ping>" gives length 5, so the substring is "<Ping"
                // and the name is "Ping".
                if (iSpaceEndingTagPos == -1 || iSpaceEndingTagPos > iCarrotEndingTagPos)                {
                    iCarrotEndingTagPos = xmlStr.IndexOf(">", iOpenTagPos);
                    if (iCarrotEndingTagPos == -1)
                    {
                        return null;
                    }
                    iTypeNameLength = iCarrotEndingTagPos - iOpenTagPos;                    
                }
                else
                {
                    iTypeNameLength = iSpaceEndingTagPos - iOpenTagPos;
                }

                string messageType = xmlStr.Substring(iOpenTagPos, iTypeNameLength);
                messageType = messageType.Replace("<", "");

                // An element name the factory does not know yields null, so null is returned
                // without logging.
                BaseMessage retMsg = messageFactory.CreateMessage(messageType);
                if (retMsg != null)
                {
                    // The whole string, declaration included, is handed to the message's own
                    // Deserialize.
                    retMsg.Deserialize(xmlStr);
                    return retMsg;
                }
            }
            catch (Exception exception)
            {
                LogError("GetObjectFromXML: ERROR: {0}", exception.Message);
            }

            return null;
        }

        /// <summary>
        /// Builds the outgoing bytes in memory, then logs and sends them. Errors are logged, not
        /// thrown. A null message serializes nothing, so an empty byte array is logged and passed
        /// to SendMessage.
        /// </summary>
        public void SendXML(BaseMessage xmlMsg)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, encoding);

            try
            {
                if (xmlMsg is BaseRequest)
                {
                    var request = (BaseRequest)xmlMsg;
                    // Only ids below 1 are filled in. Before registration completes, clientId is
                    // still -1 and that value is copied.
                    if (request.clientId < 1)
                        request.clientId = clientId;
                    if (request.requestId < 1)
                        request.requestId = GetNextRequestId();
                }
                
                if (xmlMsg != null)
                {
                    writer.Formatting = Formatting.Indented;

                    BaseMessage msg = xmlMsg;
                    msg.Serialize(writer);
                    writer.Flush();
                }

                //Since auto point to point callbacks need preserved unicode character in CDATA tags, 
                //handle that here
                if (xmlMsg is SendIMMessageRequest)
                {
                    var msg = (SendIMMessageRequest)xmlMsg;
                
                    // The serializer escapes the message text. When the text holds a CDATA opener,
                    // the escaped content between the first <message> and </message> is swapped
                    // back for the raw text.
                    if (msg.message.IndexOf("<![CDATA[") != -1)
                    {
                        string xmlBody = encoding.GetString(stream.ToArray());
                        int iPos1 = xmlBody.IndexOf("<message>");
                        int iPos2 = xmlBody.IndexOf("</message>");
                        // If either marker is missing, the method returns without logging or
                        // sending anything.
                        if (iPos1 == -1 || iPos2 == -1)
                        {
                            return;
                        }

                        iPos1 += "<message>".Length;
                        string sOldMsg = xmlBody.Substring(iPos1, iPos2 - iPos1);
                        xmlBody = xmlBody.Replace(sOldMsg, msg.message);

                        byte[] temp = encoding.GetBytes(xmlBody);
                        // SetLength to the new byte count comes before Capacity, because Capacity
                        // cannot be set below the current Length. Trimming the length also drops
                        // leftover bytes from a longer first serialization.
                        stream.Position = 0;
                        stream.SetLength(temp.Length);
                        stream.Capacity = temp.Length;
                        stream.Write(temp, 0, temp.Length);
                    }
                }

                string logMsg = encoding.GetString(stream.ToArray()).Trim();
                
                // These request types are logged by the object's text only, not by their
                // serialized XML.
                if (xmlMsg is LoginRequest || xmlMsg is PelriNexPortalLoginRequest || xmlMsg is SetSettingsRequest || xmlMsg is ChangeSearchDirectoryRequest)
                {
                    LogNotice(etSparkManagerLogCat.MESSAGE, "SENT: {0}{1}{2}***content not displayed for security purposes***{3}", Environment.NewLine, xmlMsg, Environment.NewLine, Environment.NewLine);
                }
                else
                {
                    LogNotice(etSparkManagerLogCat.MESSAGE, "SENT: {0}{1}{2}", Environment.NewLine, logMsg, Environment.NewLine);
                }

                // Closing the writer also closes the MemoryStream, but ToArray still returns its
                // bytes afterwards.
                writer.Close();

                commManager.SendMessage(stream.ToArray());
            }
            catch (Exception e)
            {
                LogError("SendXML: ERROR: {0}", e.Message);
            }
        }

        private int GetNextRequestId()
        {
            // The lock keeps increment and read together, so concurrent senders never receive the
            // same id.
            lock (this)
            {
                nNextRequestId++;
                return nNextRequestId;
            }
        }

        protected virtual void OnReceivedMessage(APIManager.ReceivedEventArgs e)
        {
            if (ReceivedEvent != null)
                ReceivedEvent(this, e);
        }
        
        protected virtual void OnSocketClosedEvent()
        {
            LogDebug("OnSocketClosedEvent");
            if (SocketClosedEvent != null)
                SocketClosedEvent(this);
        }
    }
    #endregion //Methods
}
