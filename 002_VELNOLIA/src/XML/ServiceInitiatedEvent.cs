using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Describes a service-initiated event: a connection id, an optional conference id and a cause
    /// string. conferenceId is written only while conferenceIdSpecified is true, and reading sets
    /// that flag from the ref overload. The connection id and cause are always written. Equality
    /// compares all four fields after the base check.
    /// </summary>
    public class ServiceInitiatedEvent : BaseMessage
    {
        public int connectionId;
        public int conferenceId;
        /// <summary>
        /// When this is false, no conferenceId element is written, although the value still takes
        /// part in Equals.
        /// </summary>
        public bool conferenceIdSpecified;
        public string cause = null;

        #region operators
        /// <summary>
        /// Casting to object makes the null checks reference-based and stops this operator from
        /// being called again.
        /// </summary>
        public static bool operator ==(ServiceInitiatedEvent lhs, ServiceInitiatedEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(ServiceInitiatedEvent lhs, ServiceInitiatedEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// For example, events with conferenceIdSpecified false and conferenceIds 1 and 2 compare
        /// unequal, even though their XML is the same.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as ServiceInitiatedEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            ServiceInitiatedEvent rhs = (ServiceInitiatedEvent)obj;

            if (connectionId != rhs.connectionId)
                return false;

            if (conferenceId != rhs.conferenceId)
                return false;

            if (conferenceIdSpecified != rhs.conferenceIdSpecified)
                return false;

            if (cause != rhs.cause)
                return false;

            return true;
        }

        /// <summary>
        /// Only the base value is used for the hash.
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
            xmlWriter.WriteElementString("cause", cause);
        }

        public override void DeserializeProperties(string sXML)
        {
            // rval carries the ref overload's presence result into conferenceIdSpecified.
            bool rval = false;

            connectionId = GetElementAsInt(sXML, "connectionId");

            conferenceId = GetElementAsInt(sXML, "conferenceId", ref rval);
            conferenceIdSpecified = rval;

            cause = GetElement(sXML, "cause");
        }
    }
}
