/*
 * Carries a failure notification as XML with three fields: a connection id, a numeric error code
 * and a reason string. All three are always written and always read, with no optional-flag
 * handling. Equals compares them after the BaseMessage comparison.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class FailedEvent : BaseMessage
    {
        public int connectionId;
        public int errorCode;
        public string reason;

        public static bool operator ==(FailedEvent lhs, FailedEvent rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(FailedEvent lhs, FailedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is FailedEvent))
                return false;

            if (!base.Equals(obj))
                return false;

            FailedEvent sobj = (FailedEvent)obj;
            if (connectionId != sobj.connectionId)
                return false;

            if (errorCode != sobj.errorCode)
                return false;

            // reason is compared by value, so a null reason and an empty reason are unequal.
            if (reason != sobj.reason)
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
            xmlWriter.WriteElementString("errorCode", System.Convert.ToString(errorCode));
            // reason is written with no null check, unlike the optional strings in other messages.
            xmlWriter.WriteElementString("reason", reason);
        }

        /// <summary>
        /// Fields are read in the same order they are written; with no flags, every field is
        /// overwritten on each parse.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            connectionId = GetElementAsInt(sXML, "connectionId");
            errorCode = GetElementAsInt(sXML, "errorCode");
            reason = GetElement(sXML, "reason");
        }
    }
}
