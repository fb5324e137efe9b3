/*
 * Carries an integer statusCode, a serverAddr string and a visualAlert flag beside the shared
 * message fields, with statusCode and visualAlert starting at 0 and false. Equality needs the base
 * fields and all three of these to match, and each travels as a same-named XML element.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class LinkRecoveryProgressEvent : BaseMessage
	{
		public int statusCode = 0;
		public string  serverAddr;
		public bool visualAlert = false;

		public static bool operator==(LinkRecoveryProgressEvent lhs, LinkRecoveryProgressEvent rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(LinkRecoveryProgressEvent lhs, LinkRecoveryProgressEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as LinkRecoveryProgressEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			LinkRecoveryProgressEvent item = (LinkRecoveryProgressEvent)obj;
			if (statusCode != item.statusCode)
				return false;
			if (serverAddr != item.serverAddr)
				return false;
			if (visualAlert != item.visualAlert)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("statusCode", Convert.ToString(statusCode));
			xmlWriter.WriteElementString("serverAddr", serverAddr);
			// The flag goes through WriteBoolElement, and DeserializeProperties reads it back with
			// GetElementAsBool, so the two helpers must agree on its text form.
			WriteBoolElement(xmlWriter, "visualAlert", visualAlert);
		}

		public override void DeserializeProperties(string sXML)
		{
			statusCode = GetElementAsInt(sXML, "statusCode");
			serverAddr = GetElement(sXML, "serverAddr");
			visualAlert = GetElementAsBool(sXML, "visualAlert");
		}
	}
}
