/*
 * Holds instant-message records with field-wise equality and one XML element per field, two tables
 * mapping enum values to wire names, a factory that builds messages from a class name, a script
 * splitter, and a TCP client. In the client, Connect opens the socket and calls WaitForData. Its
 * OnDataReceived callback gathers UTF-8 text until a read ends in a zero character, raises
 * MsgReceivedEvent once per message and then re-arms. SendMessage frames outgoing bytes with that
 * same terminator. Zero-byte reads and receive errors go through OnConnectionClosedEvent, which
 * closes the shared m_Client and raises ConnectionClosedEvent.
 */
using System;

using Logger;
using System.Web;
using System.Xml;
using System.Collections;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace SparkManager
{
	/// <summary>
	/// Session record whose equality needs the XMLObject fields plus all four strings to match. Its
	/// hash comes from the base alone, which stays consistent with Equals.
	/// </summary>
	public class InstantMessageSession : XMLObject
	{
		public string				sessionId;
		public string				from;
		public string				to;
		public string				remoteUser;

		public static bool operator==(InstantMessageSession lhs, InstantMessageSession rhs)
		{
			if((Object)lhs == null && (Object)rhs == null)
				return true;

			if((Object)lhs == null || (Object)rhs == null)
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator!=(InstantMessageSession lhs, InstantMessageSession rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as InstantMessageSession == null)
				return false;

			if(!base.Equals(obj))
				return false;

			InstantMessageSession	IMS = (InstantMessageSession)obj;

			if(sessionId != IMS.sessionId)
				return false;
			if(from != IMS.from)
				return false;
			if(to != IMS.to)
				return false;
			if(remoteUser != IMS.remoteUser)
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode (); 
		}
	
		/// <summary>
		/// Writes one element per field in the order sessionId, from, to, remoteUser;
		/// DeserializeProperties looks each one up by the same name.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("sessionId", sessionId);
			xmlWriter.WriteElementString("from", from);
			xmlWriter.WriteElementString("to", to);
			xmlWriter.WriteElementString("remoteUser", remoteUser);
		}

		public override void DeserializeProperties(string sXML)
		{
			sessionId		= GetElement(sXML, "sessionId");
			from			= GetElement(sXML, "from");
			to				= GetElement(sXML, "to");
			remoteUser		= GetElement(sXML, "remoteUser");
		}
	}

	/// <summary>
	/// Pairs a numeric contact id, sent as decimal text and parsed back with GetElementAsInt, with
	/// an identity string.
	/// </summary>
	public class InstantMessageContactIdentity : XMLObject
	{
		public int						contactId;
		public string					identity;

		public static bool operator==(InstantMessageContactIdentity lhs, InstantMessageContactIdentity rhs)
		{
			if((Object)lhs == null && (Object)rhs == null)
				return true;

			if((Object)lhs == null || (Object)rhs == null)
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator!=(InstantMessageContactIdentity lhs, InstantMessageContactIdentity rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as InstantMessageContactIdentity == null)
				return false;

			if(!base.Equals(obj))
				return false;

			InstantMessageContactIdentity	IMS = (InstantMessageContactIdentity)obj;

			if(contactId != IMS.contactId)
				return false;
			if(identity != IMS.identity)
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode (); 
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("contactId", Convert.ToString(contactId));
			xmlWriter.WriteElementString("identity", identity);
		}

		public override void DeserializeProperties(string sXML)
		{
			contactId		= GetElementAsInt(sXML, "contactId");
			identity		= GetElement(sXML, "identity");
		}
	}

	/// <summary>
	/// Maps chat-state values to lower-case wire names and back. NONE is 1, so ACTIVE through GONE
	/// are 2 to 5, and UNDEFINED (0) has no name.
	/// </summary>
	public class InstantMessageSessionState
	{
		public enum TYPE
		{
			UNDEFINED	= 0,
			NONE		= 1,
			ACTIVE,
			COMPOSING,
			PAUSED,
			GONE
		}

		/// <summary>
		/// UNDEFINED, or any value outside the enum, falls through the switch and yields an empty
		/// string.
		/// </summary>
		public static string GetNameFromType(TYPE eType)
		{
			switch(eType)
			{
				case TYPE.NONE:
					return "none";
				case TYPE.ACTIVE:
					return "active";
				case TYPE.COMPOSING:
					return "composing";
				case TYPE.PAUSED:
					return "paused";
				case TYPE.GONE:
					return "gone";
			}
			return "";
		}

		/// <summary>
		/// String.CompareTo compares by culture and by case, so "Active" or an unknown name gives
		/// UNDEFINED; sName must not be null.
		/// </summary>
		public static TYPE GetTypeFromName(string sName)
		{
			if(sName.CompareTo("none") == 0)
				return TYPE.NONE;
			else if(sName.CompareTo("active") == 0)
				return TYPE.ACTIVE;
			else if(sName.CompareTo("composing") == 0)
				return TYPE.COMPOSING;
			else if(sName.CompareTo("paused") == 0)
				return TYPE.PAUSED;
			else if(sName.CompareTo("gone") == 0)
				return TYPE.GONE;
			return TYPE.UNDEFINED;
		}
	}

	/// <summary>
	/// The same two-way mapping for message kinds, with NORMAL 1, CHAT 2 and GROUPCHAT 3. UNDEFINED
	/// goes out as "", and any unmatched name comes back as UNDEFINED.
	/// </summary>
	public class InstantMessageType
	{
		public enum TYPE
		{
			UNDEFINED	= 0,
			NORMAL		= 1,
			CHAT,
			GROUPCHAT
		}

		public static string GetNameFromType(TYPE eType)
		{
			switch(eType)
			{
				case TYPE.NORMAL:
					return "normal";
				case TYPE.CHAT:
					return "chat";
				case TYPE.GROUPCHAT:
					return "groupchat";
			}
			return "";
		}

		public static TYPE GetTypeFromName(string sName)
		{
			if(sName.CompareTo("normal") == 0)
				return TYPE.NORMAL;
			else if(sName.CompareTo("chat") == 0)
				return TYPE.CHAT;
			else if(sName.CompareTo("groupchat") == 0)
				return TYPE.GROUPCHAT;
			return TYPE.UNDEFINED;
		}
	}

	public class XMLMessageFactory
	{
		/// <summary>
		/// Resolves sMsgName inside this class's namespace, so "LoginRequest" becomes
		/// "SparkManager.LoginRequest". Unknown names, a missing public parameterless constructor
		/// or any other failure are caught and give null, as does an object that is not a
		/// BaseMessage.
		/// </summary>
		public BaseMessage			CreateMessage(string sMsgName)
		{
			try
			{
				Type msgType = Type.GetType(this.GetType().Namespace.ToString() + "." + sMsgName, true);

				object	oMsg = Activator.CreateInstance(msgType);
				if(oMsg == null)
					return null;
				if(!(oMsg is BaseMessage))
					return null;
				
				return (BaseMessage)oMsg;
			}
			catch(Exception e)
			{
				WriteLineTimeStamp("CreateMessage: ERROR: ", e.Message);
				return null;
			}
		}

		public static void			WriteLineTimeStamp(string format, params object[] values) 
		{
		}
	}

	/// <summary>
	/// Steps through the blocks that Load finds. nItemIndex starts at -1, meaning nothing has been
	/// read yet.
	/// </summary>
	public class ScriptParser
	{
		public ArrayList		Instructions
		{
			get { return instructions; }
		}
		public int			CurrentInstruction
		{
			get	{ return nItemIndex; }
		}
		public int			InstructionCount
		{
			get
			{
				return instructions.Count;
			}
		}

		protected int			nItemIndex			= -1;
		protected ArrayList		instructions		= new ArrayList();

		/// <summary>
		/// Clears old state first, then cuts each block from a '&lt;' to its '/&gt;' or its close
		/// tag. Example: in &lt;wait ms="5"/&gt;&lt;say&gt;hi&lt;/say&gt; the first '&gt;' is at 13
		/// with '/' before it, giving &lt;wait ms="5"/&gt;. For &lt;say&gt; the built end tag
		/// &lt;/say&gt; is found at 21 and extended by its length 6 to 27, giving
		/// &lt;say&gt;hi&lt;/say&gt;.
		/// </summary>
		public void			Load(string sPath)
		{
			int			start, end, space;

			nItemIndex = -1;
			instructions.Clear();

			//Load entire file
			StreamReader sr = new StreamReader(sPath);
			string sTxt = sr.ReadToEnd();
			sr.Close();

			//parse instructions
			start = sTxt.IndexOf("<");
			while(start != -1)
			{
				//Find the closing '>' of the start tag
				end = sTxt.IndexOf(">", start);
				// An unclosed tag ends parsing, and the blocks found so far are kept.
				if(end == -1)
					return;

				//Find a space
				space = sTxt.IndexOf(" ", start);

				//Check for /> before end tag
				if(sTxt[end-1] == '/')
				{
					end++;
				}
				else
				{
					// The close tag is built from the tag name. A space before '>' marks
					// attributes, so <say a="1"> becomes <say> and then </say>; the space < end
					// test ignores spaces that appear later in the text.
					string sEndTag;

					//We have an instruction such space exists before we found the end tag
					if(space != -1 && space < end)
					{
						sEndTag = sTxt.Substring(start, space-start);
						sEndTag += ">";
					}
					else
						sEndTag = sTxt.Substring(start, end+1-start);
					//Make an end tag
					sEndTag = sEndTag.Insert(1, "/");

					//Check for end tag
					end = sTxt.IndexOf(sEndTag, start);
					if(end == -1)
						return;

					end += sEndTag.Length;
				}

				instructions.Add(sTxt.Substring(start, end-start));

				start = sTxt.IndexOf("<", end);
			}
		}
		/// <summary>
		/// Advances and clamps to the last index, so with three blocks successive calls return
		/// indices 0, 1, 2, 2. An empty list returns "" and leaves the index untouched.
		/// </summary>
		public string			GetNextInstruction()
		{
			if(instructions.Count < 1)
				return "";
			
			nItemIndex++;
			if(nItemIndex >= instructions.Count)
				nItemIndex = instructions.Count - 1;
			if(nItemIndex < 0)
				nItemIndex = 0;

			return (string)instructions[nItemIndex];
		}
		/// <summary>
		/// Clamps at 0, so a call before any GetNextInstruction moves the index from -1 to -2 and
		/// then to 0, returning the first block.
		/// </summary>
		public string			GetPreviousInstruction()
		{
			if(instructions.Count < 1)
				return "";

			nItemIndex--;
			if(nItemIndex >= instructions.Count)
				nItemIndex = instructions.Count - 1;
			if(nItemIndex < 0)
				nItemIndex = 0;

			return (string)instructions[nItemIndex];
		}
	}

	/// <summary>
	/// TCP client for zero-terminated text messages. Setting m_Client to null is how Close, the
	/// receive callback and the closed-event path tell that the connection is gone.
	/// </summary>
	public class CommunicationsManager
	{
		private	const string				LOGTAG			= "COMM_MAN";

		public delegate void MsgReceivedEventManager(object sender, MsgReceivedEventArgs args);
		public delegate void ConnectionClosedEventManager(object sender, EventArgs args);

		// Events that Communications broadcasts
		public event MsgReceivedEventManager MsgReceivedEvent;
		public event ConnectionClosedEventManager ConnectionClosedEvent;

		public class MsgReceivedEventArgs : EventArgs
		{
			public readonly string msg;
			public MsgReceivedEventArgs( string msg ) { this.msg = msg;	}
		}

		/// <summary>
		/// State for one message: the socket the read began on, a 1000-byte buffer, the text so
		/// far, and a decoder that carries split UTF-8 sequences across reads.
		/// </summary>
		public class CSocketPacket
		{
			public  System.Net.Sockets.Socket			thisSocket;
			// Buffer to store the data sent by the server
			public byte[]								dataBuffer		= new byte[1000];
			public string								xmlData			= "";
			public System.Text.Decoder					decoder			= System.Text.Encoding.UTF8.GetDecoder();
		}

		public Socket					m_Client;
		public AsyncCallback			pfnCallBack;

		public bool			IsConnected
		{
			get
			{
				if(m_Client==null)
					return false;
				if(!m_Client.Connected)
					return false;
				return true;
			}
		}

		/// <summary>
		/// Reuses an existing socket or creates an IPv4 TCP one, then starts the receive loop. A
		/// SocketException is rethrown with the socket left open, while other exceptions close it
		/// first.
		/// </summary>
		public void		Connect(IPEndPoint ipEnd)
		{
			try
			{
				if(m_Client == null)
					m_Client = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp );

				m_Client.Connect(ipEnd);
				WriteLineTimeStamp("COMM_MAN: Connect: socket[{0}]", m_Client.Handle);
				
				// Watch for data being received
				WaitForData();
			}
			catch(SocketException se)
			{
				WriteLineTimeStamp("COMM_MAN: Connect: ERROR: {0}[{1}]: {2}", se.SocketErrorCode, se.ErrorCode, se.Message);
				throw se;
			}
			catch(ObjectDisposedException ode)
			{
				WriteLineTimeStamp("COMM_MAN: Connect: ERROR: {0}", ode.Message);
				Close();
				throw ode;
			}
			catch(Exception e)
			{
				WriteLineTimeStamp("COMM_MAN: Connect: ERROR: {0}", e.Message);
				Close();
				throw e;
			}
		}

		public void		Close()
		{
			Socket client = m_Client;
			if(client==null)
				return;
			// Let go first, so the receive that the shutdown ends finds no socket to close
			m_Client = null;

			try
			{
				client.Shutdown(SocketShutdown.Both);
				client.Close();
			}
			catch(SocketException se)
			{
				client.Close();
				WriteLineTimeStamp("COMM_MAN: Close: ERROR: {0}[{1}]: {2}", se.SocketErrorCode, se.ErrorCode, se.Message);
			}
			catch(ObjectDisposedException ode)
			{
				WriteLineTimeStamp("COMM_MAN: Close: ERROR: {0}", ode.Message);
				m_Client = null;
			}
			catch(Exception e)
			{
				WriteLineTimeStamp("COMM_MAN: Close: ERROR: {0}", e.Message);
			}
		}


		/// <summary>
		/// Each wait uses a fresh packet, so every message starts with empty text and a new
		/// decoder, and the callback delegate is created once. Only ConnectionReset raises the
		/// closed event here; other errors are logged and no read is posted.
		/// </summary>
		public void		WaitForData()
		{
			if(m_Client==null)
				return;
			if(!m_Client.Connected)
				return;

			try
			{
				if  (pfnCallBack == null ) 
				{
					pfnCallBack = new AsyncCallback (OnDataReceived);
				}
				CSocketPacket	theSocPkt = new CSocketPacket ();
				theSocPkt.thisSocket = m_Client;
				// Start listening to the data asynchronously
				m_Client.BeginReceive (theSocPkt.dataBuffer, 
									0, theSocPkt.dataBuffer.Length,
									SocketFlags.None, 
									pfnCallBack, 
									theSocPkt);	
			}
			catch(SocketException se)
			{
				WriteLineTimeStamp("COMM_MAN: WaitForData: ERROR: {0}[{1}]: {2}", se.SocketErrorCode, se.ErrorCode, se.Message);
				if(se.SocketErrorCode == SocketError.ConnectionReset)
				{
					OnConnectionClosedEvent();
				}
			}
			catch(Exception e)
			{
				WriteLineTimeStamp("COMM_MAN: WaitForData: ERROR: {0}",e.Message);
			}
		}
		/// <summary>
		/// The socket check drops callbacks from a socket that has since been closed or replaced.
		/// </summary>
		public void 		OnDataReceived(IAsyncResult asyn)
		{
			if(m_Client==null || ((CSocketPacket)asyn.AsyncState).thisSocket != m_Client)
				return;
			if(!m_Client.Connected)
				return;

			try
			{
				CSocketPacket	theSockId = (CSocketPacket)asyn.AsyncState ;
				int				iRx  = 0 ;	
				// Complete the BeginReceive() asynchronous call by EndReceive() method
				// which will return the number of characters written to the stream 
				// by the server
				iRx  = theSockId.thisSocket.EndReceive(asyn);

				if(iRx <= 0)
				{
					OnConnectionClosedEvent();
					return;
				}

				char[]		chars = new char [theSockId.decoder.GetCharCount(theSockId.dataBuffer, 0, iRx)];
		  
				System.Text.Decoder d = theSockId.decoder;
				int iCharLen = d.GetChars(theSockId.dataBuffer, 0, iRx, chars, 0);
				theSockId.xmlData	+=  new string( chars, 0, iCharLen);

				// Only text ending in a zero is split. For "<a/>\0<b/>\0" the split gives "<a/>",
				// "<b/>" and an empty piece, which trimming and the skip drop, so two events fire.
				// Otherwise the same packet reads again and appends.
				if(theSockId.xmlData[theSockId.xmlData.Length-1] == '\0')
				{
					//SUPPORT MULTIPLE MSGS IN ONE PACKET
					string[]		msgs;
					int				n;
					MsgReceivedEventArgs	args;

					msgs = theSockId.xmlData.Split(new char[] {'\0'});
					for(n=0; n<msgs.Length; n++)
					{
						msgs[n] = msgs[n].Trim();
						if(msgs[n].CompareTo("")==0)
							continue;

						args = new MsgReceivedEventArgs( msgs[n] );
						OnMsgReceivedEvent(args);
					}
					
					theSockId.xmlData = "";

					// since the reply string is terminated with NULL
					// we consider that the server has finished sending data, at this
					// point.
					WaitForData();
				}
				else
				{
					// Continue listening for broadcasts from the server
					m_Client.BeginReceive (theSockId.dataBuffer, 0, theSockId.dataBuffer.Length,
									SocketFlags.None, pfnCallBack, theSockId);
				}
			}
			catch(ObjectDisposedException ode)
			{
				WriteLineTimeStamp("COMM_MAN: OnDataReceived: ERROR: {0}", ode.Message);
				OnConnectionClosedEvent();
			}
			catch(SocketException se)
			{
				WriteLineTimeStamp("COMM_MAN: OnDataReceived: ERROR: {0}[{1}]: {2}", se.SocketErrorCode, se.ErrorCode, se.Message);
				OnConnectionClosedEvent();
			}
			catch(Exception e)
			{
				WriteLineTimeStamp("COMM_MAN: OnDataReceived: ERROR: {0}",e.Message);
				OnConnectionClosedEvent();
			}
		}

		/// <summary>
		/// Appends the zero terminator that OnDataReceived splits on, unless the last byte is
		/// already zero, so a 3-byte message goes out as 4 bytes. Only SocketException is caught.
		/// </summary>
		public void 		SendMessage(byte[] message)
		{
			try
			{
				if(message.Length < 1)
					return;
				if(m_Client==null)
					return;

				if(message[message.Length-1] != 0)
				{
					byte[]	msg = new byte[message.Length+1];
					System.Array.Copy(message, msg, message.Length);
					msg[message.Length] = 0;
					m_Client.Send(msg);
				}
				else
					m_Client.Send(message);
			}
			catch(SocketException se)
			{
				WriteLineTimeStamp("COMM_MAN: SendMessage: ERROR: {0}[{1}]: {2}", se.SocketErrorCode, se.ErrorCode, se.Message);
			}
		}

		// Raise the MsgReceived event; called for each message received
		protected virtual void OnMsgReceivedEvent(MsgReceivedEventArgs e) 
		{
			if (MsgReceivedEvent != null) 
			{
				MsgReceivedEvent(this, e);
			}
		}

		/// <summary>
		/// Does nothing once m_Client is null, so it fires once per connection and not after an
		/// explicit Close; the socket is closed before handlers run.
		/// </summary>
		protected virtual void OnConnectionClosedEvent() 
		{
			if(m_Client==null)
				return;

			Close();

			if (ConnectionClosedEvent != null) 
			{
				ConnectionClosedEvent(this, new EventArgs() );
			}
		}

		public static void			WriteLineTimeStamp(string format, params object[] values) 
		{
		}
	}

	/// <summary>
	/// The RC_FAILED initializer is always replaced, because the only constructor assigns the
	/// field.
	/// </summary>
	public class ConfigurationEventArgs : EventArgs
	{
		public ReturnCode		ReturnCode
		{
			get { return returnCode; }
		}
	
		private	ReturnCode		returnCode = ReturnCode.RC_FAILED;

		public ConfigurationEventArgs(ReturnCode returnCode)
		{
			this.returnCode = returnCode;
		}
	}
}
