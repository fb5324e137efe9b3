/*
 * Holds a conference id and an on/off state as a BaseRequest, writes both as XML elements, and
 * reads them back from an XML string. Two instances are equal only when the base comparison passes
 * and both values match. The == and != operators treat two nulls as equal and one null as unequal.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class SecureConferenceRequest : BaseRequest
	{
		public int conferenceId;
		public bool state;

		public static bool operator == (SecureConferenceRequest lhs, SecureConferenceRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (SecureConferenceRequest lhs, SecureConferenceRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as SecureConferenceRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			SecureConferenceRequest eq = (SecureConferenceRequest)obj;
			if(conferenceId != eq.conferenceId)	return false;
			if(state != eq.state)	return false;

			return true;
		}

		/// <summary>
		/// Hashing uses only the base hash. Two requests that differ only in conferenceId or state
		/// share a hash code but are still unequal.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			WriteBoolElement(xmlWriter, "state", state);
		}

		public override void DeserializeProperties(string sXML)
		{
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			state = GetElementAsBool(sXML, "state");
		}
	}
}
