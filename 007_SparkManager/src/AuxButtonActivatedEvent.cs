/*
 * Reports which button was activated as a type string plus an integer location, and compares,
 * writes and reads both alongside whatever the base message holds.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class AuxButtonActivatedEvent : BaseMessage
    {
        public string buttonType;
        public int buttonLocation;

        public static bool operator ==(AuxButtonActivatedEvent lhs, AuxButtonActivatedEvent rhs)
        {
            if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
            if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(AuxButtonActivatedEvent lhs, AuxButtonActivatedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as AuxButtonActivatedEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            AuxButtonActivatedEvent comp = (AuxButtonActivatedEvent)obj;
            // Strings compare by value here, so two separately built equal texts match, and two
            // null buttonType values also match.
            if (buttonType != comp.buttonType) return false;
            if (buttonLocation != comp.buttonLocation) return false;

            return true;
        }

        public override int GetHashCode()
        {
            // The hash is taken from the base alone, so buttonType and buttonLocation never change
            // it.
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // These element names must match the ones DeserializeProperties looks up, or the value
            // is lost on a round trip.
            xmlWriter.WriteElementString("buttonType", buttonType);
            xmlWriter.WriteElementString("buttonLocation", Convert.ToString(buttonLocation));
        }

        public override void DeserializeProperties(string sXML)
        {
            buttonType = GetElement(sXML, "buttonType");
            buttonLocation = GetElementAsInt(sXML, "buttonLocation");
        }
    }
}
