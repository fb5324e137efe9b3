/*
 * Carries a connection-established notification as XML: a connection id, an optional conference id
 * with its Specified flag, the remote party's name and a line id. Each element written by
 * SerializeProperties is read back by DeserializeProperties under the same name. Equals checks all
 * five fields after the BaseMessage comparison.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class EstablishedEvent : BaseMessage
    {
        public int connectionId;
        public int conferenceId;
        public bool conferenceIdSpecified;
        public string remoteUserName;
        /// <summary>
        /// A newly constructed event holds -1 here until DeserializeProperties assigns the parsed
        /// value.
        /// </summary>
        public int lineId = -1;

        public static bool operator ==(EstablishedEvent lhs, EstablishedEvent rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(EstablishedEvent lhs, EstablishedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is EstablishedEvent))
                return false;

            if (!base.Equals(obj))
                return false;

            EstablishedEvent sobj = (EstablishedEvent)obj;
            if (connectionId != sobj.connectionId)
                return false;

            if (conferenceId != sobj.conferenceId)
                return false;

            if (conferenceIdSpecified != sobj.conferenceIdSpecified)
                return false;

            if (remoteUserName != sobj.remoteUserName)
                return false;

            // lineId takes part in equality, so two events that differ only by line, for example
            // -1 against 2, are unequal.
            if (lineId != sobj.lineId)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
            if (conferenceIdSpecified == true)
                xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(conferenceId));
            xmlWriter.WriteElementString("remoteUserName", remoteUserName);
            // lineId is written on every call, including the -1 it holds when nothing has been
            // assigned.
            xmlWriter.WriteElementString("lineId", System.Convert.ToString(lineId));
        }

        public override void DeserializeProperties(string sXML)
        {
            // bFound records whether conferenceId was found and is copied into
            // conferenceIdSpecified immediately.
            bool bFound = false;
            connectionId = GetElementAsInt(sXML, "connectionId");
            conferenceId = GetElementAsInt(sXML, "conferenceId", ref bFound);
            conferenceIdSpecified = bFound;
            remoteUserName = GetElement(sXML, "remoteUserName");
            lineId = GetElementAsInt(sXML, "lineId");
        }
    }
}
