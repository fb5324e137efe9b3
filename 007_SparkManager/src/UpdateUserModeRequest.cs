/*
 * Request wrapping a complete UserMode, devices included. On output the mode is nested under a
 * userMode element; on input that element's content goes to a new UserMode, which in turn rebuilds
 * its devices and their addresses.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{
	public class UpdateUserModeRequest : BaseRequest
	{
		public UserMode userMode;

		public static bool operator==(UpdateUserModeRequest lhs, UpdateUserModeRequest rhs)
		{
			if (lhs as Object == null && rhs as Object == null) return true;
			if (lhs as Object == null || rhs as Object == null) return false;
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(UpdateUserModeRequest lhs, UpdateUserModeRequest rhs)
		{
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if (obj as UpdateUserModeRequest == null) return false;
			if (base.Equals(obj) == false) return false;
			UpdateUserModeRequest val = (UpdateUserModeRequest)obj;
			// This runs UserMode's operator, which walks its fields and device array, so the
			// comparison is deep rather than a reference check.
			if (userMode != val.userMode) return false;
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			if (userMode != null)
			{
				xmlWriter.WriteStartElement(null, "userMode", null);
				userMode.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(String sXML)
		{
			String xml;

			xml = GetElement(sXML, "userMode");
			if (xml != "")
			{
				userMode = new UserMode();
				userMode.DeserializeProperties(xml);
			}
		}
	}
}
