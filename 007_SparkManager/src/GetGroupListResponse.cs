/*
 * Response message returning a list of group names as strings. The list is written inside a "list"
 * wrapper with one "group" element per name, and read back by extracting the wrapper's content and
 * scanning it for successive "group" elements. Equality checks null-ness, length and each name in
 * order.
 */
#pragma warning disable  1591

using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
    public class GetGroupListResponse : BaseResponse
    {
        public string[] list;

        static public bool operator == (GetGroupListResponse lhs, GetGroupListResponse rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
                return true;
            else if ((object)lhs == null)
                return false;
            else if ((object)rhs == null)
                return false;
            return lhs.Equals(obj: rhs);
        }

        static public bool operator != (GetGroupListResponse lhs, GetGroupListResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals (Object obj)
        {
            if (obj as GetGroupListResponse == null)
                return false;

            if (!base.Equals (obj))
                return false;

            var objectToCompare = (GetGroupListResponse)obj;

            // Compare values;
            if (this.list != null && objectToCompare.list == null || this.list == null && objectToCompare.list != null)
                return false;

            if (this.list != null && objectToCompare.list != null) {
                if (this.list.Length != objectToCompare.list.Length)
                    return false;

                for (int loop=0; loop<this.list.Length; loop++) {
                    // Names are compared as strings by value, position by position.
                    if (this.list[loop] != objectToCompare.list[loop])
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
            // A null list writes no wrapper, while a non-null empty list still writes an empty
            // "list" wrapper.
            if (list != null) {
                xmlWriter.WriteStartElement (prefix: null, localName: "list", ns: null);
                foreach (var item in list) {
                    xmlWriter.WriteElementString (localName: "group", item);
                }
                xmlWriter.WriteEndElement ();
            }
        }

        public override void DeserializeProperties (string sXML)
        {
            var pos1 = 0;
            var sValue = "";
            var items = new ArrayList ();
            pos1 = 0;
            items.Clear ();
            // Searching only inside the list wrapper keeps "group" elements elsewhere in the
            // message from being picked up.
            var content = (string)GetElement (sXML, "list");
            // pos1 is passed by reference so the next call resumes after the previous group; for
            // two groups the loop adds two names and ends when a call returns an empty string.
            sValue = (string)GetElement (content, "group", ref pos1);
            while (sValue != "") {
                var item = (string)sValue;
                items.Add (item);
                sValue = (string)GetElement (content, "group", ref pos1);
            }
            // An empty wrapper leaves list unassigned, so it does not become an empty array.
            if (items.Count > 0) {
                list = new string[items.Count];
                for (var loop = 0; loop < items.Count; loop++) {
                    list[loop] = (string)items[loop];
                }
            }
        }
    }
}
