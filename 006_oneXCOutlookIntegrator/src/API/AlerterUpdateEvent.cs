/*
 * Carries a ringer state number and a continuous-ringing flag as a message. Two instances are
 * equal only when the base message's comparison and both fields agree. Both fields are written to
 * and read back from XML elements.
 */
using System;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{
    public class AlerterUpdateEvent : BaseMessage
    {
        public int RingerState;
        public Boolean continuous;

        #region overrides
        public static bool operator ==(AlerterUpdateEvent lhs, AlerterUpdateEvent rhs)
        {
            // The casts to object keep these null checks from calling this operator again.
            if (((object)lhs == null) && ((object)rhs == null))
                return true;
            else if (((object)lhs == null) || ((object)rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(AlerterUpdateEvent lhs, AlerterUpdateEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(System.Object obj)
        {
            // Check for null values and the type.
            if (obj as AlerterUpdateEvent == null)
            {
                return false;
            }
            else if (!base.Equals(obj))
            {
                return false;
            }

            // This cast cannot fail, because the as-check above already returned false for other
            // types.
            AlerterUpdateEvent m_r = (AlerterUpdateEvent)obj;

            if (RingerState != m_r.RingerState) return false;
            if (continuous != m_r.continuous) return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Only the base hash is used, so instances that differ just in these two fields share
            // a hash.
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("RingerState", Convert.ToString(RingerState));
            WriteBoolElement(xmlWriter, "continuous", continuous);
        }
        public override void DeserializeProperties(string sXML)
        {
            // These element names must match the ones written in SerializeProperties.
            RingerState = (int)GetElementAsInt(sXML, "RingerState");
            continuous = GetElementAsBool(sXML, "continuous");
        }
        #endregion

    }
}
