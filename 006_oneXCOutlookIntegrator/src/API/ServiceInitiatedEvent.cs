/*
 * Carries a service-initiated notification as XML: a connection id, an optional conference id
 * guarded by its Specified flag, and a cause string. Serialization writes conferenceId only when
 * flagged, and parsing sets the flag from whether the element was found. Equals compares all four
 * fields after the BaseMessage comparison.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class ServiceInitiatedEvent : BaseMessage
    {
        public int connectionId;
        public int conferenceId;
        /// <summary>
        /// When this flag is false, conferenceId is left out of the XML, and after parsing the flag
        /// shows whether the element was present.
        /// </summary>
        public bool conferenceIdSpecified;
        public string cause;

        public static bool operator ==(ServiceInitiatedEvent lhs, ServiceInitiatedEvent rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(ServiceInitiatedEvent lhs, ServiceInitiatedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ServiceInitiatedEvent))
                return false;

            if (!base.Equals(obj))
                return false;

            ServiceInitiatedEvent sobj = (ServiceInitiatedEvent)obj;
            if (connectionId != sobj.connectionId)
                return false;

            if (conferenceId != sobj.conferenceId)
                return false;

            if (conferenceIdSpecified != sobj.conferenceIdSpecified)
                return false;

            // cause is compared by value, so a null cause and an empty cause differ.
            if (cause != sobj.cause)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// connectionId and cause are always written, with no null check on cause; conferenceId
        /// appears only when its flag is true.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
            if (conferenceIdSpecified == true)
                xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(conferenceId));
            xmlWriter.WriteElementString("cause", cause);
        }

        public override void DeserializeProperties(string sXML)
        {
            // bFound holds the found result for conferenceId and is copied into
            // conferenceIdSpecified right after the read.
            bool bFound = false;
            connectionId = GetElementAsInt(sXML, "connectionId");
            conferenceId = GetElementAsInt(sXML, "conferenceId", ref bFound);
            conferenceIdSpecified = bFound;
            cause = GetElement(sXML, "cause");
        }
    }
}
