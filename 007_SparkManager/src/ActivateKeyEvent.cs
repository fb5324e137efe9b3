/*
 * Carries a single line number as a message; instances compare by the base message fields plus
 * that number, and the number is written and read as a lineId child element through the base
 * class's XML helpers.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class ActivateKeyEvent : BaseMessage
    {
        public int lineId;

        public static bool operator ==(ActivateKeyEvent lhs, ActivateKeyEvent rhs)
        {
            // Both null counts as equal and exactly one null as unequal; otherwise the virtual
            // Equals decides, so using the operator never calls a method on a null reference.
            if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
            if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ActivateKeyEvent lhs, ActivateKeyEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as ActivateKeyEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            ActivateKeyEvent comp = (ActivateKeyEvent)obj;
            if (lineId != comp.lineId) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("lineId", Convert.ToString(lineId));
        }

        public override void DeserializeProperties(string sXML)
        {
            lineId = GetElementAsInt(sXML, "lineId");
        }
    }
}
