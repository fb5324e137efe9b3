/*
 * Request message listing contact ids as strings. Each id is written as its own "ids" element
 * directly under the message with no wrapper, and reading scans the message text for successive
 * "ids" elements to rebuild the array. Equality compares the arrays element by element after the
 * base comparison.
 */
#pragma warning disable  1591

using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
    public class FetchContactDetailsRequest : BaseRequest
    {
        public string[] ids;

        static public bool operator == (FetchContactDetailsRequest lhs, FetchContactDetailsRequest rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
                return true;
            else if ((object)lhs == null)
                return false;
            else if ((object)rhs == null)
                return false;
            return lhs.Equals(obj: rhs);
        }

        static public bool operator != (FetchContactDetailsRequest lhs, FetchContactDetailsRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals (Object obj)
        {
            if (obj as FetchContactDetailsRequest == null)
                return false;

            if (!base.Equals (obj))
                return false;

            var objectToCompare = (FetchContactDetailsRequest)obj;

            // Compare values;
            if (this.ids != null && objectToCompare.ids == null || this.ids == null && objectToCompare.ids != null)
                return false;

            if (this.ids != null && objectToCompare.ids != null) {
                if (this.ids.Length != objectToCompare.ids.Length)
                    return false;

                for (int loop=0; loop<this.ids.Length; loop++) {
                    if (this.ids[loop] != objectToCompare.ids[loop])
                        return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties (XmlTextWriter xmlWriter)
        {
            // A null array writes nothing, and so does an empty array, so both read back the same
            // way.
            if (ids != null) {
                foreach (var item in ids) {
                    xmlWriter.WriteElementString (localName: "ids", item);
                }
            }
        }

        public override void DeserializeProperties (string sXML)
        {
            var pos1 = 0;
            var sValue = "";
            var items = new ArrayList ();
            pos1 = 0;
            items.Clear ();
            // pos1 carries the scan position by reference, so repeated calls return the first,
            // second and later "ids" elements in order.
            sValue = (string)GetElement (sXML, "ids", ref pos1);
            // Scanning stops at the first empty result, so an empty id string ends the list at
            // that point.
            while (sValue != "") {
                var item = (string)sValue;
                items.Add (item);
                sValue = (string)GetElement (sXML, "ids", ref pos1);
            }
            // When no ids are found, ids is left unassigned rather than set to an empty array.
            if (items.Count > 0) {
                ids = new string[items.Count];
                for (var loop = 0; loop < items.Count; loop++) {
                    ids[loop] = (string)items[loop];
                }
            }
        }
    }
}
