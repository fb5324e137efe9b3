/*
 * Holds a calendar event and a list of MeetingInformation entries (two strings each), and turns
 * both into and out of XML element text. CalendarEventData writes its scalar fields and then one
 * meetingInformation element per non-null entry, which MeetingInformation.SerializeProperties
 * fills. Reading runs the other way: it pulls each field by name from the XML string and rebuilds
 * the array by scanning repeated elements. Both classes compare by field values through overloaded
 * == and != operators that route to Equals. CalendarEventData.Equals uses MeetingInformation's
 * operator to compare attached entries one by one.
 */
using System;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Summary description for MeetingInformation.
    /// </summary>
    public class MeetingInformation : XMLObject
    {
        public String bridgeNumber;

        public String bridgeCode;

        /// <summary>
        /// The casts to Object make these null checks plain reference comparisons; writing lhs ==
        /// null directly would call this operator again and recurse without end. Two nulls are
        /// equal, exactly one null is unequal, and only two non-null operands reach Equals.
        /// </summary>
        public static bool operator ==(MeetingInformation lhs, MeetingInformation rhs)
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

        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(MeetingInformation lhs, MeetingInformation rhs)
        {
            //check for null on left side
            return (!(lhs == rhs));
        }

        /// <summary>
        /// Returns false for null or for any object that is not a MeetingInformation, and requires
        /// the base comparison to pass before comparing the two strings. String != compares
        /// contents, so two separate instances holding the same bridgeNumber and bridgeCode are
        /// equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if ((obj as MeetingInformation) == null)
            {
                return false;
            }

            //call base class to test for null
            //required to return true in case of null on left and right sides
            if (!base.Equals(obj))
            {
                return false;
            }

            MeetingInformation lhs = (MeetingInformation)obj;

            if (bridgeNumber != lhs.bridgeNumber)
            {
                return false;
            }

            if (bridgeCode != lhs.bridgeCode)
            {
                return false;
            }

            return true;
        }

        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes only the two child elements; the caller opens and closes the enclosing
        /// meetingInformation element, as CalendarEventData.SerializeProperties does.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("bridgeNumber", bridgeNumber);
            xmlWriter.WriteElementString("bridgeCode", bridgeCode);
        }

        /// <summary>
        /// Expects sXML to be the inner text of one meetingInformation element, as
        /// CalendarEventData.DeserializeProperties hands it over.
        /// </summary>
        public override void DeserializeProperties(String sXML)
        {
            bridgeNumber = GetElement(sXML, "bridgeNumber");
            bridgeCode = GetElement(sXML, "bridgeCode");
        }
    }

    /// <summary>
    /// Summary description for CalendarEventData.
    /// </summary>
    public class CalendarEventData : XMLObject
    {
        public int id;

        public DateTime startTime;

        public DateTime endTime;

        public String subject;

        public String location;

        public String description;

        /// <summary>
        /// allDayEventSpecified records whether allDayEvent carries a value. It decides whether
        /// serialization writes the allDayEvent element, and deserialization sets it from whether
        /// that element was found.
        /// </summary>
        public bool allDayEvent;
        public bool allDayEventSpecified;

        /// <summary>
        /// May be null. Equals treats null and an empty array as different, and deserialization
        /// leaves this field unchanged when no meetingInformation element is present.
        /// </summary>
        public MeetingInformation[] meetingInformation;

        public static bool operator ==(CalendarEventData lhs, CalendarEventData rhs)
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

        public static bool operator !=(CalendarEventData lhs, CalendarEventData rhs)
        {
            //check for null on left side
            return (!(lhs == rhs));
        }

        /// <summary>
        /// Compares every field, including allDayEventSpecified, so two events with matching
        /// allDayEvent values but different flags are unequal. DateTime != compares ticks, so times
        /// that differ only by milliseconds are unequal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if ((obj as CalendarEventData) == null)
            {
                return false;
            }

            //call base class to test for null
            //required to return true in case of null on left and right sides
            if (!base.Equals(obj))
            {
                return false;
            }

            CalendarEventData lhs = (CalendarEventData)obj;

            if (id != lhs.id)
            {
                return false;
            }

            if (startTime != lhs.startTime)
            {
                return false;
            }

            if (endTime != lhs.endTime)
            {
                return false;
            }

            if (subject != lhs.subject)
            {
                return false;
            }

            if (location != lhs.location)
            {
                return false;
            }

            if (description != lhs.description)
            {
                return false;
            }

            if (allDayEvent != lhs.allDayEvent)
            {
                return false;
            }

            if (allDayEventSpecified != lhs.allDayEventSpecified)
            {
                return false;
            }

            // The array check is order-sensitive. Entries are compared index by index with
            // MeetingInformation's != operator, so arrays holding A, B and B, A are unequal, and a
            // null slot matches only a null slot.
            if ((meetingInformation == null && lhs.meetingInformation != null) || (meetingInformation != null && lhs.meetingInformation == null))
            {
                return false;
            }

            if (meetingInformation != null && lhs.meetingInformation != null)
            {
                if (meetingInformation.Length != lhs.meetingInformation.Length)
                {
                    return false;
                }

                for (int i = 0; i < meetingInformation.Length; i++)
                {
                    if (meetingInformation[i] != lhs.meetingInformation[i])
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
            xmlWriter.WriteElementString("id", System.Convert.ToString(this.id));
            // Times are converted to UTC and written to whole seconds with a literal T and Z, so
            // milliseconds are dropped. A local time of 14:30:00.250 is written as its UTC
            // equivalent ending in :00Z and reads back 250 ms short, which Equals treats as a
            // different time.
            xmlWriter.WriteElementString("startTime", this.startTime.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
            xmlWriter.WriteElementString("endTime", this.endTime.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
            xmlWriter.WriteElementString("subject", this.subject);

            // location and description are optional on output: a null value produces no element,
            // while subject is always written.
            if (this.location != null)
            {
                xmlWriter.WriteElementString("location", this.location);
            }

            if (this.description != null)
            {
                xmlWriter.WriteElementString("description", this.description);
            }

            if (this.allDayEventSpecified)
            {
                WriteBoolElement(xmlWriter, "allDayEvent", this.allDayEvent);
            }

            if (this.meetingInformation != null)
            {
                // Each non-null entry becomes its own meetingInformation element directly inside
                // the event, with no surrounding list. Null entries are skipped, so an array of
                // three with one null reads back as two.
                foreach (MeetingInformation meetingInformation in this.meetingInformation)
                {
                    if (meetingInformation != null)
                    {
                        xmlWriter.WriteStartElement(null, "meetingInformation", null);
                        meetingInformation.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Reads each field by name from sXML. DateTime.Parse throws FormatException on text it
        /// cannot read, and a trailing Z makes it return the instant converted to local time.
        /// </summary>
        public override void DeserializeProperties(String sXML)
        {
            int iLastIndex = 0;

            String tempXMLObject = "";
            System.Collections.ArrayList tempXMLObjectArray = new System.Collections.ArrayList();

            bool bFound = false;

            this.id = GetElementAsInt(sXML, "id");
            this.startTime = System.DateTime.Parse(GetElement(sXML, "startTime"));
            this.endTime = System.DateTime.Parse(GetElement(sXML, "endTime"));
            this.subject = GetElement(sXML, "subject");
            this.location = GetElement(sXML, "location");
            this.description = GetElement(sXML, "description");
            // bFound, passed by ref, is what sets allDayEventSpecified, so an allDayEvent element
            // that was absent on input stays absent when the object is written again.
            this.allDayEvent = GetElementAsBool(sXML, "allDayEvent", ref bFound);
            this.allDayEventSpecified = bFound;

            // The scan index starts at 0 and is shared across calls. The loop depends on each call
            // moving past the previous match, and it ends at the first empty result.
            iLastIndex = 0;
            tempXMLObjectArray.Clear();
            tempXMLObject = GetElement(sXML, "meetingInformation", ref iLastIndex);
            while (tempXMLObject != "")
            {
                MeetingInformation tempXMLObjectAdd = new MeetingInformation();
                tempXMLObjectAdd.DeserializeProperties(tempXMLObject);
                tempXMLObjectArray.Add(tempXMLObjectAdd);
                tempXMLObject = GetElement(sXML, "meetingInformation", ref iLastIndex);
            }

            // The array is replaced only when at least one entry was read; otherwise
            // meetingInformation keeps its prior value, which is null on a new object.
            if (tempXMLObjectArray.Count > 0)
            {
                this.meetingInformation = new MeetingInformation[tempXMLObjectArray.Count];
                for (int i = 0; i < tempXMLObjectArray.Count; i++)
                {
                    this.meetingInformation[i] = (MeetingInformation)tempXMLObjectArray[i];
                }
            }
        }
    }
}
