using System;
using System.Xml;
using System.Collections;
using Galdevia.Spark.Logger;

namespace SparkManager
{
	/// <summary>
	/// Response for the getSessionList request.
	/// </summary>
	public class GetSessionListResponse : BaseResponse
	{
		public				SessionInformation[]  									sessionList;			///<Unbounded list of session information.

		/// <summary>
		/// Binary equals operator.
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs equals rhs.</returns>
		public static bool operator == (GetSessionListResponse lhs, GetSessionListResponse rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
			if (((object)lhs == null) || ((object)rhs == null))
				return false;
			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Binary not-equals operator
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs does not equal rhs.</returns>
		public static bool operator != (GetSessionListResponse lhs, GetSessionListResponse rhs) { return !(lhs == rhs); }

		/// <summary>
		/// Compare this object with another.
		/// </summary>
		/// <param name="obj">Object to compare to.</param>
		/// <returns>True if objects are equal, else false.</returns>
		public override bool Equals(object obj)
		{
			if (obj as GetSessionListResponse == null)
				return false;
			if (!base.Equals(obj))
				return false;
			GetSessionListResponse gslr = (GetSessionListResponse)obj;
			if (((this.sessionList == null) && (gslr.sessionList != null)) ||
				((this.sessionList != null) && (gslr.sessionList == null)))
				return false;
			if ((this.sessionList != null) && (gslr.sessionList != null))
			{
				if (this.sessionList.Length != gslr.sessionList.Length)
					return false;
				for (int i = 0; i < this.sessionList.Length; i++)
				{
					if (this.sessionList[i] != gslr.sessionList[i])
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Return the hash code for the object.
		/// </summary>
		/// <returns>Hash code.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Serialize all properties using an XmlTextWriter.
		/// </summary>
		/// <param name="xmlWriter">Writer to output XML.</param>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			if (this.sessionList != null)
			{
				foreach (SessionInformation s in this.sessionList)
				{
					if (s != null)
					{
						xmlWriter.WriteStartElement(null, "sessionList", null);
						s.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}

		/// <summary>
		/// Deserialize all properties from an XML string.
		/// </summary>
		/// <param name="sXML">String containing XML info.</param>
		public override void DeserializeProperties(string sXML)
		{
			int startPtr;
			string blockXml = "";
			ArrayList arr = new ArrayList();

			// Session List
			startPtr = 0;
			arr.Clear();
			blockXml = GetElement(sXML, "sessionList", ref startPtr);
			while (blockXml != "")
			{
				SessionInformation newObj = new SessionInformation();
				newObj.DeserializeProperties(blockXml);
				arr.Add(newObj);
				blockXml = GetElement(sXML, "sessionList", ref startPtr);
			}
			if (arr.Count > 0)
			{
				this.sessionList = new SessionInformation[arr.Count];
				for (int i = 0; i < arr.Count; i++)
				{
					this.sessionList[i] = (SessionInformation)arr[i];
				}
			}
		}
	}

	/// <summary>
	/// SPARK event for an incoming session
	/// </summary>
	public class IncomingSessionEvent : BaseMessage
	{
		public				int											connectionId;			///<Connection identifier.
		public				string											mediaType;				///<Media type(s).
		public				string											remoteAddress;			///<Remote party address, either a full SIP URI or PSTN number. 
		public				string											remoteUserExtension;	///<Remote user extension. 
		public				string											remoteUserName;			///<Remote user name. 
		public				int												remoteUserContactId;	///<Remote user system identifier. 
		public				bool											remoteUserContactIdSpecified;
		public				string											subject;				///<Call subject.
		public				bool											remoteSession;			///<Flag to indicate origin of call. 
		public				bool											idPrivacySet;			///<Privacy indicator. 
		public				int												lineAppearanceId;		///<Identifier of the line appearance for this session. 
		public				string											lineAppearanceOwner;	///<User who owns the line appearance for this session. 
		public				RedirectReason.TYPE								redirectReason;			///<The hunt group redirect reason. 
		public				string											redirectName;			///<The redirected name. 
		public				string											redirectNumber;			///<The redirected number. 
		public				Property[]										propertyList;			///<List of properties.
		public				int												ringMode;				///<Default, long, short, or abbreviated ring.
		public				bool											ringModeSpecified;

		/// <summary>
		/// Binary equals operator.
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs equals rhs.</returns>
		public static bool operator == (IncomingSessionEvent lhs, IncomingSessionEvent rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
			if (((object)lhs == null) || ((object)rhs == null))
				return false;
			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Binary not-equals operator
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs does not equal rhs.</returns>
		public static bool operator != (IncomingSessionEvent lhs, IncomingSessionEvent rhs) { return !(lhs == rhs); }

		/// <summary>
		/// Compare this object with another.
		/// </summary>
		/// <param name="obj">Object to compare to.</param>
		/// <returns>True if objects are equal, else false.</returns>
		public override bool Equals(object obj)
		{
			if (obj as IncomingSessionEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			IncomingSessionEvent o = (IncomingSessionEvent)obj;
			if (this.connectionId != o.connectionId)
				return false;
			if (this.mediaType != o.mediaType)
				return false;
			if (this.remoteAddress != o.remoteAddress)
				return false;
			if (this.remoteUserExtension != o.remoteUserExtension)
				return false;
			if (this.remoteUserName != o.remoteUserName)
				return false;
			if (this.remoteUserContactId != o.remoteUserContactId)
				return false;
			if (this.remoteUserContactIdSpecified != o.remoteUserContactIdSpecified)
				return false;
			if (this.subject != o.subject)
				return false;
			if (this.remoteSession != o.remoteSession)
				return false;
			if (this.idPrivacySet != o.idPrivacySet)
				return false;
			if (this.lineAppearanceId != o.lineAppearanceId)
				return false;
			if (this.lineAppearanceOwner != o.lineAppearanceOwner)
				return false;
			if (this.redirectReason != o.redirectReason)
				return false;
			if (this.redirectName != o.redirectName)
				return false;
			if (this.redirectNumber != o.redirectNumber)
				return false;
			if (((this.propertyList == null) && (o.propertyList != null)) ||
				((this.propertyList != null) && (o.propertyList == null)))
				return false;
			if ((this.propertyList != null) && (o.propertyList != null))
			{
				if (this.propertyList.Length != o.propertyList.Length)
					return false;
				for (int i = 0; i < this.propertyList.Length; i++)
				{
					if (this.propertyList[i] != o.propertyList[i])
						return false;
				}
			}
			if (this.ringMode != o.ringMode)
				return false;
			if (this.ringModeSpecified != o.ringModeSpecified)
				return false;
			return true;
		}

		/// <summary>
		/// Return the hash code for the object.
		/// </summary>
		/// <returns>Hash code.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Serialize all properties using an XmlTextWriter.
		/// </summary>
		/// <param name="xmlWriter">Writer to output XML.</param>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", Convert.ToString(this.connectionId));
			xmlWriter.WriteElementString("mediaType", this.mediaType);
			xmlWriter.WriteElementString("remoteAddress", this.remoteAddress);
			if (this.remoteUserExtension != null)
				xmlWriter.WriteElementString("remoteUserExtension", this.remoteUserExtension);
			xmlWriter.WriteElementString("remoteUserName", this.remoteUserName);
			if (remoteUserContactIdSpecified)
				xmlWriter.WriteElementString("remoteUserContactId", Convert.ToString(this.remoteUserContactId));
			xmlWriter.WriteElementString("subject", this.subject);
			WriteBoolElement(xmlWriter, "remoteSession", this.remoteSession);
			WriteBoolElement(xmlWriter, "idPrivacySet", this.idPrivacySet);
			xmlWriter.WriteElementString("lineAppearanceId", Convert.ToString(this.lineAppearanceId));
			if (this.lineAppearanceOwner != null)
				xmlWriter.WriteElementString("lineAppearanceOwner", this.lineAppearanceOwner);
			xmlWriter.WriteElementString("redirectReason", RedirectReason.GetNameFromType(this.redirectReason));
			if (this.redirectName != null)
				xmlWriter.WriteElementString("redirectName", this.redirectName);
			if (this.redirectNumber != null)
				xmlWriter.WriteElementString("redirectNumber", this.redirectNumber);
			if (this.propertyList != null)
			{
				xmlWriter.WriteStartElement(null, "propertyList", null);
				foreach (Property p in this.propertyList)
				{
					if (p != null)
					{
						xmlWriter.WriteStartElement(null, "property", null);
						p.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
            if (ringModeSpecified)
                xmlWriter.WriteElementString("ringMode", Convert.ToString(this.ringMode));
		}

		/// <summary>
		/// Deserialize all properties from an XML string.
		/// </summary>
		/// <param name="sXML">String containing XML info.</param>
		public override void DeserializeProperties(string sXML)
		{
			int startPtr;
			string blockXml = "";
			ArrayList arr = new ArrayList();
			bool bPresent = false;

            this.connectionId = GetElementAsInt(sXML, "connectionId");
            this.mediaType = GetElement(sXML, "mediaType");
            this.remoteAddress = GetElement(sXML, "remoteAddress");
			this.remoteUserExtension = GetElement(sXML, "remoteUserExtension");
			this.remoteUserName = GetElement(sXML, "remoteUserName");
            this.remoteUserContactId = GetElementAsInt(sXML, "remoteUserContactId", ref bPresent);
			this.remoteUserContactIdSpecified = bPresent;
			this.subject = GetElement(sXML, "subject");
			this.remoteSession = GetElementAsBool(sXML, "remoteSession");
			this.idPrivacySet = GetElementAsBool(sXML, "idPrivacySet");
			this.lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId");
			this.lineAppearanceOwner = GetElement(sXML, "lineAppearanceOwner");
			this.redirectReason = RedirectReason.GetTypeFromName(GetElement(sXML, "redirectReason"));
			this.redirectName = GetElement(sXML, "redirectName");
			this.redirectNumber = GetElement(sXML, "redirectNumber");

			// Property List
			startPtr = 0;
			arr.Clear();
			string blockList = GetElement(sXML, "propertyList");
			blockXml = GetElement(blockList, "property", ref startPtr);
			while (blockXml != "")
			{
				Property newObj = new Property();
				newObj.DeserializeProperties(blockXml);
				arr.Add(newObj);
				blockXml = GetElement(blockList, "property", ref startPtr);
			}
			if (arr.Count > 0)
			{
				this.propertyList = new Property[arr.Count];
				for (int i = 0; i < arr.Count; i++)
				{
					this.propertyList[i] = (Property)arr[i];
				}
			}

			this.ringMode = GetElementAsInt(sXML, "ringMode", ref bPresent);
			this.ringModeSpecified = bPresent;
        }
	}

	/// <summary>
	/// SPARK event for a session created
	/// </summary>
	public class SessionCreatedEvent : BaseMessage
	{
		public				int											connectionId;			///<Connection identifier.
		public				int											conferenceId;			///<Conference identifier.
		public				bool										conferenceIdSpecified;
		public				string										mediaType;				///<Media type(s).
		public				string										remoteAddress;			///<Remote party address, either a full SIP URI or PSTN number. 
		public				string										remoteUserExtension;	///<Remote user extension. 
		public				string										remoteUserName;			///<Remote user name. 
		public				int											remoteUserContactId;	///<Remote user system identifier. 
		public				bool										remoteUserContactIdSpecified;
		public				string										subject;				///<Call subject.
		public				int											lineAppearanceId;		///<Identifier of the line appearance for this session. 
		public				string										lineAppearanceOwner;	///<User who owns the line appearance for this session. 
		public				bool										remoteSession;			///<Flag to indicate origin of call. 
		public				bool										outgoing = true;		///<Flag to indicate direction of the call.
		public				RedirectReason.TYPE							redirectReason;			///<The hunt group redirect reason. 
		public				string										redirectName;			///<The redirected name. 
		public				string										redirectNumber;			///<The redirected number. 
		public				Property[]									propertyList;			///<List of properties.
		public				bool										emergencyCall;
        public              bool                                        editDialing;

		/// <summary>
		/// Binary equals operator.
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs equals rhs.</returns>
		public static bool operator == (SessionCreatedEvent lhs, SessionCreatedEvent rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
			if (((object)lhs == null) || ((object)rhs == null))
				return false;
			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Binary not-equals operator
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs does not equal rhs.</returns>
		public static bool operator != (SessionCreatedEvent lhs, SessionCreatedEvent rhs) { return !(lhs == rhs); }

		/// <summary>
		/// Compare this object with another.
		/// </summary>
		/// <param name="obj">Object to compare to.</param>
		/// <returns>True if objects are equal, else false.</returns>
		public override bool Equals(object obj)
		{
			if (obj as SessionCreatedEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			SessionCreatedEvent o = (SessionCreatedEvent)obj;
			if (this.connectionId != o.connectionId)
				return false;
			if (this.conferenceId != o.conferenceId)
				return false;
			if (this.conferenceIdSpecified != o.conferenceIdSpecified)
				return false;
			if (this.mediaType != o.mediaType)
				return false;
			if (this.remoteAddress != o.remoteAddress)
				return false;
			if (this.remoteUserExtension != o.remoteUserExtension)
				return false;
			if (this.remoteUserName != o.remoteUserName)
				return false;
			if (this.remoteUserContactId != o.remoteUserContactId)
				return false;
			if (this.remoteUserContactIdSpecified != o.remoteUserContactIdSpecified)
				return false;
			if (this.subject != o.subject)
				return false;
			if (this.lineAppearanceId != o.lineAppearanceId)
				return false;
			if (this.lineAppearanceOwner != o.lineAppearanceOwner)
				return false;
			if (this.remoteSession != o.remoteSession)
				return false;
			if (this.redirectReason != o.redirectReason)
				return false;
			if (this.redirectName != o.redirectName)
				return false;
			if (this.redirectNumber != o.redirectNumber)
				return false;
			if (((this.propertyList == null) && (o.propertyList != null)) ||
				((this.propertyList != null) && (o.propertyList == null)))
				return false;
			if ((this.propertyList != null) && (o.propertyList != null))
			{
				if (this.propertyList.Length != o.propertyList.Length)
					return false;
				for (int i = 0; i < this.propertyList.Length; i++)
				{
					if (this.propertyList[i] != o.propertyList[i])
						return false;
				}
			}
			if (this.emergencyCall != o.emergencyCall)
				return false;
			if (this.editDialing != o.editDialing)
				return false;
			if (this.outgoing != o.outgoing)
				return false;
			return true;
		}

		/// <summary>
		/// Return the hash code for the object.
		/// </summary>
		/// <returns>Hash code.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Serialize all properties using an XmlTextWriter.
		/// </summary>
		/// <param name="xmlWriter">Writer to output XML.</param>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", Convert.ToString(this.connectionId));
			if (conferenceIdSpecified)
				xmlWriter.WriteElementString("conferenceId", Convert.ToString(this.conferenceId));
			xmlWriter.WriteElementString("mediaType", this.mediaType);
			xmlWriter.WriteElementString("remoteAddress", this.remoteAddress);
			if (this.remoteUserExtension != null)
				xmlWriter.WriteElementString("remoteUserExtension", this.remoteUserExtension);
			xmlWriter.WriteElementString("remoteUserName", this.remoteUserName);
			if (remoteUserContactIdSpecified)
				xmlWriter.WriteElementString("remoteUserContactId", Convert.ToString(this.remoteUserContactId));
			xmlWriter.WriteElementString("subject", this.subject);
			xmlWriter.WriteElementString("lineAppearanceId", Convert.ToString(this.lineAppearanceId));
			if (this.lineAppearanceOwner != null)
				xmlWriter.WriteElementString("lineAppearanceOwner", this.lineAppearanceOwner);
			WriteBoolElement(xmlWriter, "remoteSession", this.remoteSession);
			xmlWriter.WriteElementString("redirectReason", RedirectReason.GetNameFromType(this.redirectReason));
			if (this.redirectName != null)
				xmlWriter.WriteElementString("redirectName", this.redirectName);
			if (this.redirectNumber != null)
				xmlWriter.WriteElementString("redirectNumber", this.redirectNumber);
			if (this.propertyList != null)
			{
				xmlWriter.WriteStartElement(null, "propertyList", null);
				foreach (Property p in this.propertyList)
				{
					if (p != null)
					{
						xmlWriter.WriteStartElement(null, "property", null);
						p.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
			WriteBoolElement(xmlWriter, "emergencyCall", this.emergencyCall);
            WriteBoolElement(xmlWriter, "editDialing", this.editDialing);
			WriteBoolElement(xmlWriter, "outgoing", this.outgoing);
		}

		/// <summary>
		/// Deserialize all properties from an XML string.
		/// </summary>
		/// <param name="sXML">String containing XML info.</param>
		public override void DeserializeProperties(string sXML)
		{
			int startPtr;
			string blockXml = "";
			ArrayList arr = new ArrayList();
			bool bPresent = false;

            this.connectionId = GetElementAsInt(sXML, "connectionId");
            this.conferenceId = GetElementAsInt(sXML, "conferenceId", ref bPresent);
			this.conferenceIdSpecified = bPresent;
            this.mediaType = GetElement(sXML, "mediaType");
            this.remoteAddress = GetElement(sXML, "remoteAddress");
			this.remoteUserExtension = GetElement(sXML, "remoteUserExtension");
			this.remoteUserName = GetElement(sXML, "remoteUserName");
            this.remoteUserContactId = GetElementAsInt(sXML, "remoteUserContactId", ref bPresent);
			this.remoteUserContactIdSpecified = bPresent;
			this.subject = GetElement(sXML, "subject");
			this.lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId");
			this.lineAppearanceOwner = GetElement(sXML, "lineAppearanceOwner");
			this.remoteSession = GetElementAsBool(sXML, "remoteSession");
			this.redirectReason = RedirectReason.GetTypeFromName(GetElement(sXML, "redirectReason"));
			this.redirectName = GetElement(sXML, "redirectName");
			this.redirectNumber = GetElement(sXML, "redirectNumber");

			// Property List
			startPtr = 0;
			arr.Clear();
			string blockList = GetElement(sXML, "propertyList");
			blockXml = GetElement(blockList, "property", ref startPtr);
			while (blockXml != "")
			{
				Property newObj = new Property();
				newObj.DeserializeProperties(blockXml);
				arr.Add(newObj);
				blockXml = GetElement(blockList, "property", ref startPtr);
			}
			if (arr.Count > 0)
			{
				this.propertyList = new Property[arr.Count];
				for (int i = 0; i < arr.Count; i++)
				{
					this.propertyList[i] = (Property)arr[i];
				}
			}
			this.emergencyCall = GetElementAsBool(sXML, "emergencyCall");
            this.editDialing = GetElementAsBool(sXML, "editDialing");
			this.outgoing = GetElementAsBool(sXML, "outgoing");
		}
	}

	/// <summary>
	/// SPARK event for a redirect created.
	/// </summary>
	public class RedirectCreatedEvent : BaseMessage
	{
		public				int											connectionId;			///<Connection identifier.
		public				string										mediaType;				///<Media type(s).
		public				string										remoteAddress;			///<Remote party address, either a full SIP URI or PSTN number. 
		public				string										remoteUserName;			///<Remote user name. 
		public				int											remoteUserContactId;	///<Remote user system identifier. 
		public				bool										remoteUserContactIdSpecified;
		public				string										subject;				///<Call subject.
		public				int											lineAppearanceId;		///<Identifier of the line appearance for this session. 
		public				string										lineAppearanceOwner;	///<User who owns the line appearance for this session. 
		public				Property[]									propertyList;			///<List of properties.

		/// <summary>
		/// Binary equals operator.
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs equals rhs.</returns>
		public static bool operator == (RedirectCreatedEvent lhs, RedirectCreatedEvent rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
			if (((object)lhs == null) || ((object)rhs == null))
				return false;
			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Binary not-equals operator
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs does not equal rhs.</returns>
		public static bool operator != (RedirectCreatedEvent lhs, RedirectCreatedEvent rhs) { return !(lhs == rhs); }

		/// <summary>
		/// Compare this object with another.
		/// </summary>
		/// <param name="obj">Object to compare to.</param>
		/// <returns>True if objects are equal, else false.</returns>
		public override bool Equals(object obj)
		{
			if (obj as RedirectCreatedEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			RedirectCreatedEvent o = (RedirectCreatedEvent)obj;
			if (this.connectionId != o.connectionId)
				return false;
			if (this.mediaType != o.mediaType)
				return false;
			if (this.remoteAddress != o.remoteAddress)
				return false;
			if (this.remoteUserName != o.remoteUserName)
				return false;
			if (this.remoteUserContactId != o.remoteUserContactId)
				return false;
			if (this.remoteUserContactIdSpecified != o.remoteUserContactIdSpecified)
				return false;
			if (this.subject != o.subject)
				return false;
			if (this.lineAppearanceId != o.lineAppearanceId)
				return false;
			if (this.lineAppearanceOwner != o.lineAppearanceOwner)
				return false;
			if (((this.propertyList == null) && (o.propertyList != null)) ||
				((this.propertyList != null) && (o.propertyList == null)))
				return false;
			if ((this.propertyList != null) && (o.propertyList != null))
			{
				if (this.propertyList.Length != o.propertyList.Length)
					return false;
				for (int i = 0; i < this.propertyList.Length; i++)
				{
					if (this.propertyList[i] != o.propertyList[i])
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Return the hash code for the object.
		/// </summary>
		/// <returns>Hash code.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Serialize all properties using an XmlTextWriter.
		/// </summary>
		/// <param name="xmlWriter">Writer to output XML.</param>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", Convert.ToString(this.connectionId));
			xmlWriter.WriteElementString("mediaType", this.mediaType);
			xmlWriter.WriteElementString("remoteAddress", this.remoteAddress);
			xmlWriter.WriteElementString("remoteUserName", this.remoteUserName);
			if (remoteUserContactIdSpecified)
				xmlWriter.WriteElementString("remoteUserContactId", Convert.ToString(this.remoteUserContactId));
			xmlWriter.WriteElementString("subject", this.subject);
			xmlWriter.WriteElementString("lineAppearanceId", Convert.ToString(this.lineAppearanceId));
			if (this.lineAppearanceOwner != null)
				xmlWriter.WriteElementString("lineAppearanceOwner", this.lineAppearanceOwner);
			if (this.propertyList != null)
			{
				xmlWriter.WriteStartElement(null, "propertyList", null);
				foreach (Property p in this.propertyList)
				{
					if (p != null)
					{
						xmlWriter.WriteStartElement(null, "property", null);
						p.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Deserialize all properties from an XML string.
		/// </summary>
		/// <param name="sXML">String containing XML info.</param>
		public override void DeserializeProperties(string sXML)
		{
			int startPtr;
			string blockXml = "";
			ArrayList arr = new ArrayList();
			bool bPresent = false;

            this.connectionId = GetElementAsInt(sXML, "connectionId");
            this.mediaType = GetElement(sXML, "mediaType");
            this.remoteAddress = GetElement(sXML, "remoteAddress");
			this.remoteUserName = GetElement(sXML, "remoteUserName");
            this.remoteUserContactId = GetElementAsInt(sXML, "remoteUserContactId", ref bPresent);
			this.remoteUserContactIdSpecified = bPresent;
			this.subject = GetElement(sXML, "subject");
			this.lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId");
			this.lineAppearanceOwner = GetElement(sXML, "lineAppearanceOwner");

			// Property List
			startPtr = 0;
			arr.Clear();
			string blockList = GetElement(sXML, "propertyList");
			blockXml = GetElement(blockList, "property", ref startPtr);
			while (blockXml != "")
			{
				Property newObj = new Property();
				newObj.DeserializeProperties(blockXml);
				arr.Add(newObj);
				blockXml = GetElement(blockList, "property", ref startPtr);
			}
			if (arr.Count > 0)
			{
				this.propertyList = new Property[arr.Count];
				for (int i = 0; i < arr.Count; i++)
				{
					this.propertyList[i] = (Property)arr[i];
				}
			}
		}
	}

	/// <summary>
	/// SPARK event for a session updated
	/// </summary>
	public class SessionUpdatedEvent : BaseMessage
	{
		public				int											connectionId;			///<Connection identifier.
		public				int											conferenceId;			///<Conference identifier.
		public				bool										conferenceIdSpecified;
		public				string										mediaType;				///<Media type(s).
		public				string										remoteAddress;			///<Remote party address, either a full SIP URI or PSTN number. 
		public				string										remoteUserExtension;	///<Remote user extension. 
		public				string										remoteUserName;			///<Remote user name. 
		public				int											remoteUserContactId;	///<Remote user system identifier. 
		public				bool										remoteUserContactIdSpecified;
		public				bool										remoteSession;			///<Flag to indicate origin of call. 
		public				string										subject;				///<Call subject.
		public				Property[]									propertyList;			///<List of properties.
		public				bool										inDialingState;			///<Indicates whether the protocol adapter is still in the process of dialing.
		public				bool										isPrivacyIdSet;			///<Indicates whether the originator has set the Privacy option when the call was initiated.

		/// <summary>
		/// Binary equals operator.
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs equals rhs.</returns>
		public static bool operator == (SessionUpdatedEvent lhs, SessionUpdatedEvent rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
			if (((object)lhs == null) || ((object)rhs == null))
				return false;
			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Binary not-equals operator
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs does not equal rhs.</returns>
		public static bool operator != (SessionUpdatedEvent lhs, SessionUpdatedEvent rhs) { return !(lhs == rhs); }

		/// <summary>
		/// Compare this object with another.
		/// </summary>
		/// <param name="obj">Object to compare to.</param>
		/// <returns>True if objects are equal, else false.</returns>
		public override bool Equals(object obj)
		{
			if (obj as SessionUpdatedEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			SessionUpdatedEvent o = (SessionUpdatedEvent)obj;
			if (this.connectionId != o.connectionId)
				return false;
			if (this.conferenceId != o.conferenceId)
				return false;
			if (this.conferenceIdSpecified != o.conferenceIdSpecified)
				return false;
			if (this.mediaType != o.mediaType)
				return false;
			if (this.remoteAddress != o.remoteAddress)
				return false;
			if (this.remoteUserExtension != o.remoteUserExtension)
				return false;
			if (this.remoteUserName != o.remoteUserName)
				return false;
			if (this.remoteUserContactId != o.remoteUserContactId)
				return false;
			if (this.remoteUserContactIdSpecified != o.remoteUserContactIdSpecified)
				return false;
			if (this.remoteSession != o.remoteSession)
				return false;
			if (this.subject != o.subject)
				return false;
			if (((this.propertyList == null) && (o.propertyList != null)) ||
				((this.propertyList != null) && (o.propertyList == null)))
				return false;
			if ((this.propertyList != null) && (o.propertyList != null))
			{
				if (this.propertyList.Length != o.propertyList.Length)
					return false;
				for (int i = 0; i < this.propertyList.Length; i++)
				{
					if (this.propertyList[i] != o.propertyList[i])
						return false;
				}
			}
			if (this.inDialingState != o.inDialingState)
				return false;
			if (this.isPrivacyIdSet != o.isPrivacyIdSet)
				return false;
			return true;
		}

		/// <summary>
		/// Return the hash code for the object.
		/// </summary>
		/// <returns>Hash code.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Serialize all properties using an XmlTextWriter.
		/// </summary>
		/// <param name="xmlWriter">Writer to output XML.</param>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", Convert.ToString(this.connectionId));
			if (conferenceIdSpecified)
				xmlWriter.WriteElementString("conferenceId", Convert.ToString(this.conferenceId));
			if (this.mediaType != null)
				xmlWriter.WriteElementString("mediaType", this.mediaType);
			if (this.remoteAddress != null)
				xmlWriter.WriteElementString("remoteAddress", this.remoteAddress);
			if (this.remoteUserExtension != null)
				xmlWriter.WriteElementString("remoteUserExtension", this.remoteUserExtension);
			if (this.remoteUserName != null)
				xmlWriter.WriteElementString("remoteUserName", this.remoteUserName);
			if (remoteUserContactIdSpecified)
				xmlWriter.WriteElementString("remoteUserContactId", Convert.ToString(this.remoteUserContactId));
			WriteBoolElement(xmlWriter, "remoteSession", this.remoteSession);
			if (this.subject != null)
				xmlWriter.WriteElementString("subject", this.subject);
			if (this.propertyList != null)
			{
				xmlWriter.WriteStartElement(null, "propertyList", null);
				foreach (Property p in this.propertyList)
				{
					if (p != null)
					{
						xmlWriter.WriteStartElement(null, "property", null);
						p.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
			WriteBoolElement(xmlWriter, "inDialingState", this.inDialingState);
			WriteBoolElement(xmlWriter, "isPrivacyIdSet", this.isPrivacyIdSet);
		}

		/// <summary>
		/// Deserialize all properties from an XML string.
		/// </summary>
		/// <param name="sXML">String containing XML info.</param>
		public override void DeserializeProperties(string sXML)
		{
			int startPtr;
			string blockXml = "";
			ArrayList arr = new ArrayList();
			bool bPresent = false;

            this.connectionId = GetElementAsInt(sXML, "connectionId");
            this.conferenceId = GetElementAsInt(sXML, "conferenceId", ref bPresent);
			this.conferenceIdSpecified = bPresent;
			this.mediaType = GetElement(sXML, "mediaType");
			this.remoteAddress = GetElement(sXML, "remoteAddress");
			this.remoteUserExtension = GetElement(sXML, "remoteUserExtension");
			this.remoteUserName = GetElement(sXML, "remoteUserName");
            this.remoteUserContactId = GetElementAsInt(sXML, "remoteUserContactId", ref bPresent);
			this.remoteUserContactIdSpecified = bPresent;
			this.remoteSession = GetElementAsBool(sXML, "remoteSession");
			this.subject = GetElement(sXML, "subject");

			// Property List
			startPtr = 0;
			arr.Clear();
			string blockList = GetElement(sXML, "propertyList");
			blockXml = GetElement(blockList, "property", ref startPtr);
			while (blockXml != "")
			{
				Property newObj = new Property();
				newObj.DeserializeProperties(blockXml);
				arr.Add(newObj);
				blockXml = GetElement(blockList, "property", ref startPtr);
			}
			if (arr.Count > 0)
			{
				this.propertyList = new Property[arr.Count];
				for (int i = 0; i < arr.Count; i++)
				{
					this.propertyList[i] = (Property)arr[i];
				}
			}
			this.inDialingState = GetElementAsBool(sXML, "inDialingState");
			this.isPrivacyIdSet = GetElementAsBool(sXML, "isPrivacyIdSet");
		}
	}

	/// <summary>
	/// Request to change the session media capabilities.
	/// </summary>
	public class ChangeSessionMediaCapabilitiesRequest : BaseRequest
	{
		public				int														connectionId;			///<Connection identifier.
		public				MediaAction.TYPE										action;					///<Action to perform on media.
		public				MediaType.TYPE[]										mediaType;				///<List of media to add/remove.

		/// <summary>
		/// Binary equals operator.
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs equals rhs.</returns>
		public static bool operator == (ChangeSessionMediaCapabilitiesRequest lhs, ChangeSessionMediaCapabilitiesRequest rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
			if (((object)lhs == null) || ((object)rhs == null))
				return false;
			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Binary not-equals operator
		/// </summary>
		/// <param name="lhs">Left side of comparison.</param>
		/// <param name="rhs">Right side of comparison.</param>
		/// <returns>True if lhs does not equal rhs.</returns>
		public static bool operator != (ChangeSessionMediaCapabilitiesRequest lhs, ChangeSessionMediaCapabilitiesRequest rhs) { return !(lhs == rhs); }

		/// <summary>
		/// Compare this object with another.
		/// </summary>
		/// <param name="obj">Object to compare to.</param>
		/// <returns>True if objects are equal, else false.</returns>
		public override bool Equals(object obj)
		{
			if (obj as ChangeSessionMediaCapabilitiesRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
			ChangeSessionMediaCapabilitiesRequest cms = (ChangeSessionMediaCapabilitiesRequest)obj;
			if (this.connectionId != cms.connectionId)
				return false;
			if (this.action != cms.action)
				return false;
			if (((this.mediaType == null) && (cms.mediaType != null)) ||
				((this.mediaType != null) && (cms.mediaType == null)))
				return false;
			if ((this.mediaType != null) && (cms.mediaType != null))
			{
				if (this.mediaType.Length != cms.mediaType.Length)
					return false;
				for (int i = 0; i < this.mediaType.Length; i++)
				{
					if (this.mediaType[i] != cms.mediaType[i])
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Return the hash code for the object.
		/// </summary>
		/// <returns>Hash code.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Serialize all properties using an XmlTextWriter.
		/// </summary>
		/// <param name="xmlWriter">Writer to output XML.</param>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", Convert.ToString(this.connectionId));
			xmlWriter.WriteElementString("action", MediaAction.GetNameFromType(this.action));
			if (this.mediaType != null)
			{
				foreach (MediaType.TYPE mt in this.mediaType)
				{
					xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(mt));
				}
			}
		}

		/// <summary>
		/// Deserialize all properties from an XML string.
		/// </summary>
		/// <param name="sXML">String containing XML info.</param>
		public override void DeserializeProperties(string sXML)
		{
			int startPtr;
			string blockXml = "";
			ArrayList arr = new ArrayList();

            this.connectionId = GetElementAsInt(sXML, "connectionId");
            this.action = MediaAction.GetTypeFromName(GetElement(sXML, "action"));

			// Media Types
			startPtr = 0;
			arr.Clear();
			blockXml = GetElement(sXML, "mediaType", ref startPtr);
			while (blockXml != "")
			{
				MediaType.TYPE newObj = MediaType.TYPE.UNDEFINED;
				newObj = MediaType.GetTypeFromName(blockXml);
				arr.Add(newObj);
				blockXml = GetElement(sXML, "mediaType", ref startPtr);
			}
			if (arr.Count > 0)
			{
				this.mediaType = new MediaType.TYPE[arr.Count];
				for (int i = 0; i < arr.Count; i++)
				{
					this.mediaType[i] = (MediaType.TYPE)arr[i];
				}
			}
        }
    }
    
}
