/*
 * Request pairing a conference id with a new name. Equality needs the base fields plus both values
 * to match, and the XML form carries both as child elements, read back by the same names.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class RenameConferenceRequest : BaseRequest
	{
		public int conferenceId;
		public string name;

		public static bool operator == (RenameConferenceRequest lhs, RenameConferenceRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (RenameConferenceRequest lhs, RenameConferenceRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as RenameConferenceRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			RenameConferenceRequest eq = (RenameConferenceRequest)obj;
			if(conferenceId != eq.conferenceId)	return false;
			// Name comparison is by content and is case-sensitive; a null name equals only another
			// null.
			if(name != eq.name)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// conferenceId is written as decimal text and parsed back by GetElementAsInt, and name is
		/// written as given.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			xmlWriter.WriteElementString("name", name);
		}

		public override void DeserializeProperties(string sXML)
		{
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			name = GetElement(sXML, "name");
		}
	}
}
