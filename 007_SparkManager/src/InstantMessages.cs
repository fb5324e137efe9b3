using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
namespace SparkManager{
	/// <summary>
	///	An instant message contact has been deleted
	/// </summary>
	/// <remarks>
	/// Type: Event.
	/// Target: Client.
	/// </remarks>
	public class InstantMessageContactRemovedEvent : BaseMessage {

		public InstantMessageContact	contact;

		/// <exclude />
		public static bool operator == (InstantMessageContactRemovedEvent lhs, InstantMessageContactRemovedEvent rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (InstantMessageContactRemovedEvent lhs, InstantMessageContactRemovedEvent rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as InstantMessageContactRemovedEvent) == null) return false;
			if (!base.Equals(obj)) return false;	
			InstantMessageContactRemovedEvent myObj = (InstantMessageContactRemovedEvent)obj;		

			if (contact != myObj.contact) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			if (contact != null) {
				xmlWriter.WriteStartElement(null, "contact", null);
				contact.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			string value;

			value = GetElement(sXML, "contact");
			if (value != "") {
				contact = new InstantMessageContact();
				contact.DeserializeProperties(value);
			}

		}
	}


	/// <summary>
	///	Requests that a new IM session be created
	/// </summary>
	/// <remarks>
	/// Type: Request.
	/// Target: Service Provider.
	/// </remarks>
	public class CreateInstantMessageSessionRequest : BaseRequest {

		/// <summary>
		///	The full jid of the remote user
		/// </summary>
		public string					to;

		/// <exclude />
		public static bool operator == (CreateInstantMessageSessionRequest lhs, CreateInstantMessageSessionRequest rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (CreateInstantMessageSessionRequest lhs, CreateInstantMessageSessionRequest rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as CreateInstantMessageSessionRequest) == null) return false;
			if (!base.Equals(obj)) return false;	
			CreateInstantMessageSessionRequest myObj = (CreateInstantMessageSessionRequest)obj;		

			if (to != myObj.to) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			xmlWriter.WriteElementString("to", to);

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			to = GetElement(sXML, "to");

		}
	}


	/// <summary>
	///	An IM session has been created
	/// </summary>
	/// <remarks>
	/// Type: Event.
	/// Target: Client.
	/// </remarks>
	public class InstantMessageSessionCreatedEvent : BaseMessage {

		/// <summary>
		///	True if the IM session was created by the remote system.
		/// </summary>
		public bool						incoming;
		public InstantMessageSession		session;

		/// <summary>
		///	The ID of a contact on the local user's contact list. If the contact is not
		///	on the local user's contact list then this ID is not returned. The desktop
		///	client can use this ID to find the contact in the local user's contact list.
		/// </summary>
		public int						contactId;

		/// <exclude />
		public bool						contactIdSpecified;

		/// <exclude />
		public static bool operator == (InstantMessageSessionCreatedEvent lhs, InstantMessageSessionCreatedEvent rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (InstantMessageSessionCreatedEvent lhs, InstantMessageSessionCreatedEvent rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as InstantMessageSessionCreatedEvent) == null) return false;
			if (!base.Equals(obj)) return false;	
			InstantMessageSessionCreatedEvent myObj = (InstantMessageSessionCreatedEvent)obj;		

			if (incoming != myObj.incoming) return false;
			if (session != myObj.session) return false;
			if (contactId != myObj.contactId) return false;
			if (contactIdSpecified != myObj.contactIdSpecified) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			WriteBoolElement(xmlWriter, "incoming", incoming);
		

			if (session != null) {
				xmlWriter.WriteStartElement(null, "session", null);
				session.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		

			if (contactIdSpecified) xmlWriter.WriteElementString("contactId", Convert.ToString(contactId));

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			bool			found = false;
			string 		value;

			incoming = GetElementAsBool(sXML, "incoming");
		
			value = GetElement(sXML, "session");
			if (value != "") {
				session = new InstantMessageSession();
				session.DeserializeProperties(value);
			}
			contactId = GetElementAsInt(sXML, "contactId", ref found);
			contactIdSpecified = found;

		}
	}


	/// <summary>
	///	Requests that an instant message session be terminated
	/// </summary>
	/// <remarks>
	/// Type: Request.
	/// Target: Service Provider.
	/// </remarks>
	public class EndInstantMessageSessionRequest : BaseRequest {

		public string						sessionId;

		/// <summary>
		///	The original sender of the message
		/// </summary>
		public string						from;

		/// <exclude />
		public static bool operator == (EndInstantMessageSessionRequest lhs, EndInstantMessageSessionRequest rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (EndInstantMessageSessionRequest lhs, EndInstantMessageSessionRequest rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as EndInstantMessageSessionRequest) == null) return false;
			if (!base.Equals(obj)) return false;	
			EndInstantMessageSessionRequest myObj = (EndInstantMessageSessionRequest)obj;		

			if (sessionId != myObj.sessionId) return false;
			if (from != myObj.from) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			xmlWriter.WriteElementString("sessionId", sessionId);
			xmlWriter.WriteElementString("from", from);

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			sessionId = GetElement(sXML, "sessionId");
			from = GetElement(sXML, "from");

		}
	}


	/// <summary>
	///	The instant message session has been terminated
	/// </summary>
	/// <remarks>
	/// Type: Event.
	/// Target: Client.
	/// </remarks>
	public class InstantMessageSessionEndedEvent : BaseMessage {

		public string						sessionId;

		public string						from;

		/// <exclude />
		public static bool operator == (InstantMessageSessionEndedEvent lhs, InstantMessageSessionEndedEvent rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (InstantMessageSessionEndedEvent lhs, InstantMessageSessionEndedEvent rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as InstantMessageSessionEndedEvent) == null) return false;
			if (!base.Equals(obj)) return false;	
			InstantMessageSessionEndedEvent myObj = (InstantMessageSessionEndedEvent)obj;		

			if (sessionId != myObj.sessionId) return false;
			if (from != myObj.from) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			xmlWriter.WriteElementString("sessionId", sessionId);
			xmlWriter.WriteElementString("from", from);

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			sessionId = GetElement(sXML, "sessionId");
			from = GetElement(sXML, "from");

		}
	}


	/// <summary>
	///	Requests that the instant message be sent
	/// </summary>
	/// <remarks>
	/// Type: Request.
	/// Target: Service Provider.
	/// </remarks>
	public class SendInstantMessageRequest : BaseRequest {

		/// <summary>
		///	The message to send. If the message is to be sent on an existing ses
		///	'to' won't be in the message.
		/// </summary>
		public InstantMessage				message;

		/// <exclude />
		public static bool operator == (SendInstantMessageRequest lhs, SendInstantMessageRequest rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (SendInstantMessageRequest lhs, SendInstantMessageRequest rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as SendInstantMessageRequest) == null) return false;
			if (!base.Equals(obj)) return false;	
			SendInstantMessageRequest myObj = (SendInstantMessageRequest)obj;		

			if (message != myObj.message) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			if (message != null) {
				xmlWriter.WriteStartElement(null, "message", null);
				message.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			string value;

			value = GetElement(sXML, "message");
			if (value != "") {
				message = new InstantMessage();
				message.DeserializeProperties(value);
			}

		}
	}


	/// <summary>
	///	Instant message has been received
	/// </summary>
	/// <remarks>
	/// Type: Event.
	/// Target: Client.
	/// </remarks>
	public class InstantMessageReceivedEvent : BaseMessage {

		/// <summary>
		///	The that was received
		/// </summary>
		public InstantMessage				message;

		/// <exclude />
		public static bool operator == (InstantMessageReceivedEvent lhs, InstantMessageReceivedEvent rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (InstantMessageReceivedEvent lhs, InstantMessageReceivedEvent rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as InstantMessageReceivedEvent) == null) return false;
			if (!base.Equals(obj)) return false;	
			InstantMessageReceivedEvent myObj = (InstantMessageReceivedEvent)obj;		

			if (message != myObj.message) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			if (message != null) {
				xmlWriter.WriteStartElement(null, "message", null);
				message.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			string value;

			value = GetElement(sXML, "message");
			if (value != "") {
				message = new InstantMessage();
				message.DeserializeProperties(value);
			}

		}
	}


	/// <summary>
	///	Instant message was successfully sent
	/// </summary>
	/// <remarks>
	/// Type: Event.
	/// Target: Client.
	/// </remarks>
	public class InstantMessageDeliveredEvent : BaseMessage {
			
		public InstantMessage				message;

		/// <exclude />
		public static bool operator == (InstantMessageDeliveredEvent lhs, InstantMessageDeliveredEvent rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (InstantMessageDeliveredEvent lhs, InstantMessageDeliveredEvent rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as InstantMessageDeliveredEvent) == null) return false;
			if (!base.Equals(obj)) return false;	
			InstantMessageDeliveredEvent myObj = (InstantMessageDeliveredEvent)obj;		

			if (message != myObj.message) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			if (message != null) {
				xmlWriter.WriteStartElement(null, "message", null);
				message.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			string value;

			value = GetElement(sXML, "message");
			if (value != "") {
				message = new InstantMessage();
				message.DeserializeProperties(value);
			}

		}
	}
	
	
	/// <summary>
	///	Requests IM session state change
	/// </summary>
	/// <remarks>
	/// Type: Request.
	/// Target: Service Provider.
	/// </remarks>
	public class SetInstantMessageSessionStateRequest : BaseRequest {

		/// <summary>
		///	ID of the session whose state is to be changed
		/// </summary>
		public string						sessionId;

		/// <summary>
		///	The sender of the message requesting the state change
		/// </summary>
		public string						from;

		/// <summary>
		///	The requested state of the session
		/// </summary>
		public InstantMessageSessionState.TYPE	sessionState;

		/// <exclude />
		public static bool operator == (SetInstantMessageSessionStateRequest lhs, SetInstantMessageSessionStateRequest rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (SetInstantMessageSessionStateRequest lhs, SetInstantMessageSessionStateRequest rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as SetInstantMessageSessionStateRequest) == null) return false;
			if (!base.Equals(obj)) return false;	
			SetInstantMessageSessionStateRequest myObj = (SetInstantMessageSessionStateRequest)obj;		

			if (sessionId != myObj.sessionId) return false;
			if (from != myObj.from) return false;
			if (sessionState != myObj.sessionState) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			xmlWriter.WriteElementString("sessionId", sessionId);
			xmlWriter.WriteElementString("from", from);
			xmlWriter.WriteElementString("sessionState", InstantMessageSessionState.GetNameFromType(sessionState));

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			sessionId = GetElement(sXML, "sessionId");
			from = GetElement(sXML, "from");
			sessionState = InstantMessageSessionState.GetTypeFromName(GetElement(sXML, "sessionState"));

		}
	}


	/// <summary>
	///	An IM session state has changed
	/// </summary>
	/// <remarks>
	/// Type: Event.
	/// Target: Client.
	/// </remarks>
	public class InstantMessageSessionStateChangedEvent : BaseMessage {

		/// <summary>
		///	ID of the user of this client
		/// </summary>
		public string						userId;

		/// <summary>
		///	ID of the session whose state has changed
		/// </summary>
		public string						sessionId;

		/// <summary>
		///	The sender of the message requesting the state change
		/// </summary>
		public string						from;

		/// <summary>
		///	State of the session
		/// </summary>
		public InstantMessageSessionState.TYPE	state;

		/// <exclude />
		public static bool operator == (InstantMessageSessionStateChangedEvent lhs, InstantMessageSessionStateChangedEvent rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (InstantMessageSessionStateChangedEvent lhs, InstantMessageSessionStateChangedEvent rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as InstantMessageSessionStateChangedEvent) == null) return false;
			if (!base.Equals(obj)) return false;	
			InstantMessageSessionStateChangedEvent myObj = (InstantMessageSessionStateChangedEvent)obj;		

			if (userId != myObj.userId) return false;
			if (sessionId != myObj.sessionId) return false;
			if (from != myObj.from) return false;
			if (state != myObj.state) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			xmlWriter.WriteElementString("userId", userId);
			xmlWriter.WriteElementString("sessionId", sessionId);
			xmlWriter.WriteElementString("from", from);
			xmlWriter.WriteElementString("state", InstantMessageSessionState.GetNameFromType(state));

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			userId = GetElement(sXML, "userId");
			sessionId = GetElement(sXML, "sessionId");
			from = GetElement(sXML, "from");
			state = InstantMessageSessionState.GetTypeFromName(GetElement(sXML, "state"));

		}
	}


	/// <summary>
	///	An IM service provider has updated the user/service name mapping.
	/// </summary>
	/// <remarks>
	/// Type: Event.
	/// Target: Client.
	/// </remarks>
	public class InstantMessageIdentityUpdatedEvent : BaseMessage {

		public InstantMessageContactIdentity[]	identityMap;

		/// <exclude />
		public static bool operator == (InstantMessageIdentityUpdatedEvent lhs, InstantMessageIdentityUpdatedEvent rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (InstantMessageIdentityUpdatedEvent lhs, InstantMessageIdentityUpdatedEvent rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as InstantMessageIdentityUpdatedEvent) == null) return false;
			if (!base.Equals(obj)) return false;	
			InstantMessageIdentityUpdatedEvent myObj = (InstantMessageIdentityUpdatedEvent)obj;		
			
			if ((identityMap == null && myObj.identityMap != null) || (identityMap != null && myObj.identityMap == null)) return false;
			if (identityMap != null && myObj.identityMap != null) {
				if (identityMap.Length != myObj.identityMap.Length) return false;
				for (int i=0;i<identityMap.Length;i++) {						
					if (identityMap[i] != myObj.identityMap[i]) return false;
				}
			}

			return true;
		}
		
		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}
			
		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			if (identityMap != null) {
				foreach (InstantMessageContactIdentity child in identityMap) {
					if (child != null) {
						xmlWriter.WriteStartElement(null, "identityMap", null);
						child.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}
			
		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			int							index;
			string						value = "";
			System.Collections.ArrayList	ary = new ArrayList();

			index = 0;
			ary.Clear();
			value = GetElement(sXML, "identityMap", ref index);
			while (value != "") {
				InstantMessageContactIdentity myIdentityMap = new InstantMessageContactIdentity();
				myIdentityMap.DeserializeProperties(value);
				ary.Add(myIdentityMap);
				value = GetElement(sXML, "identityMap", ref index);
			}
			if (ary.Count > 0) {
				identityMap = new InstantMessageContactIdentity[ary.Count];
				for (int j=0;j<ary.Count;j++) {
					identityMap[j] = (InstantMessageContactIdentity)ary[j];
				}
			}
		}
	}


	/// <summary>
	///	An IM service provider does not know the end user's IM password. The end
	///	user needs to enter it and the client needs to send it to the service provider.
	///	If the proper password can't be entered for some reason, IM service should
	///	not be available.
	/// </summary>
	/// <remarks>
	/// Type: Event.
	/// Target: Client.
	/// </remarks>
	public class InstantMessagePasswordRequiredEvent : BaseMessage {
		
		public string						userId;

		/// <exclude />
		public static bool operator == (InstantMessagePasswordRequiredEvent lhs, InstantMessagePasswordRequiredEvent rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (InstantMessagePasswordRequiredEvent lhs, InstantMessagePasswordRequiredEvent rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as InstantMessagePasswordRequiredEvent) == null) return false;
			if (!base.Equals(obj)) return false;	
			InstantMessagePasswordRequiredEvent myObj = (InstantMessagePasswordRequiredEvent)obj;		

			if (userId != myObj.userId) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			xmlWriter.WriteElementString("userId", userId);

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			userId = GetElement(sXML, "userId");

		}
	}


	/// <summary>
	///	Requests that the IM service provider set the IM service password.
	/// </summary>
	/// <remarks>
	/// Type: Request.
	/// Target: Service Provider.
	/// </remarks>
	public class SetInstantMessagePasswordRequest : BaseRequest {

		public string						userId;

		public string						userPassword;

		/// <exclude />
		public static bool operator == (SetInstantMessagePasswordRequest lhs, SetInstantMessagePasswordRequest rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (SetInstantMessagePasswordRequest lhs, SetInstantMessagePasswordRequest rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as SetInstantMessagePasswordRequest) == null) return false;
			if (!base.Equals(obj)) return false;	
			SetInstantMessagePasswordRequest myObj = (SetInstantMessagePasswordRequest)obj;		

			if (userId != myObj.userId) return false;
			if (userPassword != myObj.userPassword) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			xmlWriter.WriteElementString("userId", userId);
			xmlWriter.WriteElementString("userPassword", userPassword);

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			userId = GetElement(sXML, "userId");
			userPassword = GetElement(sXML, "userPassword");

		}
	}


	/// <summary>
	///	Instant message contact. Used in InstantMessageContactRemovedEvent.
	/// </summary>
	/// <remarks>
	/// Type: Data object.
	/// </remarks>
	public class InstantMessageContact : XMLObject {

		/// <summary>
		///	Contact unique identifier
		/// </summary>
		public string						id;

		/// <summary>
		///	Contact Display name
		/// </summary>
		public string						name;

		/// <exclude />
		public static bool operator == (InstantMessageContact lhs, InstantMessageContact rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (InstantMessageContact lhs, InstantMessageContact rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as InstantMessageContact) == null) return false;
			if (!base.Equals(obj)) return false;	
			InstantMessageContact myObj = (InstantMessageContact)obj;		

			if (id != myObj.id) return false;
			if (name != myObj.name) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			xmlWriter.WriteElementString("id", id);

			xmlWriter.WriteElementString("name", name);

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			id = GetElement(sXML, "id");

			name = GetElement(sXML, "name");

		}
	}


	/// <summary>
	///	An Instant Message. Used in SendInstantMessageRequest, InstantMessageReceivedEvent
	///	and InstantMessageDeliveredEvent
	/// </summary>
	/// <remarks>
	/// Type: Data object.
	/// </remarks>
	public class InstantMessage : XMLObject {

		public string						sessionId;

		public InstantMessageSessionState.TYPE	sessionState;

		public InstantMessageType.TYPE		type;

		public string						from;

		public string						to;

		public string						body;

		public string						formattedBody;

		/// <value>
		///	True if the message was sent when the recipient was offline
		///</value>
		/// <remarks>
		///	If true then this message may have been sent some time in the past, not right
		///	now. Use timestamp to find out exactly when this message was sent.
		///</remarks>
		public bool						isOffline;
		
		public string						timestamp;

		/// <exclude />
		public static bool operator == (InstantMessage lhs, InstantMessage rhs) {
			if ((object)lhs == null && (object)rhs == null) return true;
			else if ((object)lhs == null || (object)rhs == null) return false;
			else return lhs.Equals(rhs);
		}

		/// <exclude />
		public static bool operator != (InstantMessage lhs, InstantMessage rhs) {
			return !(lhs == rhs);
		}
		
		/// <exclude />
		public override bool Equals(object obj) {

			if (((obj) as InstantMessage) == null) return false;
			if (!base.Equals(obj)) return false;	
			InstantMessage myObj = (InstantMessage)obj;		

			if (sessionId != myObj.sessionId) return false;
			if (sessionState != myObj.sessionState) return false;
			if (type != myObj.type) return false;
			if (from != myObj.from) return false;
			if (to != myObj.to) return false;
			if (body != myObj.body) return false;
			if (formattedBody != myObj.formattedBody) return false;
			if (isOffline != myObj.isOffline) return false;
			if (timestamp != myObj.timestamp) return false;

			return true;
		}

		/// <exclude />
		public override int GetHashCode() {
			// prevent warning since Equals() is overriden
			return base.GetHashCode();
		}

		/// <exclude />
		public override void SerializeProperties(XmlTextWriter xmlWriter) {

			xmlWriter.WriteElementString("sessionId", sessionId);
			xmlWriter.WriteElementString("sessionState", InstantMessageSessionState.GetNameFromType(sessionState));
			xmlWriter.WriteElementString("type", InstantMessageType.GetNameFromType(type));
			xmlWriter.WriteElementString("from", from);
			xmlWriter.WriteElementString("to", to);
			xmlWriter.WriteElementString("body", body);
			xmlWriter.WriteElementString("formattedBody", formattedBody);
			WriteBoolElement(xmlWriter, "isOffline", isOffline);
			xmlWriter.WriteElementString("timestamp", timestamp);

		}

		/// <exclude />
		public override void DeserializeProperties(string sXML) {

			sessionId = GetElement(sXML, "sessionId");
			sessionState = InstantMessageSessionState.GetTypeFromName(GetElement(sXML, "sessionState"));
			type = InstantMessageType.GetTypeFromName(GetElement(sXML, "type"));
			from = GetElement(sXML, "from");
			to = GetElement(sXML, "to");
			body = GetElement(sXML, "body");
			formattedBody = GetElement(sXML, "formattedBody");
			isOffline = GetElementAsBool(sXML, "isOffline");
			timestamp = GetElement(sXML, "timestamp");

		}
	}
}
