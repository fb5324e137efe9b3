using System;
using System.Xml;

namespace SparkManager
{
	// <xsd:complexType name="SendIMMessageRequest">
	public class SendIMMessageRequest : BaseRequest
	{
		// <xsd:element name="connectionId" type="xsd:int" minOccurs="0"/>
		public int connectionId;
		public bool connectionIdSpecified;
		// <xsd:element name="remoteAddress" type="xsd:string" minOccurs="0"/>
		public string remoteAddress;
		// <xsd:element name="message" type="xsd:string"/>
		public string message;

		//
		// Equality operator overrides
		//
		public static bool operator ==(SendIMMessageRequest lhs, SendIMMessageRequest rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(SendIMMessageRequest lhs, SendIMMessageRequest rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as SendIMMessageRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;

			SendIMMessageRequest cOther = (SendIMMessageRequest) obj;

			if (connectionId != cOther.connectionId) return false;
			if (connectionIdSpecified != cOther.connectionIdSpecified) return false;
			if (remoteAddress != cOther.remoteAddress) return false;
			if (message != cOther.message) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			if (connectionIdSpecified)
				xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
			if (remoteAddress != null)
				xmlWriter.WriteElementString("remoteAddress", remoteAddress);
			xmlWriter.WriteElementString("message", message);
		}

		public override void DeserializeProperties (string sXML)
		{
			bool bOut = false;
			this.connectionId = GetElementAsInt (sXML, "connectionId", ref bOut);
			this.connectionIdSpecified = bOut;
			this.remoteAddress = GetElement (sXML, "remoteAddress");
			this.message = GetElement (sXML, "message");
		}

	}
}
