using System;
using System.Xml;

namespace SparkManager
{
	// <xsd:complexType name="DenySessionRequest">
	public class DenySessionRequest : BaseRequest
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;
		// <xsd:element name="denialCode" type="xsd:int"/>
		public int denialCode;
		// <xsd:element name="reason" type="xsd:string" minOccurs="0"/>
		public string reason;

		//
		// Equality operator overrides
		//
		public static bool operator ==(DenySessionRequest lhs, DenySessionRequest rhs) 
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

		public static bool operator !=(DenySessionRequest lhs, DenySessionRequest rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as DenySessionRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;

			DenySessionRequest cOther = (DenySessionRequest) obj;

			if (connectionId != cOther.connectionId) return false;
			if (denialCode != cOther.denialCode) return false;
			if (reason != cOther.reason) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
			xmlWriter.WriteElementString("denialCode", System.Convert.ToString(denialCode));
			if (reason != null)
				xmlWriter.WriteElementString("reason", reason);
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
			this.denialCode = GetElementAsInt (sXML, "denialCode");
			this.reason = GetElement (sXML, "reason");
		}
	}
}
