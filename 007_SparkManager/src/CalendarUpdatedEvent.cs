/*
 * Carries three lists of integer event ids, split into deleted, added and updated, and converts
 * them to and from XML. Serialization writes each non-null array as a wrapper element of the same
 * name holding one ID element per value. Deserialization extracts each wrapper first and then
 * scans its ID children in order. Equality compares the three arrays in turn, treating null and
 * non-null as different and matching values position by position.
 */
using System;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Summary description for CalendarUpdatedEvent.
    /// </summary>
    public class CalendarUpdatedEvent : BaseMessage
    {
        /// <summary>
        /// Each of the three arrays may be null. A null array writes no wrapper element, whereas an
        /// empty array writes an empty wrapper.
        /// </summary>
        public int[] deletedEvents;

        public int[] addedEvents;

        public int[] updatedEvents;

        /// <summary>
        /// The Object casts keep the null checks from calling this operator again; two nulls are
        /// equal, and only two non-null operands reach Equals.
        /// </summary>
        public static bool operator ==(CalendarUpdatedEvent lhs, CalendarUpdatedEvent rhs)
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

        public static bool operator !=(CalendarUpdatedEvent lhs, CalendarUpdatedEvent rhs)
        {
            //check for null on left side
            return (!(lhs == rhs));
        }

        public override bool Equals(Object obj)
        {
            if ((obj as CalendarUpdatedEvent) == null)
            {
                return false;
            }

            //call base class to test for null
            //required to return true in case of null on left and right sides
            if (!base.Equals(obj))
            {
                return false;
            }

            CalendarUpdatedEvent lhs = (CalendarUpdatedEvent)obj;

            // Each list gets the same two-step test: first null against non-null, then length and
            // element-by-element equality. Order counts, so 3, 5 and 5, 3 are unequal, and a null
            // array never equals an empty one.
            if ((deletedEvents == null && lhs.deletedEvents != null) || (deletedEvents != null && lhs.deletedEvents == null))
            {
                return false;
            }

            if (deletedEvents != null && lhs.deletedEvents != null)
            {
                if (deletedEvents.Length != lhs.deletedEvents.Length)
                {
                    return false;
                }

                for (int i = 0; i < deletedEvents.Length; i++)
                {
                    if (deletedEvents[i] != lhs.deletedEvents[i])
                    {
                        return false;
                    }
                }
            }

            if ((addedEvents == null && lhs.addedEvents != null) || (addedEvents != null && lhs.addedEvents == null))
            {
                return false;
            }

            if (addedEvents != null && lhs.addedEvents != null)
            {
                if (addedEvents.Length != lhs.addedEvents.Length)
                {
                    return false;
                }

                for (int i = 0; i < addedEvents.Length; i++)
                {
                    if (addedEvents[i] != lhs.addedEvents[i])
                    {
                        return false;
                    }
                }
            }

            if ((updatedEvents == null && lhs.updatedEvents != null) || (updatedEvents != null && lhs.updatedEvents == null))
            {
                return false;
            }

            if (updatedEvents != null && lhs.updatedEvents != null)
            {
                if (updatedEvents.Length != lhs.updatedEvents.Length)
                {
                    return false;
                }

                for (int i = 0; i < updatedEvents.Length; i++)
                {
                    if (updatedEvents[i] != lhs.updatedEvents[i])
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
            // For deletedEvents holding 4 and 7, this writes a deletedEvents element containing
            // two ID elements with text 4 and 7. An empty array still writes the wrapper, with no
            // children.
            if (this.deletedEvents != null)
            {
                xmlWriter.WriteStartElement(null, "deletedEvents", null);
                foreach (Int32 deletedEvents in this.deletedEvents)
                {
                    xmlWriter.WriteElementString("ID", System.Convert.ToString(deletedEvents));
                }

                xmlWriter.WriteEndElement();
            }

            if (this.addedEvents != null)
            {
                xmlWriter.WriteStartElement(null, "addedEvents", null);
                foreach (Int32 addedEvents in this.addedEvents)
                {
                    xmlWriter.WriteElementString("ID", System.Convert.ToString(addedEvents));
                }

                xmlWriter.WriteEndElement();
            }

            if (this.updatedEvents != null)
            {
                xmlWriter.WriteStartElement(null, "updatedEvents", null);
                foreach (Int32 updatedEvents in this.updatedEvents)
                {
                    xmlWriter.WriteElementString("ID", System.Convert.ToString(updatedEvents));
                }

                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Each list is read in two steps because all three use the same child name ID. GetElement
        /// first isolates one wrapper's content, and the ID scan then runs only inside that text,
        /// so ids from one list are not mixed into another.
        /// </summary>
        public override void DeserializeProperties(String sXML)
        {
            int iLastIndex = 0;

            String tempXMLObject = "";
            // One ArrayList serves all three lists, so it is cleared before each one.
            System.Collections.ArrayList tempIntArray = new System.Collections.ArrayList();

            iLastIndex = 0;
            tempIntArray.Clear();
            String deletedEventsXML = this.GetElement(sXML, "deletedEvents");
            tempXMLObject = GetElement(deletedEventsXML, "ID", ref iLastIndex);
            while (tempXMLObject != "")
            {
                // Convert.ToInt32 throws FormatException for non-numeric text and
                // OverflowException for values outside the Int32 range. Either one stops
                // deserialization, and lists already assigned stay assigned.
                Int32 tempXMLObjectAdd = Convert.ToInt32(tempXMLObject);
                tempIntArray.Add(tempXMLObjectAdd);
                tempXMLObject = GetElement(deletedEventsXML, "ID", ref iLastIndex);
            }

            // Only a non-empty result replaces the field. With no ID elements, deletedEvents keeps
            // its previous value, so an empty array written out comes back as null on a fresh
            // object.
            if (tempIntArray.Count > 0)
            {
                this.deletedEvents = new Int32[tempIntArray.Count];
                for (Int32 i = 0; i < tempIntArray.Count; i++)
                {
                    // The cast unboxes the Int32 stored in the ArrayList.
                    this.deletedEvents[i] = (Int32)tempIntArray[i];
                }
            }

            // Resetting iLastIndex matters because the previous scan left it at a position within
            // a different string, deletedEventsXML.
            iLastIndex = 0;

            tempIntArray.Clear();
            String addedEventsXML = this.GetElement(sXML, "addedEvents");
            tempXMLObject = GetElement(addedEventsXML, "ID", ref iLastIndex);
            while (tempXMLObject != "")
            {
                Int32 tempXMLObjectAdd = Convert.ToInt32(tempXMLObject);
                tempIntArray.Add(tempXMLObjectAdd);
                tempXMLObject = GetElement(addedEventsXML, "ID", ref iLastIndex);
            }

            if (tempIntArray.Count > 0)
            {
                this.addedEvents = new Int32[tempIntArray.Count];
                for (Int32 i = 0; i < tempIntArray.Count; i++)
                {
                    this.addedEvents[i] = (Int32)tempIntArray[i];
                }
            }

            // Same pattern for updatedEvents: reset the index, clear the shared list, isolate the
            // wrapper, then scan its ID children.
            iLastIndex = 0;

            tempIntArray.Clear();
            String updatedEventsXML = this.GetElement(sXML, "updatedEvents");
            tempXMLObject = GetElement(updatedEventsXML, "ID", ref iLastIndex);
            while (tempXMLObject != "")
            {
                Int32 tempXMLObjectAdd = Convert.ToInt32(tempXMLObject);
                tempIntArray.Add(tempXMLObjectAdd);
                tempXMLObject = GetElement(updatedEventsXML, "ID", ref iLastIndex);
            }

            if (tempIntArray.Count > 0)
            {
                this.updatedEvents = new Int32[tempIntArray.Count];
                for (Int32 i = 0; i < tempIntArray.Count; i++)
                {
                    this.updatedEvents[i] = (Int32)tempIntArray[i];
                }
            }
        }
    }
}
