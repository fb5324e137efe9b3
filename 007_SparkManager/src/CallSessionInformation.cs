/*
 * Holds the state of one call session and converts it to and from XML through the XMLObject hooks
 * SerializeProperties and DeserializeProperties. Optional integers have a companion Specified
 * flag: the flag decides whether the element is written, and it is set from the flag returned by
 * the read. An optional bridged-session record is nested inside its own element. Equals compares
 * every field after the base check, and the == and != operators route through Equals.
 */
namespace SparkManager
{
using System;
using System.Xml;

 
		public class CallSessionInformation: XMLObject 
		{
			public int connectionId;
			public string mediaType;
			public string remoteAddress; 
			public string remoteUserExtension; 
			public string remoteUserName; 
			public int remoteUserContactId; 
			/// <summary>
			/// Pairs with remoteUserContactId: SerializeProperties writes that element only when
			/// this flag is true. A contact id of 0 with the flag false is therefore left out.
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
			/// A fresh instance counts as outgoing; DeserializeProperties overwrites this from the
			/// outgoing element.
			/// </summary>
			public bool outgoing = true; 
			public bool remoteSession; 
			
			public static bool operator == (CallSessionInformation lhs, CallSessionInformation rhs)
			{
				// Casting to object forces a reference comparison. Using == on the typed operands
				// here would call this operator again and recurse without end. Two nulls are
				// equal, and exactly one null is not.
				if (((object) lhs == null) && ((object) rhs == null)) return true;
				if (((object) lhs == null) || ((object) rhs == null)) return false;
				return lhs.Equals(rhs);				
			}	

			public static bool operator != (CallSessionInformation lhs, CallSessionInformation rhs)
			{
				return !(lhs == rhs);
			}

			public override bool Equals(object obj)
			{

				// The as-cast gives null for a null argument or a different type. Comparing that
				// result to null goes through the operator above, whose null checks return before
				// Equals is reached again.
				if ((obj as CallSessionInformation) == null) return false;
				if (!base.Equals(obj)) return false;

				CallSessionInformation comparison = (CallSessionInformation) obj;

				if (connectionId != comparison.connectionId) return false;
				if (mediaType != comparison.mediaType) return false;
				if (remoteAddress != comparison.remoteAddress) return false;
				if (remoteUserExtension != comparison.remoteUserExtension) return false;
				if (remoteUserName != comparison.remoteUserName) return false;
				if (remoteUserContactId != comparison.remoteUserContactId) return false;
				if (remoteUserContactIdSpecified != comparison.remoteUserContactIdSpecified) return false;
				// This comparison uses the != operator of BridgedSessionInformation rather than
				// comparing its fields here.
				if (bridgeInformation != comparison.bridgeInformation) return false;
				if (isConferenceSession != comparison.isConferenceSession) return false;
				if (conferenceId != comparison.conferenceId) return false;
				if (conferenceIdSpecified != comparison.conferenceIdSpecified) return false;
				if (connectionState != comparison.connectionState) return false;
				if (startTime != comparison.startTime) return false;
				if (lineAppearanceId != comparison.lineAppearanceId) return false;
				if (lineAppearanceIdSpecified != comparison.lineAppearanceIdSpecified) return false;
				if (lineAppearanceOwner != comparison.lineAppearanceOwner) return false;
				if (lineAppearanceOwnerLabel != comparison.lineAppearanceOwnerLabel) return false;
				if (remoteSession != comparison.remoteSession) return false;
				if (outgoing != comparison.outgoing) return false;
				
				return true;			
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}			

			public override void SerializeProperties(XmlTextWriter xmlWriter)
			{
				xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
				xmlWriter.WriteElementString("mediaType", mediaType);
				xmlWriter.WriteElementString("remoteAddress", remoteAddress);
				// remoteUserExtension, lineAppearanceOwner and lineAppearanceOwnerLabel are
				// skipped when null. mediaType, remoteAddress and remoteUserName are passed to the
				// writer unconditionally.
				if (remoteUserExtension != null) xmlWriter.WriteElementString("remoteUserExtension", remoteUserExtension);
				xmlWriter.WriteElementString("remoteUserName", remoteUserName);
				if (remoteUserContactIdSpecified) xmlWriter.WriteElementString("remoteUserContactId", Convert.ToString(remoteUserContactId));
				
				if (bridgeInformation != null)
				{
					// The nested record writes its own child elements inside a bridgeInformation
					// wrapper, and DeserializeProperties looks that wrapper up by the same name.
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
				// tempBool is shared by the three optional integer reads. Each result is copied
				// into its Specified flag at once, before the next read reuses the variable.
				bool tempBool = false;
				
				connectionId = GetElementAsInt(sXML, "connectionId");
				mediaType = GetElement(sXML, "mediaType");
				remoteAddress = GetElement(sXML, "remoteAddress");
				remoteUserExtension = GetElement(sXML, "remoteUserExtension");
				remoteUserName = GetElement(sXML, "remoteUserName");
				remoteUserContactId = GetElementAsInt(sXML, "remoteUserContactId", ref tempBool);				
				remoteUserContactIdSpecified = tempBool;
				
				string bridgeInformationXML = GetElement(sXML, "bridgeInformation");
				// When the bridgeInformation lookup returns an empty string, no nested object is
				// created. Any existing bridgeInformation is kept rather than cleared.
				if (bridgeInformationXML != "")
				{
					bridgeInformation = new BridgedSessionInformation();
					bridgeInformation.DeserializeProperties(bridgeInformationXML);
				}
				
				isConferenceSession = GetElementAsBool(sXML, "isConferenceSession");
				conferenceId = GetElementAsInt(sXML, "conferenceId", ref tempBool);
				conferenceIdSpecified = tempBool;
				connectionState = GetElementAsInt(sXML, "connectionState");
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
