/*
 * Holds one video measurement snapshot made of three optional nested metric objects and converts
 * it to and from XML. Each non-null nested object is written as a wrapper element around its own
 * properties. Reading builds a new nested object only for a wrapper that the input contains.
 * Equality compares the base state and then each nested object through its own type's != operator.
 */
using System;
using System.Web;
using System.Xml;

namespace SparkManager
{
    public class VideoMediaMetrics: XMLObject
    {
        // Member data.
        public SessionMediaMetrics sessionMetrics;
        public VideoRxMediaMetrics rxMetrics;
        public VideoTxMediaMetrics txMetrics;

        /// <summary>
        /// Casting to object stops the null tests from calling this operator again; two nulls
        /// compare equal.
        /// </summary>
        public static bool operator ==(VideoMediaMetrics lhs, VideoMediaMetrics rhs)
        {
            if ((object) lhs == null && (object) rhs == null) return (true);
            if ((object) lhs == null || (object) rhs == null) return (false);
            else return (lhs.Equals((VideoMediaMetrics)rhs));
        }

        public static bool operator !=(VideoMediaMetrics lhs, VideoMediaMetrics rhs)
        {
            return (!(lhs == rhs));
        }

        public override bool Equals(
            Object   obj)
        {
            if (obj as VideoMediaMetrics == null) return (false);
            if (!base.Equals(obj)) return (false);

            VideoMediaMetrics theVal = (VideoMediaMetrics) obj;

            // sessionMetrics is compared field by field through SessionMediaMetrics' operator, and
            // null matches only null.
            if (sessionMetrics != theVal.sessionMetrics) return (false);
            if (rxMetrics != theVal.rxMetrics) return (false);
            if (txMetrics != theVal.txMetrics) return (false);

            return (true);

        }

        public override int GetHashCode()
        {
            return(base.GetHashCode());
        }

        public override void SerializeProperties(
            XmlTextWriter      xmlWriter)
        {
            // With all three fields null, this method writes nothing.
            if (sessionMetrics != (SessionMediaMetrics) null)
            {
                xmlWriter.WriteStartElement(null, "sessionMetrics", null);
                sessionMetrics.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            if (rxMetrics != (VideoRxMediaMetrics) null)
            {
                xmlWriter.WriteStartElement(null, "rxMetrics", null);
                rxMetrics.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            if (txMetrics != (VideoTxMediaMetrics) null)
            {
                xmlWriter.WriteStartElement(null, "txMetrics", null);
                txMetrics.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            return;
        }

        public override void DeserializeProperties(
            string                    sXML)
        {
            string element;

            // A child that is not found leaves its field as it was, so parsing into an object that
            // was filled before keeps its old nested values instead of clearing them.
            element = GetElement(sXML, "sessionMetrics");
            if (element != "")
            {
                sessionMetrics = new SessionMediaMetrics();
                sessionMetrics.DeserializeProperties(element);
            }

            element = GetElement(sXML, "rxMetrics");
            if (element != "")
            {
                rxMetrics = new VideoRxMediaMetrics();
                rxMetrics.DeserializeProperties(element);
            }

            element = GetElement(sXML, "txMetrics");
            if (element != "")
            {
                txMetrics = new VideoTxMediaMetrics();
                txMetrics.DeserializeProperties(element);
            }

        }

    }
}
