/*
 * Request to set one participant's mute flag within a conference. Equality needs the base fields
 * and all three values to match. Serialization writes them as child elements, and
 * DeserializeProperties reads them back by name.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class MuteParticipantRequest : BaseRequest
	{
		public int conferenceId;
		public string participantId;
		public bool muteState;

		public static bool operator == (MuteParticipantRequest lhs, MuteParticipantRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (MuteParticipantRequest lhs, MuteParticipantRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as MuteParticipantRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			MuteParticipantRequest eq = (MuteParticipantRequest)obj;
			if(conferenceId != eq.conferenceId)	return false;
			// String comparison is by content, and null matches only null.
			if(participantId != eq.participantId)	return false;
			if(muteState != eq.muteState)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// The order is conferenceId as decimal text, then participantId, then muteState through
		/// the base bool writer; the reader finds elements by name, so order is not needed to
		/// parse.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			xmlWriter.WriteElementString("participantId", participantId);
			WriteBoolElement(xmlWriter, "muteState", muteState);
		}

		public override void DeserializeProperties(string sXML)
		{
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			participantId = GetElement(sXML, "participantId");
			muteState = GetElementAsBool(sXML, "muteState");
		}
	}
}
