/*
 * Returns the message store listing as an array of VMMMessageHeader objects. On the wire, the
 * array is one list element holding a header element per entry, and on reading it is rebuilt in
 * the same order. Equality matches both arrays position by position using VMMMessageHeader's !=
 * operator.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Returns a list of messages currently in the message store.
    /// </summary>
    public class VMMMessageListResponse : VELNOLIA.XML.BaseResponse
    {
        public global::VELNOLIA.XML.VMMMessageHeader[] list;
      
        /// <summary>
        /// Casting to object keeps the null checks from calling this operator again. Two nulls are
        /// equal, and one null is not.
        /// </summary>
        public static bool operator ==(VMMMessageListResponse lhs, VMMMessageListResponse rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(VMMMessageListResponse lhs, VMMMessageListResponse rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as VMMMessageListResponse) == null) return false;
            if(!base.Equals(obj)) return false;
            VMMMessageListResponse m = (VMMMessageListResponse) obj;
            // Only a both-null pair gets past this check, so a null list and an empty list are not
            // equal.
            if(list == null && m.list != null || list != null && m.list == null)
                return false;
            if(list != null && m.list != null)
            {
                if(list.Length != m.list.Length)
                    return false;
                for(int i=0; i<list.Length; i++)
                {
                    if(list[i] != m.list[i])
                    {
                        return false;
                    }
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
            // A null list writes no list element at all, while an empty array writes an empty list
            // element.
            if(list != null)
            {
                xmlWriter.WriteStartElement(null, "list", null);
                foreach(VMMMessageHeader tmpVar0 in list)
                {
                    // Null entries are skipped. A three-item list with a null in the middle
                    // therefore writes two header elements and reads back as an array of length 2.
                    if(tmpVar0 == null)
                        continue;
                    xmlWriter.WriteStartElement(null, "header", null);
                    tmpVar0.SerializeProperties(xmlWriter);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
        }
        public override void DeserializeProperties(string sXML)
        {
            int index = 0;
            string sValue = "";
            System.Collections.ArrayList arrObjs = new System.Collections.ArrayList();
            index = 0;
            arrObjs.Clear();
            // The content of the list element is fetched first, and header elements are then
            // searched only within that content, using a ref index to move from one match to the
            // next.
            string list1 = GetElement(sXML, "list");
            sValue = GetElement(list1, "header", ref index);
            while(sValue != "")
            {
                VMMMessageHeader m = new VMMMessageHeader();
                m.DeserializeProperties(sValue);
                arrObjs.Add(m);
                sValue = GetElement(list1, "header", ref index);
            }
            // If no header is found, list keeps its old value (null on a new object) rather than
            // becoming an empty array.
            if(arrObjs.Count > 0)
            {
                list = new global::VELNOLIA.XML.VMMMessageHeader[arrObjs.Count];
                for(int i=0;i<arrObjs.Count;i++)
                {
                    list[i] = (VMMMessageHeader)arrObjs[i];
                }
            }
        }
    }
}
