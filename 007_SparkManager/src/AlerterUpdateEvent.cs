/*
 * Holds a ringer state and a continuous flag on top of BaseMessage, compares instances by both
 * fields plus the base comparison, and carries both fields to and from XML. Serialization writes
 * elements that deserialization reads back by the same names, so renaming an element means
 * changing both methods.
 */
using System;
using System.Xml; 

namespace SparkManager
{
    public class AlerterUpdateEvent : BaseMessage  
    {
        public int RingerState;
        public bool continuous;

        public static bool operator == (AlerterUpdateEvent lhs, AlerterUpdateEvent rhs)
        {
            // Casting to object makes these null checks skip this operator, which would otherwise
            // call itself.
            if ((((object)lhs) == null) && (((object)rhs) == null))
            { return (true); } // both are null, and therefore equal

            if ((((object)lhs) == null) || (((object)rhs) == null))
            { return (false); } // one is null and the other isn't: not equal

            return (lhs.Equals(rhs)); // none of the above, let the object do the comparison
        }

        public static bool operator != (AlerterUpdateEvent lhs, AlerterUpdateEvent rhs)
        { return (!(lhs == rhs)); }

        public override bool Equals(object obj)
        {
            if ((obj as AlerterUpdateEvent) == null)
            { return (false); }

            // The base comparison must also agree, so events with equal ringer fields can still be
            // unequal.
            if (base.Equals(obj) == false)
            { return (false); }

            AlerterUpdateEvent cObj = (AlerterUpdateEvent)obj;
            if (this.RingerState != cObj.RingerState)
            { return (false); }
            if (this.continuous != cObj.continuous)
            { return (false); }
            return (true);                   
        }

        public override int GetHashCode()
        { return (base.GetHashCode()); }

        // XML Serialization 
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // The element names here must match the names DeserializeProperties looks up.
            xmlWriter.WriteElementString("RingerState", Convert.ToString(this.RingerState));
            this.WriteBoolElement(xmlWriter, "continuous", this.continuous); 
        } // SerializeProperties() 

        // XML Deserialization 
        public override void DeserializeProperties(string sXML)
        {
            this.RingerState = this.GetElementAsInt(sXML, "RingerState");
            this.continuous = this.GetElementAsBool(sXML, "continuous"); 
        } // DeserializeProperties() 

    } // class AlerterUpdateEvent 
} // namespace SparkManager
