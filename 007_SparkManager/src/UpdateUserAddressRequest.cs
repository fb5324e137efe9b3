/*
 * Request wrapping a whole UserAddress, built the same way as the add request: equality compares
 * the nested address with !=, and the address travels as a nested userAddress element produced and
 * consumed by UserAddress's own property methods.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{
	public class UpdateUserAddressRequest : BaseRequest
	{
		public UserAddress userAddress;

		public static bool operator==(UpdateUserAddressRequest lhs, UpdateUserAddressRequest rhs)
		{
			if (lhs as Object == null && rhs as Object == null) return true;
			if (lhs as Object == null || rhs as Object == null) return false;
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(UpdateUserAddressRequest lhs, UpdateUserAddressRequest rhs)
		{
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if (obj as UpdateUserAddressRequest == null) return false;
			if (base.Equals(obj) == false) return false;
			UpdateUserAddressRequest val = (UpdateUserAddressRequest)obj;
			if (userAddress != val.userAddress) return false;
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			if (userAddress != null)
			{
				// With null prefix and namespace this opens a plain userAddress element; the
				// nested properties are written inside it until WriteEndElement closes it.
				xmlWriter.WriteStartElement(null, "userAddress", null);
				userAddress.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(String sXML)
		{
			String xml;

			xml = GetElement(sXML, "userAddress");
			if (xml != "")
			{
				userAddress = new UserAddress();
				userAddress.DeserializeProperties(xml);
			}
		}
	}
}
