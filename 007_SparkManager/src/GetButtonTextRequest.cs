/*
 * Request message carrying a single buttonName string, written to and read from a "buttonName"
 * element with no translation; equality adds a string comparison to the base check.
 */
using System.Xml;

namespace SparkManager
{
    using System;

    public class GetButtonTextRequest : BaseRequest
    {
        public string buttonName;

        public static bool operator ==(GetButtonTextRequest lhs, GetButtonTextRequest rhs)
        {
            if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
            {
                return true;
            }

            if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetButtonTextRequest lhs, GetButtonTextRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(System.Object obj)
        {
            if (null == obj as GetButtonTextRequest) return false;
            if (!base.Equals(obj)) return false;
            GetButtonTextRequest other = (GetButtonTextRequest)obj;
            // String != compares by value, so two requests holding the same text in separate
            // string objects are equal; null equals only null.
            if (this.buttonName != other.buttonName) { return false; }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Unlike the text response, the name is written even when null, giving an element with
            // no text.
            xmlWriter.WriteElementString("buttonName", this.buttonName);
        }

        public override void DeserializeProperties(string sXML)
        {
            this.buttonName = GetElement(sXML, "buttonName");
        }
    }
}
