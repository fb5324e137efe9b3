/*
 * Holds two integer limits, maxContacts and maxContactNumbers, converts them to and from XML
 * elements of the same names, and compares instances by both values.
 */
using System;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Summary description for ContactDataRules.
    /// </summary>
    public class ContactDataRules : XMLObject
    {

        public int maxContacts;

        public int maxContactNumbers;

        /// <summary>
        /// The Object casts keep the null checks as reference comparisons instead of recursing into
        /// this operator; two nulls are equal, and only two non-null operands reach Equals.
        /// </summary>
        public static bool operator ==(ContactDataRules lhs, ContactDataRules rhs)
        {
            //check for null on left side
            if (((Object)lhs == null) && ((Object)rhs == null))
            {
                return true;
            }
            else if (((Object)lhs == null) || ((Object)rhs == null))
            {
                return false;
            }

            return (lhs.Equals(rhs));
        }

        public static bool operator !=(ContactDataRules lhs, ContactDataRules rhs)
        {
            //check for null on left side
            return (!(lhs == rhs));
        }

        /// <summary>
        /// Past the type and base checks, equality needs both limits to match exactly.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if ((obj as ContactDataRules) == null)
            {
                return false;
            }

            //call base class to test for null
            //required to return true in case of null on left and right sides
            if (!base.Equals(obj))
            {
                return false;
            }

            ContactDataRules lhs = (ContactDataRules)obj;

            if (maxContacts != lhs.maxContacts)
            {
                return false;
            }

            if (maxContactNumbers != lhs.maxContactNumbers)
            {
                return false;
            }

            return true;
        }

        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Both limits are always written, zero included, so a reader finds both elements.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("maxContacts", System.Convert.ToString(this.maxContacts));
            xmlWriter.WriteElementString("maxContactNumbers", System.Convert.ToString(this.maxContactNumbers));
        }

        public override void DeserializeProperties(String sXML)
        {
            this.maxContacts = GetElementAsInt(sXML, "maxContacts");
            this.maxContactNumbers = GetElementAsInt(sXML, "maxContactNumbers");
        }
    }
}
