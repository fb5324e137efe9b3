/*
 * Extends the base request with a data string and an InfoType enum value, and equality checks the
 * base request, then data, then type. The enum is written as its name via InfoType.GetNameFromType
 * and read back through GetTypeFromName, while data is written and read as plain element text.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class SendInfoMessageRequest : BaseRequest
	{
		public string data;
		public InfoType.TYPE type;

		public static bool operator==(SendInfoMessageRequest lhs, SendInfoMessageRequest rhs)
		{
			// Casting to object keeps these checks out of this operator; only two non-null
			// operands reach Equals.
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(SendInfoMessageRequest lhs, SendInfoMessageRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as SendInfoMessageRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
			SendInfoMessageRequest item = (SendInfoMessageRequest)obj;
			if (data != item.data)
				return false;
			if (type != item.type)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("data", data);
			xmlWriter.WriteElementString("type", InfoType.GetNameFromType(type));
		}

		public override void DeserializeProperties(string sXML)
		{
			data = GetElement(sXML, "data");
			type = InfoType.GetTypeFromName(GetElement(sXML, "type"));
		}
	}
}
