/*
 * Carries a page status message with status text, two unsigned codes and a realm, each as one
 * child element read back by name. It derives from BaseMessage. Equality needs the base message
 * and all four fields to match.
 */
using Logger;
using System;
using System.Runtime;
using System.Xml;

namespace SparkManager
{
	public class PageStatusEvent : BaseMessage
	{
		public String Status;
		public UInt32 errorCode;
		public UInt32 subCode;
		public String Realm;

		public static bool operator == (PageStatusEvent lhs, PageStatusEvent rhs)
		{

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

		public static bool operator != (PageStatusEvent lhs, PageStatusEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as PageStatusEvent == null)
			{
				return false;
			}

			if (! base.Equals(obj))
			{
				return false;
			}

			PageStatusEvent rhs = (PageStatusEvent) obj;

			// Status and Realm compare by string content, while errorCode and subCode compare by
			// numeric value.
			if (Status != rhs.Status)
			{
				return false;
			}

			if (errorCode != rhs.errorCode)
			{
				return false;
			}

			if (subCode != rhs.subCode)
			{
				return false;
			}

			if (Realm != rhs.Realm)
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
			xmlWriter.WriteElementString("Status", Status);
			// Unsigned codes are written as decimal text, so 4294967295 becomes "4294967295". They
			// must be read with GetElementAsUInt because they can exceed the Int32 range.
			xmlWriter.WriteElementString("errorCode", Convert.ToString(errorCode));
			xmlWriter.WriteElementString("subCode", Convert.ToString(subCode));
			xmlWriter.WriteElementString("Realm", Realm);
		}

		override public void DeserializeProperties(String sXML)
		{
			Status = GetElement(sXML, "Status");
			errorCode = GetElementAsUInt(sXML, "errorCode");
			subCode = GetElementAsUInt(sXML, "subCode");
			Realm = GetElement(sXML, "Realm");
		}
	}
}
