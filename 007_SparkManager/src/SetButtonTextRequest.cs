/*
 * Request message that pairs a button name with the text for it; both strings go to elements of
 * the same names and come back through GetElement, and equality compares both after the base
 * check.
 */
using System.Xml;

namespace SparkManager
{
    using System;

    public class SetButtonTextRequest : BaseRequest
    {
        public string buttonName;
        public string buttonText;

        public static bool operator ==(SetButtonTextRequest lhs, SetButtonTextRequest rhs)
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

        public static bool operator !=(SetButtonTextRequest lhs, SetButtonTextRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(System.Object obj)
        {
            if (null == obj as SetButtonTextRequest) return false;
            if (!base.Equals(obj)) return false;
            SetButtonTextRequest other = (SetButtonTextRequest)obj;
            // Name first, then text; a difference in either makes the requests unequal.
            if (this.buttonName != other.buttonName) { return false; }
            if (this.buttonText != other.buttonText) { return false; }
            return true;
        }

        public override int GetHashCode()
        {
            // The hash ignores both strings and uses only the base value.
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("buttonName", this.buttonName);
            // Both elements are written even when a field is null, as an element with no text, so
            // the XML always holds exactly these two elements.
            xmlWriter.WriteElementString("buttonText", this.buttonText);
        }

        public override void DeserializeProperties(string sXML)
        {
            this.buttonName = GetElement(sXML, "buttonName");
            this.buttonText = GetElement(sXML, "buttonText");
        }
    }
}
