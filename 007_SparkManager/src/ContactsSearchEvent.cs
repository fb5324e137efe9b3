/*
 * Event message reporting contact search results: an array of Contact, the searchRequestId it
 * answers, and a separate resultCount. Serialization wraps the contacts in a "results" element
 * with one "contact" child each, then writes the two integers. Deserialization walks the contact
 * children in order with a position cursor and rebuilds the array. Equality compares the arrays
 * element by element, then both integers.
 */
#pragma warning disable  1591

using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
    public class ContactsSearchEvent : BaseMessage
    {
        public Contact[] results;

        public int searchRequestId;

        /// <summary>
        /// Stored and transmitted as its own element; nothing in this class ties it to
        /// results.Length.
        /// </summary>
        public int resultCount;

        static public bool operator == (ContactsSearchEvent lhs, ContactsSearchEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
                return true;
            else if ((object)lhs == null)
                return false;
            else if ((object)rhs == null)
                return false;
            return lhs.Equals(obj: rhs);
        }

        static public bool operator != (ContactsSearchEvent lhs, ContactsSearchEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals (Object obj)
        {
            if (obj as ContactsSearchEvent == null)
                return false;

            if (!base.Equals (obj))
                return false;

            var objectToCompare = (ContactsSearchEvent)obj;

            // Compare values;
            if (this.results != null && objectToCompare.results == null || this.results == null && objectToCompare.results != null)
                return false;

            if (this.results != null && objectToCompare.results != null) {
                if (this.results.Length != objectToCompare.results.Length)
                    return false;

                // Order matters: the same contacts in a different order compare unequal.
                for (int loop=0; loop<this.results.Length; loop++) {
                    if (this.results[loop] != objectToCompare.results[loop])
                        return false;
                }
            }

            if (this.searchRequestId != objectToCompare.searchRequestId)
                return false;

            if (this.resultCount != objectToCompare.resultCount)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties (XmlTextWriter xmlWriter)
        {
            if (results != null) {
                xmlWriter.WriteStartElement (prefix: null, localName: "results", ns: null);
                foreach (var item in results) {
                    // Null entries are skipped, so an array of three with one null is written as
                    // two contact elements and reads back as a two-element array.
                    if (item != null) {
                        xmlWriter.WriteStartElement (prefix: null, localName: "contact", ns: null);
                        item.SerializeProperties (xmlWriter);
                        xmlWriter.WriteEndElement ();
                    }
                }
                xmlWriter.WriteEndElement ();
            }
            xmlWriter.WriteElementString (localName: "searchRequestId", value: Convert.ToString (searchRequestId));
            xmlWriter.WriteElementString (localName: "resultCount", value: Convert.ToString (resultCount));
        }

        public override void DeserializeProperties (string sXML)
        {
            var pos2 = 0;
            var sValue = "";
            var items = new ArrayList ();
            // pos2 is passed by reference so each GetElement call can continue from where the
            // previous one left off in content, yielding the contact children one after another.
            pos2 = 0;
            items.Clear ();
            var content = (string)GetElement (sXML, "results");
            sValue = (string)GetElement (content, "contact", ref pos2);
            while (sValue != "") {
                var item = new Contact ();
                item.DeserializeProperties (sValue);
                items.Add (item);
                sValue = (string)GetElement (content, "contact", ref pos2);
            }
            // With no contact children, results is not assigned, so an empty array written out
            // comes back as whatever results held before, which is null on a new object.
            if (items.Count > 0) {
                results = new Contact[items.Count];
                for (var loop = 0; loop < items.Count; loop++) {
                    results[loop] = (Contact)items[loop];
                }
            }
            searchRequestId = (int)GetElementAsInt (sXML, "searchRequestId");
            resultCount = (int)GetElementAsInt (sXML, "resultCount");
        }
    }
}
