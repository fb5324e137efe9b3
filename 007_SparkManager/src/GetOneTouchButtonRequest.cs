/*
 * Carries the id of one one-touch button in a request, written as a single buttonId element and
 * read back as an integer. Equality needs the base request to match and the ids to be equal.
 */
using Logger;
using System;
using System.Runtime;
using System.Xml;

namespace SparkManager
{
	public class GetOneTouchButtonRequest : BaseRequest
	{
		public Int32 buttonId;

		public static bool operator == (GetOneTouchButtonRequest lhs, GetOneTouchButtonRequest rhs)
		{

			// Casting to object keeps these null tests from calling this operator again.
			if((System.Object) lhs == null && (System.Object) rhs == null)
			{
				return true;
			}

			if((System.Object) lhs == null || (System.Object) rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator != (GetOneTouchButtonRequest lhs, GetOneTouchButtonRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as GetOneTouchButtonRequest == null)
			{
				return false;
			}

			if (! base.Equals(obj))
			{
				return false;
			}

			GetOneTouchButtonRequest rhs = (GetOneTouchButtonRequest) obj;

			if (buttonId != rhs.buttonId)
			{
				return false;
			}

			return true;
		}

		// override object.GetHashCode
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Convert.ToString gives the decimal digits, so 42 becomes "42", which GetElementAsInt
			// reads back.
			xmlWriter.WriteElementString("buttonId", Convert.ToString(buttonId));
		}

		override public void DeserializeProperties(String sXML)
		{
			buttonId = GetElementAsInt(sXML, "buttonId");
		}
	}
}
