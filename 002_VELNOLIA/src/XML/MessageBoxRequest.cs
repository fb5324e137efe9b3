/*
 * Describes a message box to show: text, a title, a type, a default result, a category, an
 * optional priority, timeout and identifier, and a locked flag. On the wire, the three enum fields
 * are written as names through the GetNameFromType helpers of MessageBoxType, MessageBoxResult and
 * MessageBoxCategory, and they are read back through the matching GetTypeFromName helpers. Each
 * optional integer is paired with a Specified flag. The flag decides whether the value is written,
 * and it records whether the value was read.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Generates a message box
    /// </summary>
    public class MessageBoxRequest : VELNOLIA.XML.BaseRequest
    {
        public System.String text;
        public System.String titleText;
        public global::VELNOLIA.XML.MessageBoxType.TYPE type;
        /// <summary>
        /// Defaults to 5, but it is written only when prioritySpecified is true.
        /// DeserializeProperties replaces it with whatever GetElementAsInt returns, whether or not
        /// the element is present.
        /// </summary>
        public int priority = 5;
        public bool prioritySpecified = false;
        /// <summary>
        /// Length, in seconds, the message box will display before vanishing. If not specified, the message box will not vanish.
        /// </summary>
        public int timeout;
        public bool timeoutSpecified = false;
        /// <summary>
        /// Identifier of this Message Box.  Will be passed in the message box results message.
        /// </summary>
        public int identifier;
        public bool identifierSpecified = false;
        /// <summary>
        /// boolean true if MessageBox must lock the profile.
        /// </summary>
        public bool locked;
        public global::VELNOLIA.XML.MessageBoxResult.TYPE defaultResult;
        /// <summary>
        /// category of MessageBox message
        /// </summary>
        public global::VELNOLIA.XML.MessageBoxCategory.TYPE category;
      
        public static bool operator ==(MessageBoxRequest lhs, MessageBoxRequest rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(MessageBoxRequest lhs, MessageBoxRequest rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as MessageBoxRequest) == null) return false;
            if(!base.Equals(obj)) return false;
            MessageBoxRequest m = (MessageBoxRequest) obj;
            if(text != m.text)
                return false;
            if(titleText != m.titleText)
                return false;
            if(type != m.type)
                return false;
            // Optional values are compared together with their flags. A priority of 5 with its
            // flag off therefore differs from a priority of 3 with its flag off.
            if(priority != m.priority)
                return false;
            if(prioritySpecified != m.prioritySpecified)
                return false;
            if(timeout != m.timeout)
                return false;
            if(timeoutSpecified != m.timeoutSpecified)
                return false;
            if(identifier != m.identifier)
                return false;
            if(identifierSpecified != m.identifierSpecified)
                return false;
            if(locked != m.locked)
                return false;
            if(defaultResult != m.defaultResult)
                return false;
            if(category != m.category)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("text", text);
            xmlWriter.WriteElementString("titleText", titleText);
            // Enum fields go out as names, not numbers, so a reader needs the GetTypeFromName of
            // the matching enum type to get them back.
            xmlWriter.WriteElementString("type", MessageBoxType.GetNameFromType(type));
            if(prioritySpecified)
            {
                xmlWriter.WriteElementString("priority", Convert.ToString(priority));
            }
            if(timeoutSpecified)
            {
                xmlWriter.WriteElementString("timeout", Convert.ToString(timeout));
            }
            if(identifierSpecified)
            {
                xmlWriter.WriteElementString("identifier", Convert.ToString(identifier));
            }
            // locked has no Specified flag, so it is always written, through the base
            // WriteBoolElement helper, and false is sent as a real value.
            WriteBoolElement(xmlWriter, "locked", locked);
            xmlWriter.WriteElementString("defaultResult", MessageBoxResult.GetNameFromType(defaultResult));
            xmlWriter.WriteElementString("category", MessageBoxCategory.GetNameFromType(category));
        }
        public override void DeserializeProperties(string sXML)
        {
            // bResult is reused for all three optional integers. Each Specified flag is copied
            // straight after its own read, before the next read reuses the variable.
            bool bResult = false;
            text = GetElement(sXML, "text");
            titleText = GetElement(sXML, "titleText");
            // type, defaultResult and category are read as element text and mapped back through
            // the helper of their own enum type. How an unknown or missing name maps is left to
            // those helpers.
            type = MessageBoxType.GetTypeFromName(GetElement(sXML, "type"));
            priority = GetElementAsInt(sXML, "priority", ref bResult);
            prioritySpecified = bResult;
            timeout = GetElementAsInt(sXML, "timeout", ref bResult);
            timeoutSpecified = bResult;
            identifier = GetElementAsInt(sXML, "identifier", ref bResult);
            identifierSpecified = bResult;
            locked = GetElementAsBool(sXML, "locked");
            defaultResult = MessageBoxResult.GetTypeFromName(GetElement(sXML, "defaultResult"));
            category = MessageBoxCategory.GetTypeFromName(GetElement(sXML, "category"));
        }
    }
}
