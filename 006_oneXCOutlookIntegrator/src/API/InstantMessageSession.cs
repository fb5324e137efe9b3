/*
 * Describes an instant message session as an XMLObject: its id, the from and to parties, and the
 * remote user. Equality needs the base check to pass and all four strings to match by content. The
 * XML form is four elements of the same names, written and read in the same order.
 */
using System;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{
    public class InstantMessageSession : XMLObject
    {
        public string sessionId = null;
        public string from = null;
        public string to = null;
        public string remoteUser = null;

        public override bool Equals(Object obj)
        {
            // The as-cast is tested through the overloaded ==, which is true only when the cast
            // produced null. So null or another type gives false here.
            if (obj as InstantMessageSession == (InstantMessageSession)null) return false;
            if ( !base.Equals(obj) ) return false;

            InstantMessageSession other = (InstantMessageSession)obj;
            // String comparison here is by value, and a null field matches only another null
            // field.
            if ( sessionId != other.sessionId ) return false;
            if ( from != other.from ) return false;
            if ( to != other.to ) return false;
            if ( remoteUser != other.remoteUser ) return false;

            return true;
        }

        public static bool operator == (InstantMessageSession lhs, InstantMessageSession rhs) 
        {
            // The object casts force reference comparison, so this null handling does not recurse
            // into the operator.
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

        public static bool operator != (InstantMessageSession lhs, InstantMessageSession rhs)
        {
            return ((lhs == rhs) == false);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Null fields are passed straight to WriteElementString, element by element.
            xmlWriter.WriteElementString("sessionId", sessionId);
            xmlWriter.WriteElementString("from", from);
            xmlWriter.WriteElementString("to", to);
            xmlWriter.WriteElementString("remoteUser", remoteUser);
        }

        public override void DeserializeProperties(string sXML)
        {
            // Each field is replaced from its element in sXML, matching the four elements
            // SerializeProperties emits.
            sessionId = GetElement(sXML, "sessionId");
            from =  GetElement(sXML, "from");
            to = GetElement(sXML, "to");
            remoteUser = GetElement(sXML, "remoteUser");
        }
    }
}
