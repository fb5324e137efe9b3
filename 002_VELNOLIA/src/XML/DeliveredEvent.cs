/*
 * Describes a delivered event: a connection id, an optional conference id and the remote user's
 * name. conferenceId is written only while conferenceIdSpecified is true, and reading restores
 * that flag from the ref overload. Equality first requires equal base state and then compares all
 * four fields.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class DeliveredEvent : BaseMessage
    {
        public int connectionId;
        public int conferenceId;
        /// <summary>
        /// When this is false, conferenceId is left out of the XML, although Equals still compares
        /// it.
        /// </summary>
        public bool conferenceIdSpecified;
        public string remoteUserName = null;

        #region operators
        /// <summary>
        /// The object casts keep the null checks from re-entering this operator; null equals only
        /// null.
        /// </summary>
        public static bool operator ==(DeliveredEvent lhs, DeliveredEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(DeliveredEvent lhs, DeliveredEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// An event with conferenceIdSpecified false and conferenceId 3 is unequal to one with the
        /// same flag and 0, even though the two serialize identically.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as DeliveredEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            DeliveredEvent rhs = (DeliveredEvent)obj;

            if (connectionId != rhs.connectionId)
                return false;

            if (conferenceId != rhs.conferenceId)
                return false;

            if (conferenceIdSpecified != rhs.conferenceIdSpecified)
                return false;

            if (remoteUserName != rhs.remoteUserName)
                return false;

            return true;
        }

        /// <summary>
        /// Only the base hash is returned, which ignores connectionId, conferenceId and
        /// remoteUserName.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            if (conferenceIdSpecified)
            {
                xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
            }
            // remoteUserName is written without a null check, unlike the optional strings in the
            // session messages.
            xmlWriter.WriteElementString("remoteUserName", remoteUserName);
        }

        public override void DeserializeProperties(string sXML)
        {
            // rval carries the ref overload's result into conferenceIdSpecified.
            bool rval = false;

            connectionId = GetElementAsInt(sXML, "connectionId");

            conferenceId = GetElementAsInt(sXML, "conferenceId", ref rval);
            conferenceIdSpecified = rval;

            remoteUserName = GetElement(sXML, "remoteUserName");
        }
    }
}
