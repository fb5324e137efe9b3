/*
 * Carries a list of CalendarEventData in a response and converts it to and from XML. Serialization
 * wraps the events in a list element and gives each non-null event its own event element, which
 * CalendarEventData.SerializeProperties fills. Deserialization isolates the list content, scans it
 * for event elements and parses each into a new CalendarEventData. Equality compares events in
 * order through CalendarEventData's operators.
 */
using System;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Summary description for GetCalendarEventsResponse.
    /// </summary>
    public class GetCalendarEventsResponse : BaseResponse
    {
        /// <summary>
        /// Null and empty differ in Equals. A null list writes nothing, and an empty one writes an
        /// empty list element.
        /// </summary>
        public CalendarEventData[] list;

        public static bool operator ==(GetCalendarEventsResponse lhs, GetCalendarEventsResponse rhs)
        {
            //check for null on left side
            if (((Object)lhs == null) && ((Object)rhs == null))
            {
                return true;
            }
            else if (((Object)lhs == null) || ((Object)rhs == null))
            {
                return false;
            }

            return (lhs.Equals(rhs));
        }

        public static bool operator !=(GetCalendarEventsResponse lhs, GetCalendarEventsResponse rhs)
        {
            //check for null on left side
            return (!(lhs == rhs));
        }

        /// <summary>
        /// Events are compared index by index with CalendarEventData's != operator, which checks
        /// every field, so the same events in another order make two responses unequal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if ((obj as GetCalendarEventsResponse) == null)
            {
                return false;
            }

            //call base class to test for null
            //required to return true in case of null on left and right sides
            if (!base.Equals(obj))
            {
                return false;
            }

            GetCalendarEventsResponse lhs = (GetCalendarEventsResponse)obj;

            if ((list == null && lhs.list != null) || (list != null && lhs.list == null))
            {
                return false;
            }

            if (list != null && lhs.list != null)
            {
                if (list.Length != lhs.list.Length)
                {
                    return false;
                }

                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != lhs.list[i])
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            if (this.list != null)
            {
                xmlWriter.WriteStartElement(null, "list", null);
                // Null entries are skipped, so they do not survive a round trip and the array read
                // back is shorter.
                foreach (CalendarEventData list in this.list)
                {
                    if (list != null)
                    {
                        xmlWriter.WriteStartElement(null, "event", null);
                        list.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }

                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// The event scan runs only within the list element's content, with the index starting at 0
        /// and shared across calls until GetElement returns an empty string.
        /// </summary>
        public override void DeserializeProperties(String sXML)
        {
            int iLastIndex = 0;

            String tempXMLObject = "";
            System.Collections.ArrayList tempXMLObjectArray = new System.Collections.ArrayList();

            iLastIndex = 0;
            tempXMLObjectArray.Clear();
            String listXML = this.GetElement(sXML, "list");
            tempXMLObject = GetElement(listXML, "event", ref iLastIndex);
            while (tempXMLObject != "")
            {
                CalendarEventData tempXMLObjectAdd = new CalendarEventData();
                tempXMLObjectAdd.DeserializeProperties(tempXMLObject);
                tempXMLObjectArray.Add(tempXMLObjectAdd);
                tempXMLObject = GetElement(listXML, "event", ref iLastIndex);
            }

            // When no event is found, list keeps its previous value, null on a new object, so an
            // empty list written out reads back as null.
            if (tempXMLObjectArray.Count > 0)
            {
                this.list = new CalendarEventData[tempXMLObjectArray.Count];
                for (int i = 0; i < tempXMLObjectArray.Count; i++)
                {
                    this.list[i] = (CalendarEventData)tempXMLObjectArray[i];
                }
            }
        }
    }
}
