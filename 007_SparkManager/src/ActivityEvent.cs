/*
 * Adds an integer sourceId to the shared message fields, compares it after the base fields, and
 * writes and reads it as one sourceId XML element.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class ActivityEvent : BaseMessage
	{
		public int sourceId;

		public static bool operator==(ActivityEvent lhs, ActivityEvent rhs)
		{
			// Casting to object keeps these null checks from calling this operator again; only
			// when both are non-null does Equals decide.
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(ActivityEvent lhs, ActivityEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as ActivityEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			ActivityEvent item = (ActivityEvent)obj;
			if (sourceId != item.sourceId)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			// The element name must match the one DeserializeProperties reads.
			xmlWriter.WriteElementString("sourceId", Convert.ToString(sourceId));
		}

		public override void DeserializeProperties(string sXML)
		{
			sourceId = GetElementAsInt(sXML, "sourceId");
		}
	}
}
