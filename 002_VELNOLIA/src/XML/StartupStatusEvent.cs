using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Carries a single startup status string, written and read back as a status element. Equality
    /// compares that string after the base message state.
    /// </summary>
    public class StartupStatusEvent : BaseMessage
    {
        public string status = null;

        #region operators
        /// <summary>
        /// The object casts give reference null checks; null equals only null.
        /// </summary>
        public static bool operator ==(StartupStatusEvent lhs, StartupStatusEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(StartupStatusEvent lhs, StartupStatusEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Compares status with the string operator, which is ordinal, so a difference in case
        /// makes two events unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as StartupStatusEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            StartupStatusEvent rhs = (StartupStatusEvent)obj;

            if (status != rhs.status)
                return false;

            return true;
        }

        /// <summary>
        /// The hash ignores status and comes from the base alone.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("status", status);
        }

        public override void DeserializeProperties(string sXML)
        {
            status = GetElement(sXML, "status");
        }
    }
}
