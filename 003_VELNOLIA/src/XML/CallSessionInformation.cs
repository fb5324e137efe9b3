// The VELNOLIA.XML CallSessionInformation, after the SparkManager class of the same name (007 CallSessionInformation.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
		/// <summary>
		/// Describes one call connection. Optional values carry a Specified flag or a null check,
		/// and the nested bridge data is read only when its element is present.
		/// </summary>
		public class CallSessionInformation: XMLObject 
		{
			public int connectionId;
			public string mediaType;
			public string remoteAddress; 
			public string remoteUserExtension; 
			public string remoteUserName; 
			public int remoteUserContactId; 
			/// <summary>
			/// Pairs with remoteUserContactId, which is written only when this is true and which
			/// DeserializeProperties marks from whether the element was found;
			/// conferenceIdSpecified and lineAppearanceIdSpecified work the same way.
			/// </summary>
			public bool remoteUserContactIdSpecified; 
			public BridgedSessionInformation bridgeInformation; 
			public bool isConferenceSession; 
			public int conferenceId; 
			public bool conferenceIdSpecified; 
			public int connectionState; 
			public ulong startTime; 
			public int lineAppearanceId; 
			public bool lineAppearanceIdSpecified; 
			public string lineAppearanceOwner; 
			public string lineAppearanceOwnerLabel; 
			/// <summary>
			/// Starts as true on a new object, but DeserializeProperties reassigns it from the
			/// outgoing element on every call.
			/// </summary>
			public bool outgoing = true; 
			public bool remoteSession; 


			public override void SerializeProperties(XmlTextWriter xmlWriter)
			{
				xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
				xmlWriter.WriteElementString("mediaType", mediaType);
				xmlWriter.WriteElementString("remoteAddress", remoteAddress);
				if (remoteUserExtension != null) xmlWriter.WriteElementString("remoteUserExtension", remoteUserExtension);
				xmlWriter.WriteElementString("remoteUserName", remoteUserName);
				if (remoteUserContactIdSpecified) xmlWriter.WriteElementString("remoteUserContactId", Convert.ToString(remoteUserContactId));
				
				// BridgedSessionInformation writes only its inner fields, so the bridgeInformation
				// wrapper is written here; DeserializeProperties looks up the same name to get
				// that inner XML back.
				if (bridgeInformation != null)
				{
					xmlWriter.WriteStartElement(null, "bridgeInformation" , null);
					bridgeInformation.SerializeProperties(xmlWriter);
					xmlWriter.WriteEndElement();
				}
				
				WriteBoolElement(xmlWriter, "isConferenceSession", isConferenceSession);
				if (conferenceIdSpecified) xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
				xmlWriter.WriteElementString("connectionState", Convert.ToString(connectionState));
				xmlWriter.WriteElementString("startTime", Convert.ToString(startTime));
				if (lineAppearanceIdSpecified) xmlWriter.WriteElementString("lineAppearanceId", Convert.ToString(lineAppearanceId));
				if (lineAppearanceOwner != null) xmlWriter.WriteElementString("lineAppearanceOwner", lineAppearanceOwner);
				if (lineAppearanceOwnerLabel != null) xmlWriter.WriteElementString("lineAppearanceOwnerLabel", lineAppearanceOwnerLabel);
				WriteBoolElement(xmlWriter, "remoteSession", remoteSession);
				WriteBoolElement(xmlWriter, "outgoing", outgoing);
			}

			public override void DeserializeProperties(string sXML)
			{
				// One flag serves all three optional ints. Each Specified field copies it right
				// after its read, before the next call passes the same variable by ref.
				bool tempBool = false;
				
				connectionId = GetElementAsInt(sXML, "connectionId");
				mediaType = GetElement(sXML, "mediaType");
				remoteAddress = GetElement(sXML, "remoteAddress");
				remoteUserExtension = GetElement(sXML, "remoteUserExtension");
				remoteUserName = GetElement(sXML, "remoteUserName");
				remoteUserContactId = GetElementAsInt(sXML, "remoteUserContactId", ref tempBool);				
				remoteUserContactIdSpecified = tempBool;
				
				string bridgeInformationXML = GetElement(sXML, "bridgeInformation");
				// An empty result means there is no bridge data, and the field is then left as it
				// was rather than cleared, so a reused object keeps an earlier bridge.
				if (bridgeInformationXML != "")
				{
					bridgeInformation = new BridgedSessionInformation();
					bridgeInformation.DeserializeProperties(bridgeInformationXML);
				}
				
				isConferenceSession = GetElementAsBool(sXML, "isConferenceSession");
				conferenceId = GetElementAsInt(sXML, "conferenceId", ref tempBool);
				conferenceIdSpecified = tempBool;
				connectionState = GetElementAsInt(sXML, "connectionState");
				// startTime is a ulong and is read with the matching ULong helper, so values above
				// the int range survive the round trip.
				startTime = GetElementAsULong(sXML, "startTime");
				lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId", ref tempBool);
				lineAppearanceIdSpecified = tempBool;
				lineAppearanceOwner = GetElement(sXML, "lineAppearanceOwner");
				lineAppearanceOwnerLabel = GetElement(sXML, "lineAppearanceOwnerLabel");
				remoteSession = GetElementAsBool(sXML, "remoteSession");
				outgoing = GetElementAsBool(sXML, "outgoing");
			}
		}
}
