/*
 * Request pairing an addressId with a deviceId. Equality adds both ids to the base comparison, and
 * the XML form is two flat elements written and read under the same names.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{
	public class AddUserAddressToDeviceRequest : BaseRequest
	{
		public String addressId;
		public String deviceId;

		public static bool operator==(AddUserAddressToDeviceRequest lhs, AddUserAddressToDeviceRequest rhs)
		{
			if (lhs as Object == null && rhs as Object == null) return true;
			if (lhs as Object == null || rhs as Object == null) return false;
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(AddUserAddressToDeviceRequest lhs, AddUserAddressToDeviceRequest rhs)
		{
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if (obj as AddUserAddressToDeviceRequest == null) return false;
			if (base.Equals(obj) == false) return false;
			AddUserAddressToDeviceRequest val = (AddUserAddressToDeviceRequest)obj;
			// Strings compare by value with !=, so two requests holding equal id text are equal
			// even when the string instances differ.
			if (addressId != val.addressId) return false;
			if (deviceId != val.deviceId) return false;
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("addressId", addressId);
			xmlWriter.WriteElementString("deviceId", deviceId);
		}

		public override void DeserializeProperties(String sXML)
		{
			addressId = GetElement(sXML, "addressId");
			deviceId = GetElement(sXML, "deviceId");
		}
	}
}
