using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Reports a media-state change for a client and request, with optional connection and
    /// conference ids and a media-state string. clientId, requestId and mediaState are always
    /// written, while connectionId and conferenceId appear only when their Specified flags are set.
    /// Reading fills the flags from the ref overload's result. Equality compares all seven fields
    /// after the base check.
    /// </summary>
    public class MediaStateUpdatedEvent : BaseMessage
    {
        public int clientId;
        public int requestId;
        public int connectionId;
        /// <summary>
        /// Governs whether connectionId is written; Equals compares the value whatever the flag
        /// says.
        /// </summary>
        public bool connectionIdSpecified;
        public int conferenceId;
        public bool conferenceIdSpecified;
        public string mediaState;

        #region operators
        /// <summary>
        /// The object casts make the null checks compare references instead of re-entering this
        /// operator.
        /// </summary>
        public static bool operator ==(MediaStateUpdatedEvent lhs, MediaStateUpdatedEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(MediaStateUpdatedEvent lhs, MediaStateUpdatedEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Rejects null and other types, then compares base state and the seven fields in turn,
        /// stopping at the first difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as MediaStateUpdatedEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            MediaStateUpdatedEvent rhs = (MediaStateUpdatedEvent)obj;

            if (clientId != rhs.clientId)
                return false;

            if (requestId != rhs.requestId)
                return false;

            if (connectionId != rhs.connectionId)
                return false;

            if (connectionIdSpecified != rhs.connectionIdSpecified)
                return false;

            if (conferenceId != rhs.conferenceId)
                return false;

            if (conferenceIdSpecified != rhs.conferenceIdSpecified)
                return false;

            if (mediaState != rhs.mediaState)
                return false;

            return true;
        }

        /// <summary>
        /// The hash ignores every field declared here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // clientId and requestId have no Specified flag and are therefore written on every
            // call.
            xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
            xmlWriter.WriteElementString("requestId", Convert.ToString(requestId));
            if (connectionIdSpecified)
            {
                xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            }
            if (conferenceIdSpecified)
            {
                xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
            }
            xmlWriter.WriteElementString("mediaState", mediaState);
        }

        public override void DeserializeProperties(string sXML)
        {
            // rval is reused: connectionIdSpecified is copied before the conferenceId read can
            // change it.
            bool rval = false;

            clientId = GetElementAsInt(sXML, "clientId");

            requestId = GetElementAsInt(sXML, "requestId");

            // The flag returned through rval restores connectionIdSpecified, so a round trip
            // writes connectionId again only if it was present.
            connectionId = GetElementAsInt(sXML, "connectionId", ref rval);
            connectionIdSpecified = rval;

            conferenceId = GetElementAsInt(sXML, "conferenceId", ref rval);
            conferenceIdSpecified = rval;

            mediaState = GetElement(sXML, "mediaState");
        }
    }
}
