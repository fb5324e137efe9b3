/*
 * Holds one name/value string pair used inside event data arrays. A pair equals another when the
 * XMLObject base agrees and both strings match, and it is written as name and value child
 * elements.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class Property : XMLObject
    {
        public string name;
        public string value;

        public static bool operator ==(Property lhs, Property rhs)
        {
            if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
            if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;
            // The reference checks come first, so comparing against null never calls Equals on a
            // null reference. The array loops in the event classes compare Property entries
            // through this operator.
            return lhs.Equals(rhs);
        }

        public static bool operator !=(Property lhs, Property rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as Property) == null) return false;
            if (!base.Equals(obj)) return false;

            Property comp = (Property)obj;
            if (name != comp.name) return false;
            // Null and empty strings differ here, so a missing value and an empty one are unequal.
            if (value != comp.value) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("name", name);
            xmlWriter.WriteElementString("value", value);
        }

        public override void DeserializeProperties(string sXML)
        {
            name = GetElement(sXML, "name");
            value = GetElement(sXML, "value");
        }
    }

}
