/*
 * Carries one button value in a message and converts it to and from a single "button" XML element
 * through Button's name mapping; equality adds a button comparison on top of the base message
 * check.
 */
using System.Xml;

namespace SparkManager
{
    using System;

    public class ButtonPressedEvent : BaseMessage
    {
        public Button.TYPE button;

        public static bool operator ==(ButtonPressedEvent lhs, ButtonPressedEvent rhs)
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

        public static bool operator !=(ButtonPressedEvent lhs, ButtonPressedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(System.Object obj)
        {
            // obj as ButtonPressedEvent is null for null or another type; comparing it with null
            // calls this class's ==, whose ReferenceEquals checks return before Equals is reached,
            // so there is no recursion.
            if (null == obj as ButtonPressedEvent) return false;
            if (!base.Equals(obj)) return false;
            ButtonPressedEvent other = (ButtonPressedEvent)obj;
            if (this.button != other.button) { return false; }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // UNDEFINED is written as an empty "button" element, because its name is "".
            xmlWriter.WriteElementString("button", Button.GetNameFromType(this.button));
        }

        public override void DeserializeProperties(string sXML)
        {
            this.button = Button.GetTypeFromName(GetElement(sXML, "button"));
        }
    }
}
