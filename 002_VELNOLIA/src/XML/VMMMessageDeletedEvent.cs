/*
 * Announces that messages were deleted by carrying their identifiers as a string array, mapped to
 * and from repeated VMMMessageId sibling elements. Equality is ordered: both arrays must be null,
 * or they must have the same length with equal strings at every position.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// An event that is generated from the client when one or more VMM messages are deleted
    /// </summary>
    public class VMMMessageDeletedEvent : VELNOLIA.XML.BaseMessage
    {
        public System.String[] VMMMessageId;
      
        /// <summary>
        /// Casting to object makes the null checks compare references instead of re-entering this
        /// operator.
        /// </summary>
        public static bool operator ==(VMMMessageDeletedEvent lhs, VMMMessageDeletedEvent rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(VMMMessageDeletedEvent lhs, VMMMessageDeletedEvent rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as VMMMessageDeletedEvent) == null) return false;
            if(!base.Equals(obj)) return false;
            VMMMessageDeletedEvent m = (VMMMessageDeletedEvent) obj;
            // Only a both-null pair gets past this check, so a null array and an empty array are
            // not equal.
            if(VMMMessageId == null && m.VMMMessageId != null || VMMMessageId != null && m.VMMMessageId == null)
                return false;
            if(VMMMessageId != null && m.VMMMessageId != null)
            {
                if(VMMMessageId.Length != m.VMMMessageId.Length)
                    return false;
                for(int i=0; i<VMMMessageId.Length; i++)
                {
                    if(VMMMessageId[i] != m.VMMMessageId[i])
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
            if(VMMMessageId != null)
            {
                foreach(string tmpVar0 in VMMMessageId)
                {
                    // Each identifier is written as its own element with no wrapper element, and a
                    // null array writes nothing.
                    xmlWriter.WriteElementString("VMMMessageId", tmpVar0);
                }
            }
        }
        public override void DeserializeProperties(string sXML)
        {
            int index = 0;
            string sValue = "";
            System.Collections.ArrayList arrObjs = new System.Collections.ArrayList();
            index = 0;
            arrObjs.Clear();
            // index is passed by ref so that each call can resume after the previous match. The
            // loop ends at the first empty string returned.
            sValue = GetElement(sXML, "VMMMessageId", ref index);
            while(sValue != "")
            {
                string sData = sValue;
                arrObjs.Add(sData);
                sValue = GetElement(sXML, "VMMMessageId", ref index);
            }
            // If no value is found, VMMMessageId keeps its old value (null on a new object)
            // instead of becoming an empty array. For example, three matches give an array of
            // length 3, in document order.
            if(arrObjs.Count > 0)
            {
                VMMMessageId = new System.String[arrObjs.Count];
                for(int i = 0; i<arrObjs.Count; i++)
                {
                    VMMMessageId[i] = (string)arrObjs[i];
                }
            }
        }
    }
}
