/*
 * Request naming one user address by its id, compared by value and written to and read from a
 * single userAddressId element.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{
	public class RemoveUserAddressRequest : BaseRequest
	{
		public String userAddressId;

		public static bool operator==(RemoveUserAddressRequest lhs, RemoveUserAddressRequest rhs)
		{
			// Both-null is checked before either-null so that two null references count as equal.
			if (lhs as Object == null && rhs as Object == null) return true;
			if (lhs as Object == null || rhs as Object == null) return false;
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(RemoveUserAddressRequest lhs, RemoveUserAddressRequest rhs)
		{
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if (obj as RemoveUserAddressRequest == null) return false;
			if (base.Equals(obj) == false) return false;
			RemoveUserAddressRequest val = (RemoveUserAddressRequest)obj;
			if (userAddressId != val.userAddressId) return false;
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			// The element name here must match the one DeserializeProperties looks up, or the id
			// is lost on the way back.
			xmlWriter.WriteElementString("userAddressId", userAddressId);
		}

		public override void DeserializeProperties(String sXML)
		{
			userAddressId = GetElement(sXML, "userAddressId");
		}
	}
}
