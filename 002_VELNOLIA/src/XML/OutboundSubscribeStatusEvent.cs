using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Reports the status of an outbound subscription as an event string, a status string and an
    /// unsigned expiry value. All three are written on every call and read back by name. Equality
    /// compares them after the base state.
    /// </summary>
    public class OutboundSubscribeStatusEvent : BaseMessage
    {
        /// <summary>
        /// The leading underscore is needed because event is a C# keyword; on the wire the element
        /// is still named event.
        /// </summary>
        public string _event = null;
        public string status = null;
        /// <summary>
        /// Being unsigned, expires cannot hold a negative value.
        /// </summary>
        public uint expires = 0;

        #region operators
        /// <summary>
        /// The object casts keep the null tests from recursing into this operator.
        /// </summary>
        public static bool operator ==(OutboundSubscribeStatusEvent lhs, OutboundSubscribeStatusEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(OutboundSubscribeStatusEvent lhs, OutboundSubscribeStatusEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// The string fields are compared by value with the string operator, so two null strings
        /// count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as OutboundSubscribeStatusEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            OutboundSubscribeStatusEvent rhs = (OutboundSubscribeStatusEvent)obj;

            if (_event != rhs._event)
                return false;

            if (status != rhs.status)
                return false;

            if (expires != rhs.expires)
                return false;

            return true;
        }

        /// <summary>
        /// The hash does not depend on _event, status or expires.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("event", _event);
            xmlWriter.WriteElementString("status", status);
            xmlWriter.WriteElementString("expires", Convert.ToString(expires));
        }

        public override void DeserializeProperties(string sXML)
        {
            _event = GetElement(sXML, "event");

            status = GetElement(sXML, "status");

            // Whatever GetElementAsUInt returns is explicitly cast to uint before it is stored.
            expires = (uint)GetElementAsUInt(sXML, "expires");
        }
    }

}
