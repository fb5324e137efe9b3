/*
 * Response message carrying one ContactDataRules object, nested in a "rules" element whose
 * children come from ContactDataRules.SerializeProperties. Reading hands the text of that element
 * to a new ContactDataRules. Equality pairs the base comparison with ContactDataRules' own !=
 * operator.
 */
#pragma warning disable  1591

using System;
using System.Xml;

namespace SparkManager
{
    public class GetContactDataRulesResponse : BaseResponse
    {
        public ContactDataRules rules;

        static public bool operator == (GetContactDataRulesResponse lhs, GetContactDataRulesResponse rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
                return true;
            else if ((object)lhs == null)
                return false;
            else if ((object)rhs == null)
                return false;
            // Reached only when both arguments are non-null, so Equals runs on a real instance.
            return lhs.Equals(obj: rhs);
        }

        static public bool operator != (GetContactDataRulesResponse lhs, GetContactDataRulesResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals (Object obj)
        {
            if (obj as GetContactDataRulesResponse == null)
                return false;

            if (!base.Equals (obj))
                return false;

            var objectToCompare = (GetContactDataRulesResponse)obj;

            // Compare values;
            if (this.rules != objectToCompare.rules)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties (XmlTextWriter xmlWriter)
        {
            // A null rules object produces no "rules" element at all.
            if (rules != null) {
                xmlWriter.WriteStartElement (prefix: null, localName: "rules", ns: null);
                rules.SerializeProperties (xmlWriter);
                xmlWriter.WriteEndElement ();
            }
        }

        public override void DeserializeProperties (string sXML)
        {
            var sValue = (string)GetElement (sXML, "rules");
            // Only non-empty element text creates a new rules object; otherwise rules keeps its
            // previous value.
            if (sValue != "") {
                rules = new ContactDataRules ();
                rules.DeserializeProperties (sValue);
            }
        }
    }
}
