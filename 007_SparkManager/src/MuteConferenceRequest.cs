/*
 * Request to set a conference's mute flag. Equality needs the base fields, the conference id and
 * the flag to match, and the XML form carries those two values as child elements, read back by the
 * same names.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class MuteConferenceRequest : BaseRequest
	{
		public int conferenceId;
		public bool muteState;

		public static bool operator == (MuteConferenceRequest lhs, MuteConferenceRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (MuteConferenceRequest lhs, MuteConferenceRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as MuteConferenceRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			MuteConferenceRequest eq = (MuteConferenceRequest)obj;
			if(conferenceId != eq.conferenceId)	return false;
			if(muteState != eq.muteState)	return false;

			return true;
		}

		/// <summary>
		/// The hash comes from the base only, so requests that differ in these two fields share it
		/// while still agreeing with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// conferenceId goes out as decimal text, and muteState goes through the base bool writer.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			WriteBoolElement(xmlWriter, "muteState", muteState);
		}

		public override void DeserializeProperties(string sXML)
		{
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			muteState = GetElementAsBool(sXML, "muteState");
		}
	}
}
