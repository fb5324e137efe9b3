/*
 * Extends the base request with a userId string, an integer returnCode and a fatalError flag.
 * Equals compares the base request first and then these three fields in order, returning false at
 * the first difference. SerializeProperties writes them as userId, returnCode and fatalError
 * elements, and DeserializeProperties reads the same names back.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class LoginCompleteRequest : BaseRequest
	{
		public string userId;
		public int returnCode;
		public bool fatalError;

		public static bool operator==(LoginCompleteRequest lhs, LoginCompleteRequest rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(LoginCompleteRequest lhs, LoginCompleteRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as LoginCompleteRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
			LoginCompleteRequest item = (LoginCompleteRequest)obj;
			if (userId != item.userId)
				return false;
			if (returnCode != item.returnCode)
				return false;
			if (fatalError != item.fatalError)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("userId", userId);
			xmlWriter.WriteElementString("returnCode", Convert.ToString(returnCode));
			// The flag uses the shared boolean writer rather than Convert.ToString, pairing with
			// the GetElementAsBool read below.
			WriteBoolElement(xmlWriter, "fatalError", fatalError);
		}

		public override void DeserializeProperties(string sXML)
		{
			userId = GetElement(sXML, "userId");
			returnCode = GetElementAsInt(sXML, "returnCode");
			fatalError = GetElementAsBool(sXML, "fatalError");
		}
	}
}
