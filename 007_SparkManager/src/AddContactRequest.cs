/*
 * Carries one Contact as a request message and converts it to and from XML through the base
 * class's SerializeProperties and DeserializeProperties hooks. Equality combines the base class's
 * comparison with a comparison of the contact. The hash code comes from the base class alone.
 */
#pragma warning disable  1591

using System;
using System.Xml;

namespace SparkManager
{
    public class AddContactRequest : BaseRequest
    {
        public Contact contact;

        static public bool operator == (AddContactRequest lhs, AddContactRequest rhs)
        {
            // Casting to object forces reference comparison, so these null checks do not call this
            // operator again and recurse.
            if (((object)lhs == null) && ((object)rhs == null))
                return true;
            else if ((object)lhs == null)
                return false;
            else if ((object)rhs == null)
                return false;
            return lhs.Equals(obj: rhs);
        }

        static public bool operator != (AddContactRequest lhs, AddContactRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals (Object obj)
        {
            if (obj as AddContactRequest == null)
                return false;

            if (!base.Equals (obj))
                return false;

            var objectToCompare = (AddContactRequest)obj;

            // Compare values;
            if (this.contact != objectToCompare.contact)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties (XmlTextWriter xmlWriter)
        {
            // A null contact writes nothing, not even an empty contact element.
            if (contact != null) {
                xmlWriter.WriteStartElement (prefix: null, localName: "contact", ns: null);
                contact.SerializeProperties (xmlWriter);
                xmlWriter.WriteEndElement ();
            }
        }

        public override void DeserializeProperties (string sXML)
        {
            var sValue = (string)GetElement (sXML, "contact");
            // The contact is replaced only when the contact element's text comes back non-empty;
            // otherwise any contact already set is kept.
            if (sValue != "") {
                contact = new Contact ();
                contact.DeserializeProperties (sValue);
            }
        }
    }
}
