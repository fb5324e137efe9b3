/*
 * Announces one new message by carrying a VMMMessageHeader. On the wire, the header is nested
 * inside a header element, and on reading it is rebuilt from that element's content.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// An event that is generated from client when a new Voice/Video Mail message is added to the MessageStore store.
    /// </summary>
    public class VMMMessageEvent : VELNOLIA.XML.BaseMessage
    {
        public global::VELNOLIA.XML.VMMMessageHeader header;
      
        /// <summary>
        /// Casting to object keeps the null checks from calling this operator again. Two nulls are
        /// equal, and one null is not.
        /// </summary>
        public static bool operator ==(VMMMessageEvent lhs, VMMMessageEvent rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(VMMMessageEvent lhs, VMMMessageEvent rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as VMMMessageEvent) == null) return false;
            if(!base.Equals(obj)) return false;
            VMMMessageEvent m = (VMMMessageEvent) obj;
            // This uses VMMMessageHeader's != operator, so how two headers compare depends on that
            // type.
            if(header != m.header)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // The header element is always written, and it is empty when header is null.
            // header.SerializeProperties writes only the inner elements, so the wrapper has to
            // come from here.
            xmlWriter.WriteStartElement(null, "header", null);
            if ((object)header != null)
            {
                header.SerializeProperties(xmlWriter);
            }
            xmlWriter.WriteEndElement();
        }
        public override void DeserializeProperties(string sXML)
        {
            string header1 = GetElement(sXML, "header");
            // An empty header element leaves header unchanged (null on a new object) instead of
            // creating an empty VMMMessageHeader.
            if(header1 != "")
            {
                header = new VMMMessageHeader();
                header.DeserializeProperties(header1);
            }
        }
    }
}
