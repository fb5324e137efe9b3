/*
 * A request carrying a conference id, a connection id, an endSession flag and a participant id,
 * all of which are written to XML as elements of the same names. Equality compares all four fields
 * after the base comparison, and it fails on the first one that differs.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class DropParticipantRequest : BaseRequest
	{
		public int conferenceId;
		public int connectionId;
		public bool endSession;
		public string participantId;

		public static bool operator == (DropParticipantRequest lhs, DropParticipantRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (DropParticipantRequest lhs, DropParticipantRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as DropParticipantRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			DropParticipantRequest eq = (DropParticipantRequest)obj;
			if(conferenceId != eq.conferenceId)	return false;
			if(connectionId != eq.connectionId)	return false;
			if(endSession != eq.endSession)	return false;
			// String != compares contents, so two null participantIds count as equal, while null
			// and "" do not.
			if(participantId != eq.participantId)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			// None of the four fields enter the hash, so requests that differ only in them share a
			// hash code.
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			// The bool goes through a BaseRequest helper, unlike the two ints, which are written
			// directly as text.
			WriteBoolElement(xmlWriter, "endSession", endSession);
			xmlWriter.WriteElementString("participantId", participantId);
		}

		public override void DeserializeProperties(string sXML)
		{
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			connectionId = GetElementAsInt(sXML, "connectionId");
			endSession = GetElementAsBool(sXML, "endSession");
			// Each field is read by its element name, the same name SerializeProperties writes it
			// under.
			participantId = GetElement(sXML, "participantId");
		}
	}
}
