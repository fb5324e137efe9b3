/*
 * Connects the client's components to a signaling server through a CommunicationsManager. Outgoing
 * message objects are serialized to XML and sent, and incoming XML text is parsed back into
 * message objects and raised as categorized events. Each sent request is recorded in sentMessages
 * under its client and request ids, so a later reply can be matched to it and its sender; records
 * two minutes old or older are dropped on each send. Until a RegisterApplicationResponse with
 * status 0 supplies a client id, every message other than a registration request waits in
 * queuedMessages and is then flushed in order. Locking on this guards sentMessages and the request
 * counter.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using VELNOLIA.XML;
using System.Net;
using onexcui.Log;
using VELNOLIA.Core;

namespace VELNOLIA.Spark
{
	/// <summary>
	/// The Signaling Event Manager will receive session signaling events from the
	/// CommunicationsManager and expose events to other components to interact with
	/// the signaling stack.
	/// </summary>
	/// 
	/// 
	public sealed class SigEventManager : VELNOLIALogger
	{
		/// <summary>
		/// All XML message categories share this delegate; FireEvent picks which of the events
		/// below to raise from the args' TYPE.
		/// </summary>
		public delegate void XMLEventManager(object sender, XMLEventArgs e);
		public event XMLEventManager SessionEvent;
		public event XMLEventManager IMEvent;
		public event XMLEventManager LoginEvent;
		public event XMLEventManager ProfileEvent;
		public event XMLEventManager SettingsEvent;
		public event XMLEventManager AudioSettingsEvent;
		public event XMLEventManager CallHistoryEvent;
		public event XMLEventManager PresenceEvent;
		public event XMLEventManager SearchEvent;
		public event XMLEventManager FeatureEvent;
		public event XMLEventManager MediaEvent;
		public event XMLEventManager ConfigurationEvent;
		public event XMLEventManager LoggerEvent;
		public delegate void TrayEventManager(object sender, TrayEventArgs args);
		public event TrayEventManager TrayEvent;
		public delegate void ReflectedRequestEventManager(object sender,ReflectedRequestEventArgs args);
		public event ReflectedRequestEventManager ReflectedRequestEvent;
		public delegate void FeatureChangedEventManager(object sender, FeatureChangedEventArgs args);
		public event FeatureChangedEventManager FeatureChangedEvent;
		/// <summary>
		/// Parameterless; raised when the underlying connection is created or closed.
		/// </summary>
		public delegate void ConnectionEvent();
		public event ConnectionEvent OnSigConnectionsClosed;
		public event ConnectionEvent OnSigConnectionsCreated;
		public delegate void SessionActiveEventManager(object sender, SessionActiveEventArgs args);
		public event SessionActiveEventManager SessionActiveEvent;
		
		private CommunicationsManager m_commMgr;
		/// <summary>
		/// Only GetNextRequestId advances it, under the lock, so the first id handed out is 1.
		/// </summary>
		private int nextRequestId;
		/// <summary>
		/// -1 means no client id yet; SendXML queues while it is -1, a RegisterApplicationResponse
		/// sets it, and a closed connection resets it.
		/// </summary>
		private int myClientId = -1;
		//keep a generic queue of event/classes sent to clientMgr
		private List<SentRequest> sentMessages = new List<SentRequest>();
		/// <summary>
		/// Held while unregistered; replayed through SendXML in insertion order after a successful
		/// registration, then cleared.
		/// </summary>
		private List<SentRequest> queuedMessages = new List<SentRequest>();
		private XMLMessageFactory messageFactory = new XMLMessageFactory();
		/// <summary>
		/// Once set, SendXML drops everything except ShutdownRequest; nothing in this class clears
		/// it.
		/// </summary>
		private bool isR1LicenseExpired = false;
		private SignalingEntityState.TYPE m_eState = SignalingEntityState.TYPE.IDLE;


		/// <summary>
		/// Lookup tables for CreateEventObjectFromName; Array.IndexOf compares Type objects by
		/// equality, so a derived message type does not match its base's entry.
		/// </summary>
		static Type[] m_SessionMsgs =
		{
			typeof(IncomingSessionEvent),
			typeof(SessionEndedEvent),
			typeof(CreateSessionResponse),
			typeof(EndSessionResponse)
		};

		static Type[] m_LoginMsgs =
		{
			typeof(RegisterApplicationResponse),
			typeof(ShutdownResponse)
		};

		static Type[] m_ConfigMsgs =
		{
			typeof(ConfigurationUpdatedEvent),
			typeof(SetSettingsResponse),
			typeof(GetSettingsResponse)
		};

		/// <summary>
		/// Holds request types too; because this table is checked before IsRequest, these requests
		/// arriving from the server are raised as MEDIA events, not reflected requests.
		/// </summary>
		static Type[] m_MediaMsgs =
		{
			typeof(RegisterMediaCapabilitiesRequest),
			typeof(RegisterMediaCapabilitiesResponse),
			typeof(SetMediaCapabilitiesRequest),
			typeof(SetMediaCapabilitiesResponse),
			typeof(CreateMediaSessionRequest),
			typeof(CreateMediaSessionResponse),
			typeof(TerminateMediaSessionRequest),
			typeof(StartMediaSessionRequest),
			typeof(UpdateMediaSessionRequest),
			typeof(StopMediaSessionRequest),
			typeof(MediaControlRequest),
			typeof(MediaControlResponse),
			typeof(SessionMediaActionRequest),
			typeof(SessionMediaActionResponse),
			typeof(MuteMediaRequest),
			typeof(MuteMediaResponse),
			typeof(UnMuteMediaRequest),
			typeof(UnMuteMediaResponse),
			typeof(MuteStateEvent),
			typeof(PerformVideoFastUpdateRequest),
			typeof(SendVideoFastUpdateResponse),
			typeof(SessionRemoteMuteEvent),
			typeof(GetRemoteAdaptorMetricsRequest)

		};

		/// <summary>
		/// Likewise, SetLoggerComponentSettingsRequest is raised as a LOGGER event instead of a
		/// reflected request.
		/// </summary>
		static Type[] m_LoggerMsgs = 
		{
			typeof(RegisterLoggerResponse),
			typeof(SetLoggerComponentSettingsRequest),
		};



		//Base constructor
		public SigEventManager() : base(etVELNOLIALogCat.SIGNALING)
		{
			m_commMgr = new CommunicationsManager(true);
			m_commMgr.MsgReceivedEvent+=new CommunicationsManager.MsgReceivedEventManager(OnMsgReceivedEvent);
			m_commMgr.ConnectionClosedEvent+=new CommunicationsManager.ConnectionEventManager(m_commMgr_ConnectionClosedEvent);
			m_commMgr.ConnectionCreatedEvent+=new CommunicationsManager.ConnectionEventManager(m_commMgr_ConnectionCreatedEvent);
		}
		/// <summary>
		/// Delegate removal matches on target and method, so the fresh delegate instances here
		/// remove the handlers added in the constructor.
		/// </summary>
		~SigEventManager()
		{
			m_commMgr.MsgReceivedEvent-=new CommunicationsManager.MsgReceivedEventManager(OnMsgReceivedEvent);
			m_commMgr.ConnectionClosedEvent-=new CommunicationsManager.ConnectionEventManager(m_commMgr_ConnectionClosedEvent);
			m_commMgr.ConnectionCreatedEvent-=new CommunicationsManager.ConnectionEventManager(m_commMgr_ConnectionCreatedEvent);
			Disconnect();
			m_commMgr = null;
		}

		#region SignalingEntityState
		public SignalingEntityState.TYPE SignalingState
		{
			get {return m_eState;}
			set { m_eState = value; }
		}
		#endregion

		#region Private Helpers
		private void m_commMgr_ConnectionCreatedEvent()
		{
			if( OnSigConnectionsCreated != null )
			{
				OnSigConnectionsCreated();
			}
		}	
		/// <summary>
		/// Clearing the client id makes later sends queue again until a new registration succeeds.
		/// </summary>
		private void m_commMgr_ConnectionClosedEvent()
		{
			m_eState = SignalingEntityState.TYPE.IDLE;
			myClientId = -1;
			if( OnSigConnectionsClosed != null )
			{
				OnSigConnectionsClosed();
			}
		}
		#endregion

		#region Public Interface
		/// <summary>
		/// Allows sending signaling requests/responses
		/// </summary>
		public void Connect(IPEndPoint server)
		{
			// Nothing in this class moves the state past TRYING on connect; SendXML sets
			// REGISTERING and ProcessXML sets REGISTERED.
			m_eState = SignalingEntityState.TYPE.TRYING;
			m_commMgr.ConnectToServer(server);
		}
		
		/// <summary>
		/// Closes the socket connections to the signaling server
		/// </summary>
		public void Disconnect()
		{
			// The state is reset before the null check, so Disconnect still updates it after the
			// finalizer has cleared m_commMgr.
			m_eState = SignalingEntityState.TYPE.IDLE;
			if( m_commMgr !=null )
				m_commMgr.DisconnectServer();
		}

		public IPEndPoint GetSignalingAddress()
		{
			return m_commMgr.ServerAddress;
		}

		public void SendRequest(BaseRequest request)
		{
			SendXML(this,request);
		}
	
		/// <summary>
		/// Copying the incoming request's ids lets the peer match this reply to its own request.
		/// </summary>
		public void SendResponse(BaseResponse response, BaseRequest request)
		{
			response.clientId = request.clientId;
			response.requestId = request.requestId;
			SendXML(this,response);
		}
		#endregion
		#region Private/Protected Methods
		public void OnMsgReceivedEvent(Object sender, CommunicationsManager.MsgReceivedEventArgs e)
		{
			if (Logger<etVELNOLIALogCat>.LogFileInstance.LogLevel >= LEVEL.DEBUG)
			{
				LogDebugH("Received: {0}", e.msg);
			}
			ProcessXML(e.msg);
		}

		/// <summary>
		/// Parses the text, looks up the request this message answers, handles registration
		/// results, then builds and raises the matching event; any exception is logged and the
		/// message dropped.
		/// </summary>
		public void ProcessXML(string xmlStr)
		{
			try
			{
				Object newMessageObj = GetObjectFromXML(xmlStr);
				if(newMessageObj==null)
				{
					return;
				}
				SentRequest sentRequest = null;
				// -1 stays when the message is neither a response nor a request, which skips the
				// lookup below.
				Int32 requestId = -1;
				Int32 clientId = -1;
				if(newMessageObj is BaseResponse)
				{
					BaseResponse response = (BaseResponse) newMessageObj;
					clientId = response.clientId;
					requestId =  response.requestId;
				}
				else if(newMessageObj is BaseRequest)
				{
					BaseRequest request = (BaseRequest) newMessageObj;
					clientId = request.clientId;
					requestId =  request.requestId;
				}
				if(requestId != -1)
				{
					lock( this )
					{
						// Linear search; the first entry with matching client and request ids
						// wins.
						for( int i = 0 ; i < sentMessages.Count ; i++)
						{
							SentRequest o = (SentRequest)sentMessages[i];
							if( o.clientId == clientId && o.requestId == requestId )
							{
								sentRequest = o;
								break;
							}
						}
					}
				}
				if(newMessageObj is RegisterApplicationResponse)
				{
					RegisterApplicationResponse responseRegApp = (RegisterApplicationResponse) newMessageObj;
					// 5006 records the client id but neither changes state nor flushes the queue;
					// from then on SendXML drops all but shutdown requests, so queued messages are
					// never sent.
					if(responseRegApp.statusCode==5006)	//registration licence expired
					{
						myClientId = responseRegApp.clientId;
						isR1LicenseExpired = true;
					}
					else if(responseRegApp.statusCode==0)	//success
					{
						m_eState = SignalingEntityState.TYPE.REGISTERED;
						myClientId = responseRegApp.clientId;
						// myClientId is already set, so SendXML sends these instead of queueing
						// them again; ids still below 1 are filled in at this point.
						foreach(SentRequest savedRequest in queuedMessages)
						{
							SendXML(savedRequest.sender, savedRequest.sentMessage);
						}
						queuedMessages.Clear();
					}
				}

				EventArgs eventObj = CreateEventObjectFromName(newMessageObj.GetType(), newMessageObj, sentRequest);
				if( eventObj != null )
				{
					// An incoming request is recorded under the peer's ids so a later message
					// carrying the same ids finds it as its associated request; its null sender
					// keeps RemoveSentRequestsForSender from removing it.
					if( eventObj is ReflectedRequestEventArgs )
					{
						lock( this )
						{
							SentRequest newReq = new SentRequest();
							newReq.clientId = clientId;
							newReq.requestId = requestId;
							newReq.sender = null;
							newReq.sentMessage = newMessageObj;
							newReq.sentTime = DateTime.Now;
							sentMessages.Add(newReq);
						}
					}
					FireEvent(eventObj);
				}
				else
				{
					LogWarn( "Failed to Create Event Object From Name:" + newMessageObj.GetType().ToString());
				}
			}
			catch(Exception e )
			{
				this.LogException( e );
			}
		}

		/// <summary>
		/// Takes the element name from the first tag that is not a "&lt;?" declaration, up to the
		/// first space. Example: "&lt;?xml version='1.0'?&gt;&lt;RegisterApplicationResponse
		/// clientId='3'" skips the declaration, takes "&lt;RegisterApplicationResponse", strips
		/// "&lt;" and asks the factory for that name. A root tag with no space after its name, such
		/// as "&lt;Foo&gt;", gives null.
		/// </summary>
		public object GetObjectFromXML(string xmlStr)
		{
		    try
		    {
                int index = xmlStr.IndexOf( "<" );
                int newIndex = index;
                if(index == -1) return null;
                while( xmlStr[newIndex+1] == '?')
                {
                    index=xmlStr.IndexOf('<',newIndex+1);
                    newIndex= index;
                }
				int endIndex = xmlStr.IndexOf(" ",index);
                if (endIndex == -1)  //bugid - 62147 - To add the functionality of handling of normal SIP message.
                  return null;
				string xmlOp = xmlStr.Substring(index,endIndex-index);
				xmlOp = xmlOp.Replace("<","");
				// The factory returns null for names it does not know, and the method then returns
				// null.
				BaseMessage newMessageObj = messageFactory.CreateMessage(xmlOp);
				if( newMessageObj != null )
				{
					newMessageObj.Deserialize(xmlStr);
					return newMessageObj;
				}
				
			}
			catch(Exception e )
			{
				this.LogException( e );
			}
			return null;
		}

		/// <summary>
		/// Round-trips text through a message object so ids are assigned and the request is
		/// recorded like any other send.
		/// </summary>
		public void SendXMLString( Object sender, string xmlStr)
		{
			Object newMessageObj = GetObjectFromXML(xmlStr);
			if( newMessageObj != null )
			{
				SendXML(sender, newMessageObj);
			}
		}

		public void SendXML( Object sender, Object xmlMsg )
		{
			// Checked before anything else, so once the licence has expired even registration
			// requests are dropped.
			if(isR1LicenseExpired && !(xmlMsg is ShutdownRequest))
				return;			//without R1 license, we can send only shutdown requests.

			UTF8Encoding encoding = new UTF8Encoding() ;
			MemoryStream tmpStream = new MemoryStream() ;
			XmlTextWriter textWriter = new XmlTextWriter(tmpStream,encoding);

			if(xmlMsg is RegisterApplicationRequest)
			{
				m_eState = SignalingEntityState.TYPE.REGISTERING;
			}

			// Queued messages keep their ids unset; they are filled in when the queue is flushed
			// after registration.
			if(myClientId==-1 && !(xmlMsg is RegisterApplicationRequest))
			{
				SentRequest savedRequest=new SentRequest();
				savedRequest.sender=sender;
				savedRequest.sentMessage=xmlMsg;
				queuedMessages.Add(savedRequest);
				return;
			}

			CleanUpSentRequests();

			try
			{
				// Ids below 1 count as unset: clientId takes the registered id and requestId takes
				// the next counter value.
				if( xmlMsg is BaseRequest )
				{
					BaseRequest request = (BaseRequest)xmlMsg;
					if( request.clientId < 1 )
					{
						request.clientId = myClientId;
					}
					if( request.requestId < 1 )
					{
						request.requestId = GetNextRequestId();
					}
				}
				if( xmlMsg is BaseMessage )
				{
					textWriter.Formatting = Formatting.Indented;
					BaseMessage baseMsg = (BaseMessage)xmlMsg;
					baseMsg.Serialize(textWriter);
					textWriter.Flush();
				}
				if (Logger<etVELNOLIALogCat>.LogFileInstance.LogLevel >= LEVEL.DEBUG)
				{
					LogDebugH("Sending: " + encoding.GetString( tmpStream.ToArray() ));
				}
				///
				/// We want to keep a reference to the messages sent,
				/// so we can figure out their context later after
				/// the response comes back.
				///
				if( xmlMsg is BaseRequest )
				{
					BaseRequest request = (BaseRequest)xmlMsg;
					SentRequest sentMsg = new SentRequest();
					sentMsg.clientId = request.clientId;
					sentMsg.requestId = request.requestId;
					sentMsg.sender = sender;
					sentMsg.sentMessage = xmlMsg;
					sentMsg.sentTime = DateTime.Now;
					lock( this )
					{
						sentMessages.Add(sentMsg);
					}
				}
				// Closing the writer flushes it; MemoryStream.ToArray still returns the bytes
				// after the stream is closed.
				textWriter.Close();
				m_commMgr.SendMessage(tmpStream.ToArray());
			}
			catch(Exception ex)
			{
				this.LogException( ex );
			}
		}	

		public Int32 GetNextRequestId()
		{
			Int32 id;
			lock( this )
			{
				id = ++nextRequestId;
			}
			return id;
		}

		//fire the correct event for the TYPE events in XMLArgs
		public void FireEvent( EventArgs eventObject )
		{
			if( eventObject is XMLEventArgs)
			{
				XMLEventArgs eventArgs = (XMLEventArgs) eventObject;
				switch ( eventArgs.type )
				{
					case XMLEventArgs.TYPE.STATUS: break;
					case XMLEventArgs.TYPE.SESSION:
						if(SessionEvent!=null)
							SessionEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.IM:
						if(IMEvent!=null)
							IMEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.LOGIN:
						if(LoginEvent!=null)
							LoginEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.PROFILE:
						if(ProfileEvent!=null)
							ProfileEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.SETTINGS:
						if(SettingsEvent!=null)
							SettingsEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.AUDIO_SETTINGS:
						if(AudioSettingsEvent!=null)
							AudioSettingsEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.CALL_HISTORY:
						if(CallHistoryEvent!=null)
							CallHistoryEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.PRESENCE:
						if(PresenceEvent!=null)
							PresenceEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.SEARCH:
						if(SearchEvent!=null)
							SearchEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.FEATURE:
						if(FeatureEvent!=null)
							FeatureEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.MEDIA:
						if(MediaEvent!=null)
							MediaEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.CONFIGURATION:
						if(ConfigurationEvent!=null)
							ConfigurationEvent(this,eventArgs);
						break;
					case XMLEventArgs.TYPE.LOGGER:
						if(LoggerEvent!=null)
							LoggerEvent(this,eventArgs);
						break;

				}
			}
			else if( eventObject is TrayEventArgs )
			{
				if( TrayEvent != null)
					TrayEvent(this,(TrayEventArgs)eventObject);
			}
			else if( eventObject is SessionActiveEventArgs )
			{
				if( SessionActiveEvent != null)
					SessionActiveEvent(this,(SessionActiveEventArgs)eventObject);
			}
			else if(eventObject is ReflectedRequestEventArgs )
			{
				if( ReflectedRequestEvent != null)
					ReflectedRequestEvent(this,(ReflectedRequestEventArgs)eventObject);
			}
			else if( eventObject is FeatureChangedEventArgs )
			{
				if( FeatureChangedEvent != null)
					FeatureChangedEvent(this, (FeatureChangedEventArgs)eventObject );
			}
		}

		/// <summary>
		/// Order matters: login, configuration, media and logger tables are checked first, then any
		/// type whose full name contains "request" in any case, then session types. For example, an
		/// unlisted type named IncomingCallRequest becomes a ReflectedRequestEventArgs, while
		/// CreateSessionResponse becomes a SESSION event.
		/// </summary>
		EventArgs CreateEventObjectFromName( Type msgType, Object data, SentRequest associatedRequest)
		{
			if(Array.IndexOf(m_LoginMsgs, msgType) >= 0)
			{
				return new XMLEventArgs(data, associatedRequest, XMLEventArgs.TYPE.LOGIN);
			}
			else if(Array.IndexOf(m_ConfigMsgs, msgType) >= 0)
			{
				return new XMLEventArgs(data, associatedRequest, XMLEventArgs.TYPE.CONFIGURATION);
			}
			else if(Array.IndexOf(m_MediaMsgs, msgType) >= 0)
			{
				return new XMLEventArgs(data, associatedRequest, XMLEventArgs.TYPE.MEDIA);
			}
			else if(Array.IndexOf(m_LoggerMsgs, msgType) >= 0)
			{
				return new XMLEventArgs(data, associatedRequest, XMLEventArgs.TYPE.LOGGER);
			}
			else if(IsRequest( msgType.ToString() ) ) //from remote client
			{
				return new ReflectedRequestEventArgs( data );
			}
			else if(Array.IndexOf(m_SessionMsgs, msgType) >= 0)
			{
				return new XMLEventArgs(data, associatedRequest, XMLEventArgs.TYPE.SESSION);
			}
			LogWarn("Unexpected Message Received: " + msgType.Name);

			return null;
		}

		/// <summary>
		/// The match is case-insensitive and anywhere in the string, which for a Type name includes
		/// its namespace.
		/// </summary>
		bool IsRequest(string cmpStr)
		{
			cmpStr = cmpStr.ToLower();
			if( cmpStr.IndexOf("request") != -1 )
				return true;
			return false;
		}

		/// <summary>
		/// Runs on every send that gets past queueing. Stepping i back after RemoveAt makes the
		/// next pass re-check the element that shifted into slot i. Example: with ages of 3, 3 and
		/// 1 minutes, both old entries are removed and the 1-minute entry stays.
		/// </summary>
		void CleanUpSentRequests()
		{
			lock( this )
			{
				for( int i = 0 ; i < sentMessages.Count ; i++)
				{
					SentRequest o = (SentRequest)sentMessages[i];
					TimeSpan ts = DateTime.Now - o.sentTime;
					//cleanup messages older than 2 mintues
					if( ts.TotalMinutes >= 2 )
					{
						sentMessages.RemoveAt(i);
						i--;
					}
				}
			}
		}

		/// <summary>
		/// Matches with Equals on the stored sender; entries with a null sender are never removed
		/// here.
		/// </summary>
		public void RemoveSentRequestsForSender( Object sender )
		{
			lock( this )
			{
				for( int i = 0 ; i < sentMessages.Count ; i++)
				{
					SentRequest o = (SentRequest)sentMessages[i];
					if( o.sender != null && o.sender.Equals(sender) )
					{
						sentMessages.RemoveAt(i);
						i--;
					}
				}
			}
		}
		#endregion
	};
}
