/*
 * Request wrapping one UserAddress. The address is written as a nested userAddress element whose
 * children come from UserAddress.SerializeProperties, and read back by handing the string
 * GetElement returns for that element to a fresh UserAddress.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{
	public class AddUserAddressRequest : BaseRequest
	{
		public UserAddress userAddress;

		public static bool operator==(AddUserAddressRequest lhs, AddUserAddressRequest rhs)
		{
			if (lhs as Object == null && rhs as Object == null) return true;
			if (lhs as Object == null || rhs as Object == null) return false;
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(AddUserAddressRequest lhs, AddUserAddressRequest rhs)
		{
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if (obj as AddUserAddressRequest == null) return false;
			if (base.Equals(obj) == false) return false;
			AddUserAddressRequest val = (AddUserAddressRequest)obj;
			if (userAddress != val.userAddress) return false;
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			// A null address writes no element at all, so the reading side finds nothing to
			// deserialize.
			if (userAddress != null)
			{
				xmlWriter.WriteStartElement(null, "userAddress", null);
				userAddress.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(String sXML)
		{
			String xml;

			xml = GetElement(sXML, "userAddress");
			// An empty extract means no address was sent; the field is then left as it was rather
			// than reset to null.
			if (xml != "")
			{
				userAddress = new UserAddress();
				userAddress.DeserializeProperties(xml);
			}
		}
	}
}
