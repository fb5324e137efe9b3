/*
 * A request carrying a data string and a type from InfoType.TYPE. The type travels as text:
 * SerializeProperties converts it with InfoType.GetNameFromType, and DeserializeProperties
 * converts the element text back with InfoType.GetTypeFromName, so both lookups must agree for a
 * value to round-trip. Equality compares data and type after the base check.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class SendInfoMessageRequest:BaseRequest
    {
        public string	data;
        public InfoType.TYPE	type;

        public static bool operator == (SendInfoMessageRequest lhs, SendInfoMessageRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (SendInfoMessageRequest lhs, SendInfoMessageRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (((obj as SendInfoMessageRequest)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            SendInfoMessageRequest lhs = (SendInfoMessageRequest)obj;

            // data is compared by value. type is compared as an enum value.
            if (data != lhs.data)
                return false;
            if (type != lhs.type)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public SendInfoMessageRequest()
        {

        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {

            xmlWriter.WriteElementString("data", data);
            // The type is written as the string GetNameFromType returns, not as a number.
            xmlWriter.WriteElementString("type", InfoType.GetNameFromType(type));

        }

        public override void DeserializeProperties(string sXML)
        {

            data = GetElement(sXML, "data");
            // The type element is first read as text and then mapped back through GetTypeFromName.
            type = InfoType.GetTypeFromName(GetElement(sXML, "type"));

        }

    }

}
