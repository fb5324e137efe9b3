/*
 * An emergency-calling event with two string fields, requestor and audioDevice, each written and
 * read as an element of the same name. audioDevice starts as "speaker" on a new instance, but
 * DeserializeProperties overwrites both fields with whatever GetElement returns. Equality checks
 * both strings after the base comparison.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class EmergencyCallingEvent:BaseMessage
    {
        public string		requestor;
        /// <summary>
        /// Default for instances built in code. Serializing without changing it writes speaker as
        /// the audioDevice element.
        /// </summary>
        public string audioDevice = "speaker";

        public static bool operator == (EmergencyCallingEvent lhs, EmergencyCallingEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (EmergencyCallingEvent lhs, EmergencyCallingEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (((obj as EmergencyCallingEvent)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            EmergencyCallingEvent lhs = (EmergencyCallingEvent)obj;

            // Both strings are compared by value, including case.
            if (requestor != lhs.requestor)
                return false;
            if (audioDevice != lhs.audioDevice)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public EmergencyCallingEvent()
        {

        }
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {

            xmlWriter.WriteElementString("requestor", requestor);
            xmlWriter.WriteElementString("audioDevice", audioDevice);

        }

        public override void DeserializeProperties(string sXML)
        {

            requestor = GetElement(sXML, "requestor");
            audioDevice = GetElement(sXML, "audioDevice");

        }

    }

}
