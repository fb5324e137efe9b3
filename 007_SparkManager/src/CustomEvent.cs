/*
 * Carries a named custom event with an optional array of name/value Property pairs. Equals
 * compares the name and then each Property by value through Property's own operators.
 * Serialization writes eventName, followed by an eventData wrapper with one property child per
 * non-null entry. Deserialization reads the name and then collects the property children in order
 * into a new array.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class CustomEvent : BaseMessage
    {
        public string eventName;
        public Property[] eventData;

        public static bool operator ==(CustomEvent lhs, CustomEvent rhs)
        {
            if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
            if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(CustomEvent lhs, CustomEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as CustomEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            CustomEvent comp = (CustomEvent)obj;
            // Event names compare by string value, and two null names count as equal.
            if (eventName != comp.eventName) return false;
            if ((eventData == null && comp.eventData != null) || (eventData != null && comp.eventData == null)) return false;
            if (eventData != null && comp.eventData != null)
            {
                if (eventData.Length != comp.eventData.Length) return false;
                for (int i = 0; i < eventData.Length; i++)
                {
                    // Property's != operator compares name and value after its base check, so
                    // separately built pairs with the same text are equal.
                    if (eventData[i] != comp.eventData[i]) return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("eventName", eventName);
            // A null eventData produces no eventData element. An array holding only nulls produces
            // an empty one, which reads back as no data at all.
            if (eventData != null)
            {
                xmlWriter.WriteStartElement(null, "eventData", null);
                foreach (Property property in eventData)
                {
                    if (property != null)
                    {
                        xmlWriter.WriteStartElement(null, "property", null);
                        property.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            int index = 0;
            string tempXML = "";
            System.Collections.ArrayList tempList = new System.Collections.ArrayList();

            eventName = GetElement(sXML, "eventName");
            index = 0;
            tempList.Clear();
            string eventDataXML = GetElement(sXML, "eventData");
            tempXML = GetElement(eventDataXML, "property", ref index);
            while (tempXML != "")
            {
                Property property = new Property();
                property.DeserializeProperties(tempXML);
                tempList.Add(property);
                tempXML = GetElement(eventDataXML, "property", ref index);
            }
            // If no property child was found, eventData is not assigned. It stays null on a new
            // object rather than becoming an empty array.
            if (tempList.Count > 0)
            {
                eventData = new Property[tempList.Count];
                for (int i = 0; i < tempList.Count; i++) eventData[i] = (Property)tempList[i];
            }
        }
    }
}
