/*
 * Links a numeric contact id to an identity string as an XMLObject. Equality requires the base
 * check plus a matching id and identity. The XML form is two elements, "contactId" and "identity".
 */
using System;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{
    public class InstantMessageContactIdentity : XMLObject
    {
        public int contactId = 0;
        public string identity = null;

        public override bool Equals(Object obj)
        {
            // Returns false for null or a different type, because the overloaded == reports true
            // only when the as-cast yielded null.
            if (obj as InstantMessageContactIdentity == (InstantMessageContactIdentity)null) return false;
            if ( !base.Equals(obj) ) return false;

            InstantMessageContactIdentity other = (InstantMessageContactIdentity)obj;
            if ( contactId != other.contactId ) return false;
            if ( identity != other.identity ) return false;

            return true;
        }

        public static bool operator == (InstantMessageContactIdentity lhs, InstantMessageContactIdentity rhs) 
        {
            // Reference checks through object avoid re-entering this operator. Both null means
            // equal, and exactly one null means unequal.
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

        public static bool operator != (InstantMessageContactIdentity lhs, InstantMessageContactIdentity rhs)
        {
            return ((lhs == rhs) == false);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // The int is written as decimal text, so 42 becomes "42". DeserializeProperties parses
            // it back with the base helper GetElementAsInt.
            xmlWriter.WriteElementString("contactId", Convert.ToString(contactId));
            xmlWriter.WriteElementString("identity", identity);
        }

        public override void DeserializeProperties(string sXML)
        {
            contactId = GetElementAsInt(sXML, "contactId");
            identity = GetElement(sXML, "identity");
        }
    }
}
