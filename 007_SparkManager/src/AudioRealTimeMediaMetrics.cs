/*
 * Holds real-time audio flags and two power readings, each paired with a Specified flag that says
 * whether the value is present. Serialization writes a value only when its flag is set.
 * Deserialization fills each value and its flag together from a single helper call, so a value
 * missing from the input is not written out again on the next serialization. Equality compares the
 * flags as well as the values.
 */
using System;
using System.Web;
using System.Xml;

namespace SparkManager
{
    public class AudioRealTimeMediaMetrics: XMLObject
    {
        // Member data.
        public bool localVAD;
        /// <summary>
        /// Each Specified field gates the value declared just before it: when the flag is false,
        /// that value is left out of the XML no matter what it holds.
        /// </summary>
        public bool localVADSpecified;
        public bool remoteVAD;
        public bool remoteVADSpecified;
        public bool playStarved;
        public bool playStarvedSpecified;
        public bool suppSilence;
        public bool suppSilenceSpecified;
        public bool remoteSilence;
        public bool remoteSilenceSpecified;
        public int recordPower;
        public bool recordPowerSpecified;
        public int playPower;
        public bool playPowerSpecified;

        /// <summary>
        /// Casting to object keeps the null tests from calling this operator again; two nulls
        /// compare equal.
        /// </summary>
        public static bool operator ==(AudioRealTimeMediaMetrics lhs, AudioRealTimeMediaMetrics rhs)
        {
            if ((object) lhs == null && (object) rhs == null) return (true);
            if ((object) lhs == null || (object) rhs == null) return (false);
            else return (lhs.Equals((AudioRealTimeMediaMetrics) rhs));
        }

        public static bool operator !=(AudioRealTimeMediaMetrics lhs, AudioRealTimeMediaMetrics rhs)
        {
            return (!(lhs == rhs));
        }

        public override bool Equals(
            Object   obj)
        {
            if (obj as AudioRealTimeMediaMetrics == null) return (false);
            if (!base.Equals(obj)) return (false);

            AudioRealTimeMediaMetrics theVal = (AudioRealTimeMediaMetrics) obj;

            // Values are compared even when their flag is false. For example, two objects that
            // both have localVADSpecified false, one with localVAD true and one with localVAD
            // false, are unequal even though they serialize to the same XML.
            if (localVAD != theVal.localVAD) return (false);
            if (localVADSpecified != theVal.localVADSpecified) return (false);
            if (remoteVAD != theVal.remoteVAD) return (false);
            if (remoteVADSpecified != theVal.remoteVADSpecified) return (false);
            if (playStarved != theVal.playStarved) return (false);
            if (playStarvedSpecified != theVal.playStarvedSpecified) return (false);
            if (suppSilence != theVal.suppSilence) return (false);
            if (suppSilenceSpecified != theVal.suppSilenceSpecified) return (false);
            if (remoteSilence != theVal.remoteSilence) return (false);
            if (remoteSilenceSpecified != theVal.remoteSilenceSpecified) return (false);
            if (recordPower != theVal.recordPower) return (false);
            if (recordPowerSpecified != theVal.recordPowerSpecified) return (false);
            if (playPower != theVal.playPower) return (false);
            if (playPowerSpecified != theVal.playPowerSpecified) return (false);

            return (true);

        }

        public override int GetHashCode()
        {
            return(base.GetHashCode());
        }

        public override void SerializeProperties(
            XmlTextWriter      xmlWriter)
        {
            // Only set flags emit an element, so an object whose flags are all false writes
            // nothing at all.
            if (localVADSpecified == true)
            {
                WriteBoolElement(xmlWriter, "localVAD", localVAD);
            }

            if (remoteVADSpecified == true)
            {
                WriteBoolElement(xmlWriter, "remoteVAD", remoteVAD);
            }

            if (playStarvedSpecified == true)
            {
                WriteBoolElement(xmlWriter, "playStarved", playStarved);
            }

            if (suppSilenceSpecified == true)
            {
                WriteBoolElement(xmlWriter, "suppSilence", suppSilence);
            }

            if (remoteSilenceSpecified == true)
            {
                WriteBoolElement(xmlWriter, "remoteSilence", remoteSilence);
            }

            if (recordPowerSpecified == true)
            {
                // The power values are written as decimal text through Convert.ToString, while the
                // bools go through the inherited WriteBoolElement.
                xmlWriter.WriteElementString("recordPower", Convert.ToString(recordPower));
            }

            if (playPowerSpecified == true)
            {
                xmlWriter.WriteElementString("playPower", Convert.ToString(playPower));
            }

            return;
        }

        public override void DeserializeProperties(
            string                    sXML)
        {
            // One local receives the presence result of each helper call through ref. Each flag
            // must be copied on the line right after its own read, before the next call reuses the
            // variable.
            bool specified = false;

            localVAD = GetElementAsBool(sXML, "localVAD", ref specified);
            localVADSpecified = specified;
            remoteVAD = GetElementAsBool(sXML, "remoteVAD", ref specified);
            remoteVADSpecified = specified;
            playStarved = GetElementAsBool(sXML, "playStarved", ref specified);
            playStarvedSpecified = specified;
            suppSilence = GetElementAsBool(sXML, "suppSilence", ref specified);
            suppSilenceSpecified = specified;
            remoteSilence = GetElementAsBool(sXML, "remoteSilence", ref specified);
            remoteSilenceSpecified = specified;
            // The int reads use the same ref pattern, so recordPowerSpecified reflects only the
            // recordPower lookup.
            recordPower = GetElementAsInt(sXML, "recordPower", ref specified);
            recordPowerSpecified = specified;
            playPower = GetElementAsInt(sXML, "playPower", ref specified);
            playPowerSpecified = specified;
        }

    }
}
