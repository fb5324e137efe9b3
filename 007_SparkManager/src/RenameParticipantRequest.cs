/*
 * Request naming a participant in a conference. Equality needs the base fields and the conference
 * id, participant id and name to match. SerializeProperties and DeserializeProperties use the same
 * three element names.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class RenameParticipantRequest : BaseRequest
	{
		public int conferenceId;
		public string participantId;
		public string name;

		public static bool operator == (RenameParticipantRequest lhs, RenameParticipantRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (RenameParticipantRequest lhs, RenameParticipantRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as RenameParticipantRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			RenameParticipantRequest eq = (RenameParticipantRequest)obj;
			if(conferenceId != eq.conferenceId)	return false;
			// Both string ids are compared by content, so a null participantId equals only another
			// null.
			if(participantId != eq.participantId)	return false;
			if(name != eq.name)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Writes conferenceId as decimal text, then participantId and name as given; the reader
		/// looks each up by name.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			xmlWriter.WriteElementString("participantId", participantId);
			xmlWriter.WriteElementString("name", name);
		}

		public override void DeserializeProperties(string sXML)
		{
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			participantId = GetElement(sXML, "participantId");
			name = GetElement(sXML, "name");
		}
	}
}
