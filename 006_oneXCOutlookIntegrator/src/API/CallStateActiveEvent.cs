/*
 * Carries a single client id as an XML message on top of BaseMessage. SerializeProperties writes
 * it as a clientId element, DeserializeProperties reads it back as an int, and Equals compares it
 * only after the base message fields match.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class CallStateActiveEvent : BaseMessage
    {
        public int clientId;

        /// <summary>
        /// Two nulls count as equal and one null as unequal, so lhs.Equals is only reached when
        /// both sides are set.
        /// </summary>
        public static bool operator ==(CallStateActiveEvent lhs, CallStateActiveEvent rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(CallStateActiveEvent lhs, CallStateActiveEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is CallStateActiveEvent))
                return false;

            if (!base.Equals(obj))
                return false;

            CallStateActiveEvent sobj = (CallStateActiveEvent)obj;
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
