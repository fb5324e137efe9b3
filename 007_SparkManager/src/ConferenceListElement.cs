/*
 * Holds one conference entry and converts it to and from XML through the SerializeProperties and
 * DeserializeProperties overrides of XMLObject. Optional int and bool values travel with a
 * companion ...Specified flag. Serialization writes such an element only when its flag is set, and
 * deserialization sets the flag from whether the element was found. Optional strings are left out
 * when null instead. Equals compares the base state, then every field including the Specified
 * flags, and compares participantId entry by entry. The == and != operators handle the null cases
 * and then route to Equals.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{	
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
		/// A new instance starts with outgoing set to true, but DeserializeProperties always
		/// overwrites it with the parsed value.
		/// </summary>
		public bool outgoing=true;

		/// <summary>
		/// Casting to object makes the null checks compare references instead of calling this
		/// operator again. Two nulls are equal, one null against an instance is unequal, and
		/// otherwise Equals decides.
		/// </summary>
		public static bool operator == (ConferenceListElement lhs, ConferenceListElement rhs) 
		{
			if((object)lhs == null)
			{
				if((object)rhs == null)
					return true ;
				else
					return false ;
			}
			if((object)rhs == null)
				return false ;
			return lhs.Equals(rhs) ;
		}
		public static bool operator != (ConferenceListElement lhs, ConferenceListElement rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			// The as-cast rejects null and objects of any other type before the base comparison
			// runs.
			if((obj as ConferenceListElement) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			ConferenceListElement compare = (ConferenceListElement)obj;
			// A value and its Specified flag are compared separately. For example,
			// lineAppearanceId 0 with the flag cleared differs from lineAppearanceId 0 with the
			// flag set.
			if(conferenceId != compare.conferenceId)
				return false ;
			if(lineAppearanceId != compare.lineAppearanceId)
				return false ;
			if(lineAppearanceIdSpecified != compare.lineAppearanceIdSpecified)
				return false ;
			if(lineAppearanceOwner != compare.lineAppearanceOwner)
				return false ;
			if(bridgeConferenceId != compare.bridgeConferenceId)
				return false ;
			if(conferenceBridgeId != compare.conferenceBridgeId)
				return false ;
			if(conferenceName != compare.conferenceName)
				return false ;
			if(conferenceDateStarted != compare.conferenceDateStarted)
				return false ;
			if(conferenceParticipantCount != compare.conferenceParticipantCount)
				return false ;
			if(conferenceParticipantCountSpecified != compare.conferenceParticipantCountSpecified)
				return false ;
			// A null array and a non-null array are unequal, even when the non-null one is empty,
			// while two nulls pass. Two non-null arrays must match in length and order, so
			// {"a","b"} differs from {"b","a"}.
			if((participantId == null && compare.participantId != null) || (participantId != null && compare.participantId == null))
				return false ;
			if(participantId != null && compare.participantId != null)
			{
				if(participantId.Length != compare.participantId.Length)
					return false ;
				for( int i=0 ; i<participantId.Length ; i++)
				{
					if(participantId[i] != compare.participantId[i])
						return false ;
				}
			}
			if(conferenceMuted != compare.conferenceMuted)
				return false ;
			if(conferenceMutedSpecified != compare.conferenceMutedSpecified)
				return false ;
			if(conferenceMusicOn != compare.conferenceMusicOn)
				return false ;
			if(conferenceMusicOnSpecified != compare.conferenceMusicOnSpecified)
				return false ;
			if(conferenceLectureOn != compare.conferenceLectureOn)
				return false ;
			if(conferenceLectureOnSpecified != compare.conferenceLectureOnSpecified)
				return false ;
			if(conferenceOperatorHangup != compare.conferenceOperatorHangup)
				return false ;
			if(conferenceOperatorHangupSpecified != compare.conferenceOperatorHangupSpecified)
				return false ;
			if(conferenceSecure != compare.conferenceSecure)
				return false ;
			if(conferenceSecureSpecified != compare.conferenceSecureSpecified)
				return false ;
			if(startTime != compare.startTime)
				return false ;
			if(conferenceState != compare.conferenceState)
				return false ;
			if(mediaType != compare.mediaType)
				return false ;
			if(remoteSession != compare.remoteSession)
				return false ;
			if(outgoing != compare.outgoing)
				return false;
			return true ;
		}
		/// <summary>
		/// Delegates to the base hash; none of the fields declared here are mixed in.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode() ;
		}

		/// <summary>
		/// conferenceId, startTime, conferenceState, mediaType, remoteSession and outgoing are
		/// written unconditionally. The other fields are written only when their Specified flag is
		/// set or their string is non-null.
		/// </summary>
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
			// Each id becomes its own sibling participantId element, which is the repeated form
			// that DeserializeProperties walks when reading back.
			if(participantId != null)
			{
				foreach(string str in participantId)
				{
					xmlWriter.WriteElementString("participantId",str);
				}
			}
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

		/// <summary>
		/// Each field is looked up by element name in the raw XML string. The one elementFoundFlag
		/// is shared by every optional read, so each Specified field must be copied from it right
		/// after its own read and before the next read.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			string s2 = "";
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			bool elementFoundFlag = false;
			// conferenceId is read without a found flag, so nothing records whether its element
			// was present.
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
				int nextIndex = 0 ;	// DataObjectMember: string - isComplexType: 'False'
				list.Clear();
				// nextIndex carries the search position between calls, so each call returns the
				// next participantId element. An empty string from GetElement ends the loop.
				s2 = GetElement(sXML , "participantId" , ref nextIndex );
				while( s2 != "" )
				{
					string ss = s2;
					list.Add(ss);
					s2 = GetElement(sXML , "participantId" , ref nextIndex );
				}
				// When nothing was collected, participantId is not assigned and keeps its earlier
				// value, which is null on a new instance, rather than becoming an empty array.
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
			startTime = GetElementAsULong(sXML,"startTime");
			conferenceState = GetElementAsInt(sXML,"conferenceState");
			mediaType = GetElement(sXML,"mediaType");
			// remoteSession and outgoing have no Specified flag, so the value returned by
			// GetElementAsBool is stored whether or not the element was present.
			remoteSession = GetElementAsBool(sXML,"remoteSession");
			outgoing = GetElementAsBool(sXML,"outgoing");			
			return ;
		}

	}
}
