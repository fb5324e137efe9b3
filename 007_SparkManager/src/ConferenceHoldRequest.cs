/*
 * A request carrying one conference id, written to XML and read back as a conferenceId element.
 * Equality adds the id to BaseRequest's comparison.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class ConferenceHoldRequest : BaseRequest
	{
		public int conferenceId;

		public static bool operator == (ConferenceHoldRequest lhs, ConferenceHoldRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (ConferenceHoldRequest lhs, ConferenceHoldRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as ConferenceHoldRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			ConferenceHoldRequest eq = (ConferenceHoldRequest)obj;
			// Two requests with equal base parts but different conference ids are unequal.
			if(conferenceId != eq.conferenceId)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			// The hash ignores conferenceId, so requests that differ only in that id share a hash
			// code.
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Writes the int as decimal text; for example, 42 becomes
			// <conferenceId>42</conferenceId>.
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
		}

		public override void DeserializeProperties(string sXML)
		{
			conferenceId = GetElementAsInt(sXML, "conferenceId");
		}
	}
}
