/*
 * Holds an integer authenticationStatusCode, defaulting to 0, and a data string beside the shared
 * message fields; equality checks the base fields and then both of these, and each is carried as
 * an XML element of the same name.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class Dot1xStatusEvent : BaseMessage
	{
		public int authenticationStatusCode = 0;
		public string data;

		public static bool operator==(Dot1xStatusEvent lhs, Dot1xStatusEvent rhs)
		{
			// Casting to object avoids recursing into this operator; two nulls compare equal and a
			// single null compares unequal.
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(Dot1xStatusEvent lhs, Dot1xStatusEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as Dot1xStatusEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			Dot1xStatusEvent item = (Dot1xStatusEvent)obj;
			if (authenticationStatusCode != item.authenticationStatusCode)
				return false;
			if (data != item.data)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("authenticationStatusCode", Convert.ToString(authenticationStatusCode));
			xmlWriter.WriteElementString("data", data);
		}

		public override void DeserializeProperties(string sXML)
		{
			// Element names here must match those written by SerializeProperties.
			authenticationStatusCode = GetElementAsInt(sXML, "authenticationStatusCode");
			data = GetElement(sXML, "data");
		}
	}
}
