/*
 * A link-recovery progress event with three fields: an integer statusCode, a serverAddr string and
 * a visualAlert flag. Each is written to and read from an element of its own name, the int through
 * Convert.ToString and GetElementAsInt, and the bool through WriteBoolElement and
 * GetElementAsBool. Equality compares all three in declaration order after the base check, and the
 * hash is taken from the base alone.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class LinkRecoveryProgressEvent:BaseMessage
    {
        public int	statusCode;
        public string	serverAddr;
        public bool visualAlert;

        public static bool operator == (LinkRecoveryProgressEvent lhs, LinkRecoveryProgressEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (LinkRecoveryProgressEvent lhs, LinkRecoveryProgressEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (((obj as LinkRecoveryProgressEvent)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            LinkRecoveryProgressEvent lhs = (LinkRecoveryProgressEvent)obj;

            // The first differing field returns false, so later fields are not examined.
            if (statusCode != lhs.statusCode)
                return false;
            if (serverAddr != lhs.serverAddr)
                return false;
            if (visualAlert != lhs.visualAlert)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public LinkRecoveryProgressEvent()
        {

        }
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // The three elements are written in the order statusCode, serverAddr, visualAlert. For
            // example, statusCode 3 becomes <statusCode>3</statusCode>.
            xmlWriter.WriteElementString("statusCode", Convert.ToString(statusCode));
            xmlWriter.WriteElementString("serverAddr", serverAddr);
            WriteBoolElement( xmlWriter, "visualAlert", visualAlert );

        }

        public override void DeserializeProperties(string sXML)
        {

            statusCode = GetElementAsInt(sXML, "statusCode");
            // serverAddr is taken as raw element text, with no conversion.
            serverAddr = GetElement(sXML, "serverAddr");
            visualAlert = GetElementAsBool(sXML, "visualAlert");

        }

    }

}
