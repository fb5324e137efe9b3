// The VELNOLIA.XML ConferenceListElement, after the SparkManager class of the same name (007 ConferenceListElement.cs).
using System.Collections;
using System;
using System.Xml;
using System.Web;

namespace VELNOLIA.XML
{
	/// <summary>
	/// Describes one conference. Most optional values are guarded by a Specified flag or a null
	/// check, and participantId is stored as repeated elements rather than as a nested list.
	/// </summary>
	public class ConferenceListElement:XMLObject
	{
		public int conferenceId;
		public int lineAppearanceId;
		public bool lineAppearanceIdSpecified;
		public string lineAppearanceOwner;
		public string bridgeConferenceId;
		public string conferenceBridgeId;
		public string conferenceName;
		public string conferenceDateStarted;
		public int conferenceParticipantCount;
		/// <summary>
		/// Each Specified flag decides whether its value is written and is set on read from whether
		/// the element was found, so false or 0 stays distinct from absent.
		/// </summary>
		public bool conferenceParticipantCountSpecified;
		public string[] participantId;
		public bool conferenceMuted;
		public bool conferenceMutedSpecified;
		public bool conferenceMusicOn;
		public bool conferenceMusicOnSpecified;
		public bool conferenceLectureOn;
		public bool conferenceLectureOnSpecified;
		public bool conferenceOperatorHangup;
		public bool conferenceOperatorHangupSpecified;
		public bool conferenceSecure;
		public bool conferenceSecureSpecified;
		public ulong startTime;
		public int conferenceState;
		public string mediaType;
		public bool remoteSession;
		/// <summary>
		/// Starts as true on a new object; both methods always handle it, so after a read it holds
		/// whatever the outgoing element gave.
		/// </summary>
		public bool outgoing=true;


		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("conferenceId",Convert.ToString(conferenceId));
			if(lineAppearanceIdSpecified)
				xmlWriter.WriteElementString("lineAppearanceId",Convert.ToString(lineAppearanceId));

			if(lineAppearanceOwner != null)
				xmlWriter.WriteElementString("lineAppearanceOwner",lineAppearanceOwner);

			if(bridgeConferenceId != null)
				xmlWriter.WriteElementString("bridgeConferenceId",bridgeConferenceId);

			if(conferenceBridgeId != null)
				xmlWriter.WriteElementString("conferenceBridgeId",conferenceBridgeId);

			if(conferenceName != null)
				xmlWriter.WriteElementString("conferenceName",conferenceName);

			if(conferenceDateStarted != null)
				xmlWriter.WriteElementString("conferenceDateStarted",conferenceDateStarted);
			if(conferenceParticipantCountSpecified)
				xmlWriter.WriteElementString("conferenceParticipantCount",Convert.ToString(conferenceParticipantCount));
			// Each entry becomes its own participantId element, in array order. A null array and
			// an empty array both write none, so they read back the same way.
			if(participantId != null)
			{
				foreach(string str in participantId)
				{
					xmlWriter.WriteElementString("participantId",str);
				}
			}
			// The five boolean options are written only when their Specified flag is set, unlike
			// remoteSession and outgoing below, which are always written.
			if(conferenceMutedSpecified)
				WriteBoolElement(xmlWriter,"conferenceMuted",conferenceMuted);
			if(conferenceMusicOnSpecified)
				WriteBoolElement(xmlWriter,"conferenceMusicOn",conferenceMusicOn);
			if(conferenceLectureOnSpecified)
				WriteBoolElement(xmlWriter,"conferenceLectureOn",conferenceLectureOn);
			if(conferenceOperatorHangupSpecified)
				WriteBoolElement(xmlWriter,"conferenceOperatorHangup",conferenceOperatorHangup);
			if(conferenceSecureSpecified)
				WriteBoolElement(xmlWriter,"conferenceSecure",conferenceSecure);
			xmlWriter.WriteElementString("startTime",Convert.ToString(startTime));
			xmlWriter.WriteElementString("conferenceState",Convert.ToString(conferenceState));
			xmlWriter.WriteElementString("mediaType",mediaType);
			WriteBoolElement(xmlWriter,"remoteSession",remoteSession);
			WriteBoolElement(xmlWriter,"outgoing",outgoing);
		}

		public override void DeserializeProperties(string sXML)
		{
			string s2 = "";
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			// elementFoundFlag is shared by every optional read. Each Specified field copies it
			// straight after its call, before the next call overwrites it.
			bool elementFoundFlag = false;
			conferenceId = GetElementAsInt(sXML,"conferenceId");
			lineAppearanceId = GetElementAsInt(sXML,"lineAppearanceId",ref elementFoundFlag);
			lineAppearanceIdSpecified = elementFoundFlag;
			lineAppearanceOwner = GetElement(sXML,"lineAppearanceOwner");
			bridgeConferenceId = GetElement(sXML,"bridgeConferenceId");
			conferenceBridgeId = GetElement(sXML,"conferenceBridgeId");
			conferenceName = GetElement(sXML,"conferenceName");
			conferenceDateStarted = GetElement(sXML,"conferenceDateStarted");
			conferenceParticipantCount = GetElementAsInt(sXML,"conferenceParticipantCount",ref elementFoundFlag);
			conferenceParticipantCountSpecified = elementFoundFlag;
			{
				// GetElement advances nextIndex, so each call returns the next participantId in
				// document order. Starting at 0 scans from the beginning of sXML.
				int nextIndex = 0 ;	// DataObjectMember: string - isComplexType: 'False'
				list.Clear();
				s2 = GetElement(sXML , "participantId" , ref nextIndex );
				// An empty result ends the scan. Entries are gathered in the ArrayList first
				// because their count is not known until the scan finishes.
				while( s2 != "" )
				{
					string ss = s2;
					list.Add(ss);
					s2 = GetElement(sXML , "participantId" , ref nextIndex );
				}
				// When no participantId is found the array is not reassigned, so a reused object
				// keeps its earlier participants; with three found, a three-element array is
				// filled in the same order.
				if(list.Count > 0)
				{
					participantId = new string[list.Count];
					for( int i=0 ; i<list.Count ; i++)
					{
						participantId[i] = (string)list[i];
					}
				}
			}
			conferenceMuted = GetElementAsBool(sXML,"conferenceMuted",ref elementFoundFlag);
			conferenceMutedSpecified = elementFoundFlag;
			conferenceMusicOn = GetElementAsBool(sXML,"conferenceMusicOn",ref elementFoundFlag);
			conferenceMusicOnSpecified = elementFoundFlag;
			conferenceLectureOn = GetElementAsBool(sXML,"conferenceLectureOn",ref elementFoundFlag);
			conferenceLectureOnSpecified = elementFoundFlag;
			conferenceOperatorHangup = GetElementAsBool(sXML,"conferenceOperatorHangup",ref elementFoundFlag);
			conferenceOperatorHangupSpecified = elementFoundFlag;
			conferenceSecure = GetElementAsBool(sXML,"conferenceSecure",ref elementFoundFlag);
			conferenceSecureSpecified = elementFoundFlag;
			// These last five fields have no Specified flag and are reassigned on every call,
			// whether or not their element is present.
			startTime = GetElementAsULong(sXML,"startTime");
			conferenceState = GetElementAsInt(sXML,"conferenceState");
			mediaType = GetElement(sXML,"mediaType");
			remoteSession = GetElementAsBool(sXML,"remoteSession");
			outgoing = GetElementAsBool(sXML,"outgoing");			
			return ;
		}

	}
}
