/*
 * Extends the base request with two enum values, a push message type and a push priority, and
 * equality checks the base request and then both enums. In XML each enum travels as a name:
 * SerializeProperties converts with GetNameFromType and DeserializeProperties converts the element
 * text back with GetTypeFromName. The two mappings must stay inverse to each other for a round
 * trip to keep the value.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class PushStateRequest : BaseRequest
	{
		public PushMessage.TYPE PushMessageType;
		public PushPriorityType.TYPE PushPriority;

		public static bool operator==(PushStateRequest lhs, PushStateRequest rhs)
		{
			// Casting to object prevents recursion into this operator.
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(PushStateRequest lhs, PushStateRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as PushStateRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
			PushStateRequest item = (PushStateRequest)obj;
			if (PushMessageType != item.PushMessageType)
				return false;
			if (PushPriority != item.PushPriority)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("PushMessageType", PushMessage.GetNameFromType(PushMessageType));
			xmlWriter.WriteElementString("PushPriority", PushPriorityType.GetNameFromType(PushPriority));
		}

		public override void DeserializeProperties(string sXML)
		{
			PushMessageType = PushMessage.GetTypeFromName(GetElement(sXML, "PushMessageType"));
			PushPriority = PushPriorityType.GetTypeFromName(GetElement(sXML, "PushPriority"));
		}
	}
}
