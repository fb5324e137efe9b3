/*
 * Reports that video signaling has gone idle on a connection, carrying the connection id and a
 * reason. The reason is written as a name through VideoIdleReason and parsed back from that name
 * when reading.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class VideoSignalingIdleEvent : BaseMessage
    {
        public int connectionId;
        public VideoIdleReason.TYPE videoidleReason;

        public static bool operator ==(VideoSignalingIdleEvent lhs, VideoSignalingIdleEvent rhs)
        {
            if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
            if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(VideoSignalingIdleEvent lhs, VideoSignalingIdleEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as VideoSignalingIdleEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            VideoSignalingIdleEvent comp = (VideoSignalingIdleEvent)obj;
            if (connectionId != comp.connectionId) return false;
            // The reason values are compared directly with !=, not by their names.
            if (videoidleReason != comp.videoidleReason) return false;

            return true;
        }

        public override int GetHashCode()
        {
            // The hash depends only on the base, so connectionId and the reason never change it.
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            // The element name videoidleReason uses this exact casing, and DeserializeProperties
            // must look up the same spelling to recover the value.
            xmlWriter.WriteElementString("videoidleReason", VideoIdleReason.GetNameFromType(videoidleReason));
        }

        public override void DeserializeProperties(string sXML)
        {
            connectionId = GetElementAsInt(sXML, "connectionId");
            videoidleReason = VideoIdleReason.GetTypeFromName(GetElement(sXML, "videoidleReason"));
        }
    }
}
