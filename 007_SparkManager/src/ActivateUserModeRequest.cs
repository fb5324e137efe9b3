/*
 * Request carrying one mode identifier, with value equality over that identifier on top of
 * base.Equals, and an XML form of a single modeId element. SerializeProperties writes that element
 * and DeserializeProperties reads it back by the same name, so the two names must stay in step.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{
	public class ActivateUserModeRequest : BaseRequest
	{
		public String modeId;

		public static bool operator==(ActivateUserModeRequest lhs, ActivateUserModeRequest rhs)
		{
			// Casting to Object makes these null tests reference checks, so they do not re-enter
			// this operator; two nulls compare equal, and exactly one null compares unequal.
			if (lhs as Object == null && rhs as Object == null) return true;
			if (lhs as Object == null || rhs as Object == null) return false;
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(ActivateUserModeRequest lhs, ActivateUserModeRequest rhs)
		{
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if (obj as ActivateUserModeRequest == null) return false;
			if (base.Equals(obj) == false) return false;
			ActivateUserModeRequest val = (ActivateUserModeRequest)obj;
			if (modeId != val.modeId) return false;
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("modeId", modeId);
		}

		public override void DeserializeProperties(String sXML)
		{
			modeId = GetElement(sXML, "modeId");
		}
	}
}
