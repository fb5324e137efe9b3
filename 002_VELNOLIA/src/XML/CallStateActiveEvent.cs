/*
 * Carries a single client identifier as an event message. SerializeProperties writes it as a
 * clientId element, and DeserializeProperties reads it back by the same name. The equality members
 * check the inherited message state first and only then compare clientId.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class CallStateActiveEvent : BaseMessage
    {
        public int clientId;

        #region operators
        /// <summary>
        /// The casts to object make the null tests compare references; writing lhs == null here
        /// would call this operator again and recurse without end. Two nulls are equal, and exactly
        /// one null is unequal.
        /// </summary>
        public static bool operator ==(CallStateActiveEvent lhs, CallStateActiveEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(CallStateActiveEvent lhs, CallStateActiveEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// The as-cast turns away null and any object of another type before base.Equals compares
        /// the inherited state.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as CallStateActiveEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            CallStateActiveEvent rhs = (CallStateActiveEvent)obj;

            if (clientId != rhs.clientId)
                return false;

            return true;
        }

        /// <summary>
        /// Only the base hash is returned, so two events that differ only in clientId share a hash
        /// code.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
        }

        public override void DeserializeProperties(string sXML)
        {
            clientId = GetElementAsInt(sXML, "clientId");
        }
    }
}
