/*
 * Request message describing a contact search: a searchRequestId, a directoryType defaulting to
 * "all", optional name, lastName, firstName and number filters, and an optional count and
 * startIndex. Optional strings are written only when non-null, and the two integers only when
 * their Specified flag is set. Reading sets each Specified flag from whether its integer element
 * was read successfully. Equality compares every field, including the flags.
 */
#pragma warning disable  1591

using System;
using System.Xml;

namespace SparkManager
{
    public class SearchContactsRequest : BaseRequest
    {
        public int searchRequestId;

        /// <summary>
        /// The default applies only to new objects; DeserializeProperties replaces it with whatever
        /// GetElement returns for "directoryType".
        /// </summary>
        public string directoryType = "all";

        public string name;

        public string lastName;

        public string firstName;

        public string number;

        /// <summary>
        /// count alone cannot show whether a value was given, since zero is a valid int;
        /// countSpecified records that and controls whether a "count" element is written.
        /// </summary>
        public int count;
        public bool countSpecified;

        public int startIndex;
        public bool startIndexSpecified;

        static public bool operator == (SearchContactsRequest lhs, SearchContactsRequest rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
                return true;
            else if ((object)lhs == null)
                return false;
            else if ((object)rhs == null)
                return false;
            return lhs.Equals(obj: rhs);
        }

        static public bool operator != (SearchContactsRequest lhs, SearchContactsRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals (Object obj)
        {
            if (obj as SearchContactsRequest == null)
                return false;

            if (!base.Equals (obj))
                return false;

            var objectToCompare = (SearchContactsRequest)obj;

            // Compare values;
            if (this.searchRequestId != objectToCompare.searchRequestId)
                return false;

            if (this.directoryType != objectToCompare.directoryType)
                return false;

            if (this.name != objectToCompare.name)
                return false;

            if (this.lastName != objectToCompare.lastName)
                return false;

            if (this.firstName != objectToCompare.firstName)
                return false;

            if (this.number != objectToCompare.number)
                return false;

            if (this.count != objectToCompare.count)
                return false;

            if (this.countSpecified != objectToCompare.countSpecified)
                return false;

            if (this.startIndex != objectToCompare.startIndex)
                return false;

            if (this.startIndexSpecified != objectToCompare.startIndexSpecified)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties (XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString (localName: "searchRequestId", value: Convert.ToString (searchRequestId));
                // directoryType is written unconditionally, unlike the filters below.
                xmlWriter.WriteElementString (localName: "directoryType", directoryType);
            if (name != null)
                xmlWriter.WriteElementString (localName: "name", name);
            if (lastName != null)
                xmlWriter.WriteElementString (localName: "lastName", lastName);
            if (firstName != null)
                xmlWriter.WriteElementString (localName: "firstName", firstName);
            if (number != null)
                xmlWriter.WriteElementString (localName: "number", number);
            // For count = 20 with countSpecified true this writes a count element with text 20;
            // with countSpecified false no count element appears, whatever count holds.
            if (countSpecified)
                xmlWriter.WriteElementString (localName: "count", value: Convert.ToString (count));
            if (startIndexSpecified)
                xmlWriter.WriteElementString (localName: "startIndex", value: Convert.ToString (startIndex));
        }

        public override void DeserializeProperties (string sXML)
        {
            // ok is shared by both optional integer reads; each GetElementAsInt call receives it
            // by reference, and its value after that call is copied into the matching flag.
            var ok = false;
            searchRequestId = (int)GetElementAsInt (sXML, "searchRequestId");
            directoryType = (string)GetElement (sXML, "directoryType");
            name = (string)GetElement (sXML, "name");
            lastName = (string)GetElement (sXML, "lastName");
            firstName = (string)GetElement (sXML, "firstName");
            number = (string)GetElement (sXML, "number");
            count = (int)GetElementAsInt (sXML, "count", ref ok);
            countSpecified = ok;
            startIndex = (int)GetElementAsInt (sXML, "startIndex", ref ok);
            startIndexSpecified = ok;
        }
    }
}
