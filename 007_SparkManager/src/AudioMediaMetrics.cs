/*
 * Holds one audio measurement snapshot and converts it to and from XML. It has four optional
 * nested metric objects, each written as a wrapper element around that object's own properties,
 * plus three scalar values that are written on every call. Two snapshots are equal when the base
 * comparison agrees and every nested object and scalar matches, with each nested object compared
 * through its own type's operator. Reading pulls child elements out of the given XML text through
 * inherited helpers, and builds a new nested object only for a child that is found.
 */
using System;
using System.Web;
using System.Xml;

namespace SparkManager
{
    public class AudioMediaMetrics: XMLObject
    {
        // Member data.
        public SessionMediaMetrics sessionMetrics;
        public AudioRxMediaMetrics rxMetrics;
        public AudioTxMediaMetrics txMetrics;
        public AudioRealTimeMediaMetrics realTimeMetrics;
        public EchoCancellationState.TYPE echoCancellation;
        public int echoReturnLoss;
        public int playRecordRate;

        /// <summary>
        /// Both operands are cast to object for the null tests, because lhs == null here would call
        /// this same operator again and never return; two nulls are equal, and exactly one null is
        /// not.
        /// </summary>
        public static bool operator ==(AudioMediaMetrics lhs, AudioMediaMetrics rhs)
        {
            if ((object) lhs == null && (object) rhs == null) return (true);
            if ((object) lhs == null || (object) rhs == null) return (false);
            else return (lhs.Equals((AudioMediaMetrics) rhs));
        }

        public static bool operator !=(AudioMediaMetrics lhs, AudioMediaMetrics rhs)
        {
            return (!(lhs == rhs));
        }

        public override bool Equals(
            Object   obj)
        {
            // The as-cast yields null both for a null argument and for an object of another type,
            // so either case returns false before any field is touched.
            if (obj as AudioMediaMetrics == null) return (false);
            if (!base.Equals(obj)) return (false);

            AudioMediaMetrics theVal = (AudioMediaMetrics) obj;

            // Each nested field is compared with its own type's != operator; for sessionMetrics
            // and realTimeMetrics this is a field-by-field comparison in which two nulls count as
            // equal.
            if (sessionMetrics != theVal.sessionMetrics) return (false);
            if (rxMetrics != theVal.rxMetrics) return (false);
            if (txMetrics != theVal.txMetrics) return (false);
            if (realTimeMetrics != theVal.realTimeMetrics) return (false);
            if (echoCancellation != theVal.echoCancellation) return (false);
            if (echoReturnLoss != theVal.echoReturnLoss) return (false);
            if (playRecordRate != theVal.playRecordRate) return (false);

            return (true);

        }

        public override int GetHashCode()
        {
            return(base.GetHashCode());
        }

        public override void SerializeProperties(
            XmlTextWriter      xmlWriter)
        {
            // A null nested object produces no element at all, so it is left out of the XML rather
            // than written as an empty wrapper.
            if (sessionMetrics != (SessionMediaMetrics) null)
            {
                xmlWriter.WriteStartElement(null, "sessionMetrics", null);
                sessionMetrics.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            if (rxMetrics != (AudioRxMediaMetrics) null)
            {
                xmlWriter.WriteStartElement(null, "rxMetrics", null);
                rxMetrics.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            if (txMetrics != (AudioTxMediaMetrics) null)
            {
                xmlWriter.WriteStartElement(null, "txMetrics", null);
                txMetrics.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            if (realTimeMetrics != (AudioRealTimeMediaMetrics) null)
            {
                xmlWriter.WriteStartElement(null, "realTimeMetrics", null);
                realTimeMetrics.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            // The three scalars have no presence check and are written on every call, even if they
            // were never set.
            xmlWriter.WriteElementString("echoCancellation", 
                EchoCancellationState.GetNameFromType(echoCancellation));
            xmlWriter.WriteElementString("echoReturnLoss", 
                Convert.ToString(echoReturnLoss));
            xmlWriter.WriteElementString("playRecordRate", Convert.ToString(playRecordRate));

            return;
        }

        public override void DeserializeProperties(
            string                    sXML)
        {
            string element;

            // When the child comes back empty the field is left untouched, so an object reused for
            // a second parse keeps its earlier nested value.
            element = GetElement(sXML, "sessionMetrics");
            if (element != "")
            {
                sessionMetrics = new SessionMediaMetrics();
                sessionMetrics.DeserializeProperties(element);
            }

            element = GetElement(sXML, "rxMetrics");
            if (element != "")
            {
                rxMetrics = new AudioRxMediaMetrics();
                rxMetrics.DeserializeProperties(element);
            }

            element = GetElement(sXML, "txMetrics");
            if (element != "")
            {
                txMetrics = new AudioTxMediaMetrics();
                txMetrics.DeserializeProperties(element);
            }

            element = GetElement(sXML, "realTimeMetrics");
            if (element != "")
            {
                realTimeMetrics = new AudioRealTimeMediaMetrics();
                realTimeMetrics.DeserializeProperties(element);
            }

            // The scalars, unlike the nested objects, are assigned on every call, whatever the
            // helpers return for them.
            echoCancellation = EchoCancellationState.GetTypeFromName(
                                    GetElement(sXML, "echoCancellation"));
            echoReturnLoss = GetElementAsInt(sXML, "echoReturnLoss");
            playRecordRate = GetElementAsInt(sXML, "playRecordRate");

        }

        
    }
}
