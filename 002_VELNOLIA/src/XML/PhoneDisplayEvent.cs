/*
 * Two event messages that each wrap one value: PhoneDisplayEvent carries a display string, and
 * EmergencyCallBlockedNotificationEvent carries an integer reason. Both write their field as a
 * single element of the same name in SerializeProperties and read it back by that name in
 * DeserializeProperties. Each requires the base parts to match plus its one field to be equal.
 * Each hash is the base hash, so instances that differ only in that field still collide.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class PhoneDisplayEvent:BaseMessage
    {
        public string display;

        public static bool operator == (PhoneDisplayEvent lhs, PhoneDisplayEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (PhoneDisplayEvent lhs, PhoneDisplayEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (((obj as PhoneDisplayEvent)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            PhoneDisplayEvent lhs = (PhoneDisplayEvent)obj;

            // Compared with string !=, so two events showing the same text are equal even when the
            // strings are different objects.
            if (display != lhs.display)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public PhoneDisplayEvent()
        {

        }
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("display", display);

        }

        public override void DeserializeProperties(string sXML)
        {
            // Replaces display with the result of GetElement, discarding any earlier value on this
            // instance.
            display = GetElement(sXML, "display");

        }

    }

    //emergency call blocked notification
    public class EmergencyCallBlockedNotificationEvent:BaseMessage
    {
        /// <summary>
        /// Integer reason code, written with Convert.ToString and read back with GetElementAsInt.
        /// </summary>
        public int	reason;

        public static bool operator == (EmergencyCallBlockedNotificationEvent lhs, EmergencyCallBlockedNotificationEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (EmergencyCallBlockedNotificationEvent lhs, EmergencyCallBlockedNotificationEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (((obj as EmergencyCallBlockedNotificationEvent)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            EmergencyCallBlockedNotificationEvent lhs = (EmergencyCallBlockedNotificationEvent)obj;

            // Only reason separates two notifications whose base parts are equal.
            if (reason != lhs.reason)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public EmergencyCallBlockedNotificationEvent()
        {

        }
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // For example, reason 2 is written as <reason>2</reason>.
            xmlWriter.WriteElementString("reason", Convert.ToString(reason));

        }

        public override void DeserializeProperties(string sXML)
        {
            reason = GetElementAsInt(sXML, "reason");

        }

    }

}
