/*
 * Represents one instant message as an XMLObject. Nine public fields hold its session, state,
 * kind, parties, text, offline flag and timestamp. Equality first requires the base check and then
 * compares every one of those fields. SerializeProperties and DeserializeProperties map each field
 * to an XML element of the same name. The two enum fields are written as lowercase names through
 * InstantMessageSessionState and InstantMessageType, so a value that is written out reads back as
 * the same member.
 */
using System;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{
    public class InstantMessage : XMLObject
    {
        public string sessionId = null;
        public InstantMessageSessionState.TYPE sessionState = InstantMessageSessionState.TYPE.UNDEFINED;
        public InstantMessageType.TYPE type = InstantMessageType.TYPE.UNDEFINED;
        public string from = null;
        public string to = null;
        public string body = null;
        public string formattedBody = null;
        public bool isOffline = false;
        public string timestamp = null;

        public override bool Equals(Object obj)
        {
            // The as-cast goes through the overloaded == below, which returns true only when the
            // cast gave null. So null, or any object that is not an InstantMessage, is unequal.
            if (obj as InstantMessage == (InstantMessage)null) return false;
            if ( !base.Equals(obj) ) return false;

            InstantMessage other = (InstantMessage)obj;
            // String != compares contents, so equal text held in separate string instances still
            // matches, and null matches only null.
            if (sessionId != other.sessionId) return false;
            if (sessionState != other.sessionState) return false;
            if (type != other.type) return false;
            if (from != other.from) return false;
            if (to != other.to) return false;
            if (body != other.body) return false;
            if (formattedBody != other.formattedBody) return false;
            if (isOffline != other.isOffline) return false;
            if (timestamp != other.timestamp) return false;

            return true;
        }

        public static bool operator == (InstantMessage lhs, InstantMessage rhs) 
        {
            // Casting to object makes these null tests use reference comparison instead of calling
            // this operator again, which would recurse.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null)) 
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator != (InstantMessage lhs, InstantMessage rhs)
        {
            return ((lhs == rhs) == false);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("sessionId", sessionId);
            // UNDEFINED has no name and is written as an empty element. Reading that empty element
            // back gives UNDEFINED again.
            xmlWriter.WriteElementString("sessionState", InstantMessageSessionState.GetNameFromType(sessionState));
            xmlWriter.WriteElementString("type", InstantMessageType.GetNameFromType(type));
            xmlWriter.WriteElementString("from", from);
            xmlWriter.WriteElementString("to", to);
            xmlWriter.WriteElementString("body", body);
            xmlWriter.WriteElementString("formattedBody", formattedBody);
            // The bool goes through the base helper WriteBoolElement, and DeserializeProperties
            // reads it back with GetElementAsBool.
            WriteBoolElement(xmlWriter, "isOffline", isOffline);
            xmlWriter.WriteElementString("timestamp", timestamp);
        }

        public override void DeserializeProperties(string sXML)
        {
            // Every field is overwritten from its element in the given XML string, in the same
            // order that SerializeProperties writes them.
            sessionId = GetElement(sXML, "sessionId");
            sessionState = InstantMessageSessionState.GetTypeFromName(GetElement(sXML, "sessionState"));
            type = InstantMessageType.GetTypeFromName(GetElement(sXML, "type"));
            from =  GetElement(sXML, "from");
            to = GetElement(sXML, "to");
            body = GetElement(sXML, "body");
            formattedBody = GetElement(sXML, "formattedBody");
            isOffline = GetElementAsBool(sXML, "isOffline");
            timestamp = GetElement(sXML, "timestamp");
        }
    }
}
