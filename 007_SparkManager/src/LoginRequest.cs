/*
 * Login request with credential fields, device flags, and two optional values each paired with a
 * Specified flag. Equality needs the base match and every field equal. The XML form always writes
 * the required elements and writes optional ones only when present, and reading it back restores
 * the flags.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class LoginRequest : BaseRequest
	{
		public int profileId;			// Required
		public string username;		// Required
		public string password;		// Required
		public string userId;			// Optional
		public bool autoRetry;		// Optional
		public bool autoRetrySpecified;
		public bool primaryDevice;	// Required
		public bool forceLogin;		// Required
		public int networkRegion;			// Optional
		public bool networkRegionSpecified;

		public static bool operator ==(LoginRequest lhs, LoginRequest rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return (true);
			else if (((object)lhs == null) || ((object)rhs == null))
				return (false);
			return lhs.Equals(rhs);
		}


		public static bool operator !=(LoginRequest lhs, LoginRequest rhs)
		{
			return (!(lhs == rhs));
		}


		public override bool Equals(object obj)
		{
			if ((obj as LoginRequest) == null)
				return (false);
			else if (!base.Equals(obj))
				return (false);

			LoginRequest rhs = ((LoginRequest)obj);

			// Compare each element
			if (this.profileId != rhs.profileId)
				return (false);
			if (this.username != rhs.username)
				return (false);
			if (this.password != rhs.password)
				return (false);
			// Every field is compared, including autoRetry and networkRegion when their flags are
			// false, so those values affect equality even though they are not serialized then.
			if (this.userId != rhs.userId)
				return (false);
			if (this.autoRetry != rhs.autoRetry)
				return (false);
			if (this.autoRetrySpecified != rhs.autoRetrySpecified)
				return (false);
			if (this.primaryDevice != rhs.primaryDevice)
				return (false);
			if (this.forceLogin != rhs.forceLogin)
				return (false);
			if (this.networkRegion != rhs.networkRegion)
				return (false);
			if (this.networkRegionSpecified != rhs.networkRegionSpecified)
				return (false);

			return (true);
		}


		public override int GetHashCode()
		{
			return base.GetHashCode();
		}	


		//
		// Serialize the portion of the XML message unique to this class
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Always specified
			xmlWriter.WriteElementString("profileId", Convert.ToString(this.profileId));
			xmlWriter.WriteElementString("username", this.username);
			xmlWriter.WriteElementString("password", this.password);
			// Optional values are written only when present: userId when it is non-null, and
			// autoRetry and networkRegion when their flags are set. With userId null and both
			// flags false the message carries five elements: profileId, username, password,
			// primaryDevice and forceLogin.
			if (this.userId != null)
				xmlWriter.WriteElementString("userId", this.userId);
			if (this.autoRetrySpecified)
			    WriteBoolElement(xmlWriter, "autoRetry", this.autoRetry);
			WriteBoolElement(xmlWriter, "primaryDevice", this.primaryDevice);
			WriteBoolElement(xmlWriter, "forceLogin", this.forceLogin);
			if (this.networkRegionSpecified)
				xmlWriter.WriteElementString("networkRegion", Convert.ToString(this.networkRegion));
		}


		public override void DeserializeProperties(String sXML)
		{
            // Both optional reads share this flag, so autoRetrySpecified must be copied before the
            // networkRegion read overwrites it.
            bool specified = false;
            this.profileId = GetElementAsInt(sXML, "profileId");
			this.username = GetElement(sXML, "username");
			this.password = GetElement(sXML, "password");
			// userId is read unconditionally, whatever GetElement returns for an absent element.
			this.userId = GetElement(sXML, "userId");
			this.autoRetry = GetElementAsBool(sXML, "autoRetry", ref specified);
			this.autoRetrySpecified = specified;
			this.primaryDevice = GetElementAsBool(sXML, "primaryDevice");
			this.forceLogin = GetElementAsBool(sXML, "forceLogin");
			this.networkRegion = GetElementAsInt(sXML, "networkRegion", ref specified);
			this.networkRegionSpecified = specified;
		}
	}
}
