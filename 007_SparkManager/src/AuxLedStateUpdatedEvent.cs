/*
 * Describes one auxiliary button's LED state: an id, LED state, icon and location as integers,
 * plus an active flag. Equals checks the base first and then each field in turn, returning false
 * at the first difference. The serialize and deserialize pair map every field to a child element
 * of the same name.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class AuxLedStateUpdatedEvent : BaseMessage
    {
        public int buttonId;
        public int buttonLEDState;
        public int buttonIcon;
        public int buttonLocation;
        public bool active;

        public static bool operator ==(AuxLedStateUpdatedEvent lhs, AuxLedStateUpdatedEvent rhs)
        {
            if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
            if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(AuxLedStateUpdatedEvent lhs, AuxLedStateUpdatedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // A null or differently typed obj makes the cast null. The overloaded == then settles
            // the comparison through ReferenceEquals alone, so this check never calls back into
            // Equals.
            if ((obj as AuxLedStateUpdatedEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            AuxLedStateUpdatedEvent comp = (AuxLedStateUpdatedEvent)obj;
            if (buttonId != comp.buttonId) return false;
            if (buttonLEDState != comp.buttonLEDState) return false;
            if (buttonIcon != comp.buttonIcon) return false;
            if (buttonLocation != comp.buttonLocation) return false;
            if (active != comp.active) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("buttonId", Convert.ToString(buttonId));
            xmlWriter.WriteElementString("buttonLEDState", Convert.ToString(buttonLEDState));
            xmlWriter.WriteElementString("buttonIcon", Convert.ToString(buttonIcon));
            xmlWriter.WriteElementString("buttonLocation", Convert.ToString(buttonLocation));
            // The bool goes through the base helper WriteBoolElement instead of Convert.ToString,
            // and it is read back with GetElementAsBool, so those two helpers must agree on its
            // text form.
            WriteBoolElement(xmlWriter, "active", active);
        }

        public override void DeserializeProperties(string sXML)
        {
            buttonId = GetElementAsInt(sXML, "buttonId");
            buttonLEDState = GetElementAsInt(sXML, "buttonLEDState");
            buttonIcon = GetElementAsInt(sXML, "buttonIcon");
            buttonLocation = GetElementAsInt(sXML, "buttonLocation");
            active = GetElementAsBool(sXML, "active");
        }
    }
}
