/*
 * Carries a call-preserved notification as XML: a bool plus connection and conference ids. All
 * three are always written, the bool first through WriteBoolElement, and are all read back without
 * found flags. Equals compares them after the BaseMessage comparison.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class SendCallPreservedEvent : BaseMessage
    {
        public bool callPreserved;
        public int connectionId;
        /// <summary>
        /// Unlike the other events, conferenceId here has no Specified flag and is always written,
        /// so a 0 is sent explicitly.
        /// </summary>
        public int conferenceId;

        public static bool operator ==(SendCallPreservedEvent lhs, SendCallPreservedEvent rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(SendCallPreservedEvent lhs, SendCallPreservedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is SendCallPreservedEvent))
                return false;

            if (!base.Equals(obj))
                return false;

            SendCallPreservedEvent sobj = (SendCallPreservedEvent)obj;
            if (callPreserved != sobj.callPreserved)
                return false;

            if (connectionId != sobj.connectionId)
                return false;

            if (conferenceId != sobj.conferenceId)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            WriteBoolElement(xmlWriter, "callPreserved", callPreserved);
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
            xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(conferenceId));
        }

        /// <summary>
        /// No element is optional here, so every field is overwritten on each parse, whatever the
        /// XML contains.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            callPreserved = GetElementAsBool(sXML, "callPreserved");
            connectionId = GetElementAsInt(sXML, "connectionId");
            conferenceId = GetElementAsInt(sXML, "conferenceId");
        }
    }
}
