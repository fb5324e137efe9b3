/*
 * Reports how a message box ended, as a MessageBoxResult value, and optionally the identifier of
 * the box it answers. The result is always written as a name from MessageBoxResult.GetNameFromType
 * and read back with GetTypeFromName. The identifier is written only when identifierSpecified is
 * true, and on reading, the flag is set from GetElementAsInt's ref result.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Event sent from client when the user has either clicked or the message box has timed out, or the user has dismissed the message box.
    /// </summary>
    public class MessageBoxResponse : VELNOLIA.XML.BaseResponse
    {
        public global::VELNOLIA.XML.MessageBoxResult.TYPE result;
        /// <summary>
        /// Identifier of this Message Box, as passed with the MessageBox request
        /// </summary>
        public int identifier;
        public bool identifierSpecified = false;
      
        /// <summary>
        /// Casting to object makes these checks compare references, so this operator is not
        /// re-entered. Two nulls are equal, and one null is not.
        /// </summary>
        public static bool operator ==(MessageBoxResponse lhs, MessageBoxResponse rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(MessageBoxResponse lhs, MessageBoxResponse rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as MessageBoxResponse) == null) return false;
            if(!base.Equals(obj)) return false;
            MessageBoxResponse m = (MessageBoxResponse) obj;
            if(result != m.result)
                return false;
            // identifier is compared even when identifierSpecified is false on both sides.
            if(identifier != m.identifier)
                return false;
            if(identifierSpecified != m.identifierSpecified)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("result", MessageBoxResult.GetNameFromType(result));
            if(identifierSpecified)
            {
                xmlWriter.WriteElementString("identifier", Convert.ToString(identifier));
            }
        }
        public override void DeserializeProperties(string sXML)
        {
            // bResult starts false and is copied into identifierSpecified right after the
            // identifier read.
            bool bResult = false;
            result = MessageBoxResult.GetTypeFromName(GetElement(sXML, "result"));
            identifier = GetElementAsInt(sXML, "identifier", ref bResult);
            identifierSpecified = bResult;
        }
    }
}
