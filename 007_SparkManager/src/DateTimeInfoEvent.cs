/*
 * Carries a 64-bit unsigned dateTime, an isGMT flag and a sourceInfo string on top of the shared
 * message fields. Equality requires the base fields and all three of these to match. The same
 * three travel as XML elements, written by SerializeProperties and read back by name in
 * DeserializeProperties.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SparkManager
{
	public class DateTimeInfoEvent : BaseMessage
	{
		public UInt64 dateTime;
		public bool isGMT;
		public string sourceInfo;

		public static bool operator==(DateTimeInfoEvent lhs, DateTimeInfoEvent rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(DateTimeInfoEvent lhs, DateTimeInfoEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as DateTimeInfoEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			DateTimeInfoEvent item = (DateTimeInfoEvent)obj;
			if (dateTime != item.dateTime)
				return false;
			if (isGMT != item.isGMT)
				return false;
			if (sourceInfo != item.sourceInfo)
				return false;
			return true;
		}

		/// <summary>
		/// Only the base hash is used, so two events that differ only in the fields declared here
		/// hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("dateTime", Convert.ToString(dateTime));
			WriteBoolElement(xmlWriter, "isGMT", isGMT);
			xmlWriter.WriteElementString("sourceInfo", sourceInfo);
		}

		public override void DeserializeProperties(string sXML)
		{
			dateTime = GetElementAsULong(sXML, "dateTime");
			isGMT = GetElementAsBool(sXML, "isGMT");
			sourceInfo = GetElement(sXML, "sourceInfo");
		}
	}
}
