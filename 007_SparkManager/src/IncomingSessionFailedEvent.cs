/*
 * Carries four details as XML elements written every time: a media type, a remote address, a
 * numeric error code and a reason text. Reading assigns all four from elements of the same names,
 * and Equals compares each of them after the base check.
 */
namespace SparkManager
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public class IncomingSessionFailedEvent : BaseMessage
    {
        public string mediaType;
        public string remoteAddress;
        public int errorCode;
        public string reason;

        public static bool operator ==(IncomingSessionFailedEvent lhs, IncomingSessionFailedEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(IncomingSessionFailedEvent lhs, IncomingSessionFailedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is IncomingSessionFailedEvent))
            {
                return false;
            }
            if (!base.Equals(obj))
            {
                return false;
            }
            IncomingSessionFailedEvent event2 = (IncomingSessionFailedEvent) obj;
            // Strings use ordinal value comparison, and errorCode is compared as an int.
            if (this.mediaType != event2.mediaType)
            {
                return false;
            }
            if (this.remoteAddress != event2.remoteAddress)
            {
                return false;
            }
            if (this.errorCode != event2.errorCode)
            {
                return false;
            }
            if (this.reason != event2.reason)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// None of the four fields feed the hash; it comes from the base type alone.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // There are no null checks, so a null string still yields its element, just with no
            // text.
            xmlWriter.WriteElementString("mediaType", this.mediaType);
            xmlWriter.WriteElementString("remoteAddress", this.remoteAddress);
            // Convert.ToString renders the code as text, so an errorCode of 7 is written as 7.
            xmlWriter.WriteElementString("errorCode", Convert.ToString(this.errorCode));
            xmlWriter.WriteElementString("reason", this.reason);
        }

        public override void DeserializeProperties(string sXML)
        {
            this.mediaType = this.GetElement(sXML, "mediaType");
            this.remoteAddress = this.GetElement(sXML, "remoteAddress");
            // Without a Specified flag, a missing errorCode element cannot be told apart from
            // whatever GetElementAsInt returns by default.
            this.errorCode = this.GetElementAsInt(sXML, "errorCode");
            this.reason = this.GetElement(sXML, "reason");
        }
    }
}
