/*
 * Request carrying a mode id and its row version together with a device's description, label, type
 * and state. Equality requires the base comparison plus all six strings to match by value.
 * Serialization writes them as six flat elements in a fixed order, and deserialization fetches
 * each one back by its element name.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{
	public class AddDeviceForUserModeRequest : BaseRequest
	{
		public String modeId;
		public String modeRowVersion;
		public String description;
		public String label;
		public String type;
		public String state;

		public static bool operator==(AddDeviceForUserModeRequest lhs, AddDeviceForUserModeRequest rhs)
		{
			if (lhs as Object == null && rhs as Object == null) return true;
			if (lhs as Object == null || rhs as Object == null) return false;
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(AddDeviceForUserModeRequest lhs, AddDeviceForUserModeRequest rhs)
		{
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			// The as-cast yields null for a null or differently typed argument, and the == here
			// runs this class's operator, which tests null through Object casts, so no recursion
			// results.
			if (obj as AddDeviceForUserModeRequest == null) return false;
			if (base.Equals(obj) == false) return false;
			AddDeviceForUserModeRequest val = (AddDeviceForUserModeRequest)obj;
			if (modeId != val.modeId) return false;
			if (modeRowVersion != val.modeRowVersion) return false;
			if (description != val.description) return false;
			if (label != val.label) return false;
			if (type != val.type) return false;
			if (state != val.state) return false;
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("modeId", modeId);
			xmlWriter.WriteElementString("modeRowVersion", modeRowVersion);
			xmlWriter.WriteElementString("description", description);
			xmlWriter.WriteElementString("label", label);
			xmlWriter.WriteElementString("type", type);
			xmlWriter.WriteElementString("state", state);
		}

		/// <summary>
		/// Each field is fetched by its own element name, so a renamed element has to change here
		/// and in SerializeProperties together.
		/// </summary>
		public override void DeserializeProperties(String sXML)
		{
			modeId = GetElement(sXML, "modeId");
			modeRowVersion = GetElement(sXML, "modeRowVersion");
			description = GetElement(sXML, "description");
			label = GetElement(sXML, "label");
			type = GetElement(sXML, "type");
			state = GetElement(sXML, "state");
		}
	}
}
