/*
 * Holds two integer session values and converts them to and from XML, writing both as child
 * elements and reading both back on every call. Equality covers the base comparison and the two
 * integers. AudioMediaMetrics and VideoMediaMetrics use this type for their sessionMetrics field
 * and compare it through this type's operators.
 */
using System;
using System.Web;
using System.Xml;

namespace SparkManager
{
    public class SessionMediaMetrics: XMLObject
    {
        // Member data.
        public int VLAN;
        public int RTT;

        /// <summary>
        /// Casting to object keeps the null tests from recursing into this operator; two nulls
        /// compare equal.
        /// </summary>
        public static bool operator ==(SessionMediaMetrics lhs, SessionMediaMetrics rhs)
        {
            if ((object) lhs == null && (object) rhs == null) return (true);
            if ((object) lhs == null || (object) rhs == null) return (false);
            else return (lhs.Equals((SessionMediaMetrics)rhs));
        }

        public static bool operator !=(SessionMediaMetrics lhs, SessionMediaMetrics rhs)
        {
            return (!(lhs == rhs));
        }

        public override bool Equals(
            Object   obj)
        {
            if (obj as SessionMediaMetrics == null) return (false);
            if (!base.Equals(obj)) return (false);

            SessionMediaMetrics theVal = (SessionMediaMetrics) obj;

            if (VLAN != theVal.VLAN) return (false);
            if (RTT != theVal.RTT) return (false);

            return (true);

        }

        public override int GetHashCode()
        {
            return(base.GetHashCode());
        }

        public override void SerializeProperties(
            XmlTextWriter      xmlWriter)
        {
            // Both values are written on every call, so a zero in the XML looks the same as a
            // value that was never assigned.
            xmlWriter.WriteElementString("VLAN", Convert.ToString(VLAN));
            xmlWriter.WriteElementString("RTT", Convert.ToString(RTT));

            return;
        }

        public override void DeserializeProperties(
            string                    sXML)
        {
            // Both fields are overwritten on every call with whatever the helper returns, so
            // nothing from an earlier parse survives.
            VLAN = GetElementAsInt(sXML, "VLAN");
            RTT = GetElementAsInt(sXML, "RTT");

            return;

        }

    }
}
