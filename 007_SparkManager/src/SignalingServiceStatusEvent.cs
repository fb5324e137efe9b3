/*
 * Carries a ServiceAvailabilityStatus value and a primary flag on top of the shared message
 * fields, and equality checks the base fields, then status, then primary. The status travels as
 * its name through GetNameFromType and GetTypeFromName, and primary goes through the shared
 * boolean element helpers.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SparkManager
{
	public class SignalingServiceStatusEvent : BaseMessage
	{
		/// <summary>
		/// Defaults to true, but DeserializeProperties always overwrites it with the parsed primary
		/// element.
		/// </summary>
		public bool primary = true;
		public ServiceAvailabilityStatus.TYPE status;

		public static bool operator==(SignalingServiceStatusEvent lhs, SignalingServiceStatusEvent rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(SignalingServiceStatusEvent lhs, SignalingServiceStatusEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as SignalingServiceStatusEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			SignalingServiceStatusEvent item = (SignalingServiceStatusEvent)obj;
			if (status != item.status)
				return false;
			if (primary != item.primary)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			// Neither status nor primary affects the hash; only the base hash is returned.
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("status", ServiceAvailabilityStatus.GetNameFromType(status));
			WriteBoolElement(xmlWriter, "primary", primary);
		}

		public override void DeserializeProperties(string sXML)
		{
			status = ServiceAvailabilityStatus.GetTypeFromName(GetElement(sXML, "status"));
			primary = GetElementAsBool(sXML, "primary");
		}
	}
}
