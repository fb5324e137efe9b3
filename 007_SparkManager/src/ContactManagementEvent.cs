/*
 * Carries one boolean, isEnabled, as a single XML element. The flag is always written and always
 * read back, and Equals adds it to the base check.
 */
namespace SparkManager
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public class ContactManagementEvent : BaseMessage
    {
        public bool isEnabled;

        /// <summary>
        /// Casting to object keeps the null checks from calling this operator recursively. Two
        /// nulls are equal, one null is not.
        /// </summary>
        public static bool operator ==(ContactManagementEvent lhs, ContactManagementEvent rhs)
        {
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

        public static bool operator !=(ContactManagementEvent lhs, ContactManagementEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ContactManagementEvent))
            {
                return false;
            }
            if (!base.Equals(obj))
            {
                return false;
            }
            ContactManagementEvent event2 = (ContactManagementEvent) obj;
            if (this.isEnabled != event2.isEnabled)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The hash comes from the base type only, so isEnabled does not influence it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            WriteBoolElement(xmlWriter, "isEnabled", this.isEnabled);
        }

        public override void DeserializeProperties(string sXML)
        {
            // There is no Specified flag here, so isEnabled is set from GetElementAsBool whether
            // or not the element was present.
            this.isEnabled = this.GetElementAsBool(sXML, "isEnabled");
        }
    }
}
