/*
 * Request carrying three strings, modeId, addressId and deviceState, compared by value on top of
 * the base comparison and serialized as three flat elements. DeserializeProperties reads the same
 * three names back, so renaming one element means changing both methods together.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{
	public class ConfigureDeviceForUserModeRequest : BaseRequest
	{
		public String modeId;
		public String addressId;
		public String deviceState;

		public static bool operator==(ConfigureDeviceForUserModeRequest lhs, ConfigureDeviceForUserModeRequest rhs)
		{
			if (lhs as Object == null && rhs as Object == null) return true;
			// Only one side can be null here, since the both-null case already returned true, and
			// that pair is unequal.
			if (lhs as Object == null || rhs as Object == null) return false;
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(ConfigureDeviceForUserModeRequest lhs, ConfigureDeviceForUserModeRequest rhs)
		{
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if (obj as ConfigureDeviceForUserModeRequest == null) return false;
			if (base.Equals(obj) == false) return false;
			ConfigureDeviceForUserModeRequest val = (ConfigureDeviceForUserModeRequest)obj;
			if (modeId != val.modeId) return false;
			if (addressId != val.addressId) return false;
			if (deviceState != val.deviceState) return false;
			return true;
		}
		
		/// <summary>
		/// The hash comes from the base alone and ignores these three fields, so two requests
		/// differing only in them share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("modeId", modeId);
			xmlWriter.WriteElementString("addressId", addressId);
			xmlWriter.WriteElementString("deviceState", deviceState);
		}

		public override void DeserializeProperties(String sXML)
		{
			modeId = GetElement(sXML, "modeId");
			addressId = GetElement(sXML, "addressId");
			deviceState = GetElement(sXML, "deviceState");
		}
	}
}
