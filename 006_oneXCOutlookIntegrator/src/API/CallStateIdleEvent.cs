/*
 * Mirrors CallStateActiveEvent field for field but is a separate type. It holds one clientId,
 * written to and read from a clientId element, and its equality also requires the BaseMessage
 * fields to match.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class CallStateIdleEvent : BaseMessage
    {
        public int clientId;

        public static bool operator ==(CallStateIdleEvent lhs, CallStateIdleEvent rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(CallStateIdleEvent lhs, CallStateIdleEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// The type test rejects null and every other message type, so a CallStateActiveEvent with
        /// the same clientId is never equal to this event.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is CallStateIdleEvent))
                return false;

            if (!base.Equals(obj))
                return false;

            CallStateIdleEvent sobj = (CallStateIdleEvent)obj;
            if (clientId != sobj.clientId)
                return false;


            return true;
        }

        /// <summary>
        /// The hash comes only from the base class, so clientId never affects it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("clientId", System.Convert.ToString(clientId));
        }

        public override void DeserializeProperties(string sXML)
        {
            clientId = GetElementAsInt(sXML, "clientId");
        }
    }
}
