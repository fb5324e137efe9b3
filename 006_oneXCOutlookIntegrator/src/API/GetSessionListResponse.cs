/*
 * Holds an array of SessionInformation entries and converts it to and from XML. Each entry is
 * written as its own sessionList element, and parsing walks those elements in order with a moving
 * start position, building a SessionInformation for each. Equals compares the arrays entry by
 * entry after the BaseResponse comparison.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class GetSessionListResponse : BaseResponse
    {
        /// <summary>
        /// Null means no list. Parsing leaves this field untouched when the XML contains no
        /// sessionList elements.
        /// </summary>
        public SessionInformation[] sessionList;

        public static bool operator ==(GetSessionListResponse lhs, GetSessionListResponse rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetSessionListResponse lhs, GetSessionListResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is GetSessionListResponse))
                return false;

            if (!base.Equals(obj))
                return false;

            GetSessionListResponse sobj = (GetSessionListResponse)obj;
            // A null array equals only another null array, so null and a zero-length array count
            // as different.
            if (this.sessionList == null && sobj.sessionList != null)
                return false;
            if (this.sessionList != null && sobj.sessionList == null)
                return false;
            if (this.sessionList != null && sobj.sessionList != null)
            {
                if (this.sessionList.Length != sobj.sessionList.Length)
                    return false;
                for (int i = 0; i < this.sessionList.Length; i++)
                {
                    // Entries are compared in order using the != operator for SessionInformation;
                    // equal sessions in a different order make the responses unequal.
                    if (this.sessionList[i] != sobj.sessionList[i])
                        return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // Each non-null entry becomes its own sessionList element wrapping that entry's
            // fields, so three sessions produce three sibling sessionList elements rather than one
            // container. Null entries are skipped and leave no trace.
            if (this.sessionList != null)
            {
                foreach (SessionInformation o in this.sessionList)
                {
                    if (o == null) continue;
                    xmlWriter.WriteStartElement(null, "sessionList", null);
                    o.SerializeProperties(xmlWriter);
                    xmlWriter.WriteEndElement();
                }
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            int start;
            string listItemElement = "";
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            start = 0;
            list.Clear();
            // start carries the search position between calls, so each call returns the content of
            // the next sessionList element. The loop stops when an empty string comes back.
            listItemElement = GetElement(sXML, "sessionList", ref start);
            while (listItemElement != "")
            {
                SessionInformation o = new SessionInformation();
                o.DeserializeProperties(listItemElement);
                list.Add(o);
                listItemElement = GetElement(sXML, "sessionList", ref start);
            }
            // The array is replaced only when at least one item was parsed; for example, two
            // sessionList elements give a length-2 array in document order.
            if (list.Count > 0)
            {
                this.sessionList = new SessionInformation[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    this.sessionList[i] = (SessionInformation)list[i];
                }
            }
        }
    }
}
