/*
 * A named custom event with an optional array of Property entries. The name is written as a plain
 * eventName element, and the entries as property children inside an eventData wrapper, each
 * serialized and parsed by Property itself. Equality needs the same name and the same entries in
 * the same order.
 */
using System;
using System.Collections;
using System.Xml;

namespace VELNOLIA.XML
{
	public class CustomEvent : BaseMessage
	{
		public string		eventName;
		public Property[]	eventData;
		public static bool operator == (CustomEvent lhs, CustomEvent rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}

			if ((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}
        
		public static bool operator != (CustomEvent lhs, CustomEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (((obj as CustomEvent)) == null)
			{
				return false;
			}

			if (!base.Equals(obj))
			{
				return false;
			}

			CustomEvent lhs = (CustomEvent)obj;

			// String != compares by value, so equal text matches even across different string
			// objects, and null matches only null.
			if (eventName != lhs.eventName)
			{
				return false;
			}

			if (eventData == null && lhs.eventData != null || eventData != null && lhs.eventData == null)
			{
				return false;
			}

			if (eventData != null && lhs.eventData != null)
			{
				if (eventData.Length != lhs.eventData.Length)
				{
					return false;
				}
				for (int i = 0; i < eventData.Length; i++)
				{
					// Entries are compared by position with Property's != operator.
					if (eventData[i] != lhs.eventData[i])
					{
						return false;
					}
				}
			}
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public CustomEvent()
		{
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Written on every call, unlike eventData, which is omitted when null.
			xmlWriter.WriteElementString("eventName", eventName);

			if (eventData != null)
			{
				xmlWriter.WriteStartElement(null, "eventData", null);

				// Null entries are skipped, so an array of three with one null writes two property
				// children.
				foreach (Property chElm in eventData)
				{
					if (chElm != null)
					{
						xmlWriter.WriteStartElement(null, "property", null);
						chElm.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			int start;
			string sChild = "";
			ArrayList chArrLst = new ArrayList();

			eventName = GetElement(sXML, "eventName");

			start = 0;
			chArrLst.Clear();

			string subStr;
			subStr = GetElement(sXML, "eventData");
			sChild = GetElement(subStr, "property", ref start);
			while (sChild != "")
			{
				Property chElm = new Property();
				chElm.DeserializeProperties(sChild);
				chArrLst.Add(chElm);
				sChild = GetElement(subStr, "property", ref start);
			}
			// eventData is set only when at least one property child is found. An array that was
			// empty or all nulls when written leaves the field unchanged on reading.
			if (chArrLst.Count > 0)
			{
				eventData = new Property[chArrLst.Count];
				for (int i = 0; i < chArrLst.Count; ++i)
				{
					eventData[i] = (Property)chArrLst[i];
				}
			}
		}
	}
}
