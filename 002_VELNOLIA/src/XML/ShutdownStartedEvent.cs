using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Announces a shutdown with two booleans, reboot and logoff. By default reboot is true and
    /// logoff is false. Both are always written and read back by name, and equality compares them
    /// after the base state.
    /// </summary>
    public class ShutdownStartedEvent : BaseMessage
    {
        /// <summary>
        /// These initializers only affect objects built in code, because DeserializeProperties
        /// overwrites both fields.
        /// </summary>
        public bool reboot = true;
        public bool logoff = false;

        #region operators
        /// <summary>
        /// Casting to object keeps the null tests from calling this operator again.
        /// </summary>
        public static bool operator ==(ShutdownStartedEvent lhs, ShutdownStartedEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(ShutdownStartedEvent lhs, ShutdownStartedEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Requires the same type, equal base state and matching reboot and logoff values.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as ShutdownStartedEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            ShutdownStartedEvent rhs = (ShutdownStartedEvent)obj;

            if (reboot != rhs.reboot)
                return false;

            if (logoff != rhs.logoff)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the base hash without mixing in reboot or logoff.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            WriteBoolElement(xmlWriter, "reboot", reboot);
            WriteBoolElement(xmlWriter, "logoff", logoff);
        }

        public override void DeserializeProperties(string sXML)
        {
            // Both fields are reassigned from the XML, so the initializer defaults are not used as
            // fallbacks here.
            reboot = GetElementAsBool(sXML, "reboot");
            logoff = GetElementAsBool(sXML, "logoff");
        }
    }
}
