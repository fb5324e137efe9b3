/*
 * Response message holding the text of a button; the text goes into an optional "buttonText"
 * element and is read back from it, and equality adds the text to the base response comparison.
 */
using System.Xml;

namespace SparkManager
{
    using System;

    public class GetButtonTextResponse : BaseResponse
    {
        public string buttonText;

        public static bool operator ==(GetButtonTextResponse lhs, GetButtonTextResponse rhs)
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

        public static bool operator !=(GetButtonTextResponse lhs, GetButtonTextResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(System.Object obj)
        {
            if (null == obj as GetButtonTextResponse) return false;
            if (!base.Equals(obj)) return false;
            GetButtonTextResponse other = (GetButtonTextResponse)obj;
            // Compared by value; a null text and an empty text are unequal.
            if (this.buttonText != other.buttonText) { return false; }
            return true;
        }

        public override int GetHashCode()
        {
            // Only the base hash is used; buttonText takes no part in it.
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // A null text writes no element at all, so null and "" give different XML: no element
            // versus an empty one.
            if (this.buttonText != null)
            {
                xmlWriter.WriteElementString("buttonText", this.buttonText);
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            this.buttonText = GetElement(sXML, "buttonText");
        }
    }
}
