/*
 * Carries two integers, clientId and requestId, on top of the shared message fields; equality
 * requires the base fields and both integers to match, and both are written as text and read back
 * in same-named XML elements.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class LoginActivatedEvent : BaseMessage
	{
		public int clientId;
		public int requestId;

		public static bool operator==(LoginActivatedEvent lhs, LoginActivatedEvent rhs)
		{
			// Casting to object avoids calling this operator recursively; both null is equal,
			// exactly one null is unequal, otherwise Equals compares fields.
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(LoginActivatedEvent lhs, LoginActivatedEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as LoginActivatedEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			LoginActivatedEvent item = (LoginActivatedEvent)obj;
			if (clientId != item.clientId)
				return false;
			if (requestId != item.requestId)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			// The hash comes from the base alone, so clientId and requestId do not affect it.
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
			xmlWriter.WriteElementString("requestId", Convert.ToString(requestId));
		}

		public override void DeserializeProperties(string sXML)
		{
			clientId = GetElementAsInt(sXML, "clientId");
			requestId = GetElementAsInt(sXML, "requestId");
		}
	}
}
