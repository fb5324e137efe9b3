// The VELNOLIA.XML IncomingSessionEvent, after the SparkManager class of the same name (007 SparkMessages.cs).
using System;
using System.Xml;
using System.Collections;

namespace VELNOLIA.XML
{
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
}
