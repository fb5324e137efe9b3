/*
 * Pairs a contact id string with a display name as an XMLObject. Two contacts are equal only if
 * the base check passes and both strings match, and the object is written to and read from "id"
 * and "name" XML elements.
 */
using System;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{
    public class InstantMessageContact : XMLObject
    {
        public string id = null;
        public string name = null;

        public override bool Equals(Object obj)
        {
            // Returns false for null or for any other type, because the overloaded == below
            // reports true only when the as-cast gave null.
            if (obj as InstantMessageContact == (InstantMessageContact)null) return false;
            if ( !base.Equals(obj) ) return false;

            InstantMessageContact other = (InstantMessageContact)obj;
            if ( id != other.id ) return false;
            if ( name != other.name ) return false;

            return true;
        }

        public static bool operator == (InstantMessageContact lhs, InstantMessageContact rhs) 
        {
            // The object casts keep these null checks from calling this operator recursively. Two
            // nulls are equal, and one null against an instance is not.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null)) 
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator != (InstantMessageContact lhs, InstantMessageContact rhs)
        {
            return ((lhs == rhs) == false);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("id", id);
            xmlWriter.WriteElementString("name", name);
        }

        public override void DeserializeProperties(string sXML)
        {
            // Both fields are replaced from the XML string, mirroring the two elements that
            // SerializeProperties writes.
            id = GetElement(sXML, "id");
            name = GetElement(sXML, "name");
        }
    }
}
