/*
 * Carries a media-state change as XML: client and request ids, a connection id and a conference id
 * that are each optional with their own Specified flag, and a mediaState string. The flags decide
 * which ids SerializeProperties writes and are set by DeserializeProperties from whether each
 * element was found. Equals checks all seven fields after the BaseMessage comparison.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class MediaStateUpdatedEvent : BaseMessage
    {
        public int clientId;
        public int requestId;
        public int connectionId;
        /// <summary>
        /// Unlike the other events, both connectionId and conferenceId are optional here, each with
        /// an independent flag.
        /// </summary>
        public bool connectionIdSpecified;
        public int conferenceId;
        public bool conferenceIdSpecified;
        public string mediaState;

        public static bool operator ==(MediaStateUpdatedEvent lhs, MediaStateUpdatedEvent rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(MediaStateUpdatedEvent lhs, MediaStateUpdatedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is MediaStateUpdatedEvent))
                return false;

            if (!base.Equals(obj))
                return false;

            MediaStateUpdatedEvent sobj = (MediaStateUpdatedEvent)obj;
            if (clientId != sobj.clientId)
                return false;

            if (requestId != sobj.requestId)
                return false;

            if (connectionId != sobj.connectionId)
                return false;

            if (connectionIdSpecified != sobj.connectionIdSpecified)
                return false;

            if (conferenceId != sobj.conferenceId)
                return false;

            if (conferenceIdSpecified != sobj.conferenceIdSpecified)
                return false;

            if (mediaState != sobj.mediaState)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// clientId, requestId and mediaState are always written. For example, with
        /// connectionIdSpecified true and conferenceIdSpecified false while conferenceId is 3, only
        /// connectionId is added and the 3 is never sent.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("clientId", System.Convert.ToString(clientId));
            xmlWriter.WriteElementString("requestId", System.Convert.ToString(requestId));
            if (connectionIdSpecified == true)
                xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
            if (conferenceIdSpecified == true)
                xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(conferenceId));
            xmlWriter.WriteElementString("mediaState", mediaState);
        }

        public override void DeserializeProperties(string sXML)
        {
            // The same bFound is reused for both flagged ids. Each found result is copied into its
            // flag before the next call overwrites it.
            bool bFound = false;
            clientId = GetElementAsInt(sXML, "clientId");
            requestId = GetElementAsInt(sXML, "requestId");
            connectionId = GetElementAsInt(sXML, "connectionId", ref bFound);
            connectionIdSpecified = bFound;
            conferenceId = GetElementAsInt(sXML, "conferenceId", ref bFound);
            conferenceIdSpecified = bFound;
            mediaState = GetElement(sXML, "mediaState");
        }
    }
}
