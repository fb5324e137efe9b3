/*
 * Extends the base request with a single integer returnCode. Equals requires the base request to
 * match and the codes to be equal, and the code is written as text in a returnCode element and
 * parsed back with GetElementAsInt.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class UnregistrationCompleteRequest : BaseRequest
	{
		public int returnCode;

		public static bool operator==(UnregistrationCompleteRequest lhs, UnregistrationCompleteRequest rhs)
		{
			// Casting to object stops this operator from calling itself; two nulls are equal, and
			// one null is not.
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(UnregistrationCompleteRequest lhs, UnregistrationCompleteRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as UnregistrationCompleteRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
			UnregistrationCompleteRequest item = (UnregistrationCompleteRequest)obj;
			if (returnCode != item.returnCode)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("returnCode", Convert.ToString(returnCode));
		}

		public override void DeserializeProperties(string sXML)
		{
			returnCode = GetElementAsInt(sXML, "returnCode");
		}
	}
}
