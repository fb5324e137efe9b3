/*
 * Reports that media on a connection changed. The event is tagged with client and request ids and
 * has separate audio and video flags. Equals chains the base comparison with all five fields.
 * SerializeProperties writes them in declaration order, and DeserializeProperties looks each one
 * up by its element name.
 */
namespace SparkManager
{
    using System.Xml;
    public class SessionMediaUpdatedEvent : BaseMessage
    {
        public int clientId;
        public int requestId;
        public int connectionId;
        /// <summary>
        /// audioUpdated and videoUpdated are separate flags, so one event can report both, either
        /// or neither.
        /// </summary>
        public bool audioUpdated;
        public bool videoUpdated;
        
        #region Equals
        public static bool operator == (SessionMediaUpdatedEvent lhs, SessionMediaUpdatedEvent rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (SessionMediaUpdatedEvent lhs, SessionMediaUpdatedEvent rhs)
        {
            return ! (lhs == rhs);
        }
        /// <summary>
        /// Any single difference, such as requestId 4 against 5, returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as SessionMediaUpdatedEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            SessionMediaUpdatedEvent rhs = (SessionMediaUpdatedEvent)obj;

            if (this.clientId != rhs.clientId) return false;
            if (this.requestId != rhs.requestId) return false;
            if (this.connectionId != rhs.connectionId) return false;
            if (this.audioUpdated != rhs.audioUpdated) return false;
            if (this.videoUpdated != rhs.videoUpdated) return false;

            return true;
        }
        /// <summary>
        /// The hash comes from the base alone, so two events that differ only in clientId hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Serialization / Deserialization
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("clientId", System.Convert.ToString(this.clientId));
            xmlWriter.WriteElementString("requestId", System.Convert.ToString(this.requestId));
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
            // Booleans are written by the base helper WriteBoolElement and read back by the
            // matching GetElementAsBool.
            WriteBoolElement(xmlWriter, "audioUpdated", this.audioUpdated);
            WriteBoolElement(xmlWriter, "videoUpdated", this.videoUpdated);
        }
        /// <summary>
        /// Each field is assigned from a lookup by its element name, and the result replaces the
        /// previous value.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.clientId = GetElementAsInt(sXML, "clientId");
            this.requestId = GetElementAsInt(sXML, "requestId");
            this.connectionId = GetElementAsInt(sXML, "connectionId");
            this.audioUpdated = GetElementAsBool(sXML, "audioUpdated");
            this.videoUpdated = GetElementAsBool(sXML, "videoUpdated");
        }
        #endregion
    }
}
