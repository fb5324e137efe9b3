using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// Carries a requestor string and an audioDevice string on top of the shared message fields.
	/// Equality checks the base fields first, then both strings by value, and both are written and
	/// read as same-named XML elements.
	/// </summary>
	public class EmergencyCallingEvent : BaseMessage
	{
		public string requestor;
		/// <summary>
		/// Starts as "speaker", but DeserializeProperties overwrites it with whatever the
		/// audioDevice element yields.
		/// </summary>
		public string audioDevice = "speaker";

		public static bool operator==(EmergencyCallingEvent lhs, EmergencyCallingEvent rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(EmergencyCallingEvent lhs, EmergencyCallingEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			// The as-cast yields null for any other type, so this returns false before the cast
			// below could throw.
			if (obj as EmergencyCallingEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			EmergencyCallingEvent item = (EmergencyCallingEvent)obj;
			if (requestor != item.requestor)
				return false;
			if (audioDevice != item.audioDevice)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("requestor", requestor);
			xmlWriter.WriteElementString("audioDevice", audioDevice);
		}

		public override void DeserializeProperties(string sXML)
		{
			requestor = GetElement(sXML, "requestor");
			audioDevice = GetElement(sXML, "audioDevice");
		}
	}
}
