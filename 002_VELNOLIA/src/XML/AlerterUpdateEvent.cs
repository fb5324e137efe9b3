/*
 * An alerter update event holding an integer RingerState and a continuous flag.
 * SerializeProperties writes them as RingerState and continuous elements, the bool through
 * WriteBoolElement, and DeserializeProperties reads the same names back, so the names in both
 * methods must stay in step. Equals compares both fields after the base check, and the hash is the
 * base hash alone.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class AlerterUpdateEvent : BaseMessage
    {
        public int	RingerState;
        public bool continuous;

        public static bool operator == (AlerterUpdateEvent lhs, AlerterUpdateEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (AlerterUpdateEvent lhs, AlerterUpdateEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (((obj as AlerterUpdateEvent)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            AlerterUpdateEvent lhs = (AlerterUpdateEvent)obj;

            // Fields are compared one at a time, and the first mismatch returns false.
            if (RingerState != lhs.RingerState)
                return false;
            if (continuous != lhs.continuous)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public AlerterUpdateEvent()
        {

        }
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("RingerState", Convert.ToString(RingerState));
            WriteBoolElement( xmlWriter, "continuous", continuous );

        }

        public override void DeserializeProperties(string sXML)
        {

            RingerState = GetElementAsInt(sXML, "RingerState");
            // Read with GetElementAsBool, the reader paired with WriteBoolElement for every bool
            // field in these message classes.
            continuous = GetElementAsBool(sXML, "continuous");

        }

    }

}
