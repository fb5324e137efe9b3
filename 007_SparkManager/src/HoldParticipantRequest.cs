/*
 * A conference participant hold request carrying a conference id, a participant id and the hold
 * flag. Equality needs the base fields and all three values to match. The XML form writes these
 * three as child elements, and DeserializeProperties reads them back by the same names.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class HoldParticipantRequest : BaseRequest
	{
		public int conferenceId;
		public string participantId;
		public bool holdState;

		public static bool operator == (HoldParticipantRequest lhs, HoldParticipantRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (HoldParticipantRequest lhs, HoldParticipantRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as HoldParticipantRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			HoldParticipantRequest eq = (HoldParticipantRequest)obj;
			if(conferenceId != eq.conferenceId)	return false;
			// string != compares contents, and null is equal only to null.
			if(participantId != eq.participantId)	return false;
			if(holdState != eq.holdState)	return false;

			return true;
		}

		/// <summary>
		/// Requests that differ only in these three fields share a hash, which still agrees with
		/// Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Writes the elements in a fixed order: conferenceId as decimal text, then participantId,
		/// then holdState through the base bool writer.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			xmlWriter.WriteElementString("participantId", participantId);
			WriteBoolElement(xmlWriter, "holdState", holdState);
		}

		public override void DeserializeProperties(string sXML)
		{
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			participantId = GetElement(sXML, "participantId");
			holdState = GetElementAsBool(sXML, "holdState");
		}
	}
}
