/*
 * Reports a failed join with its join type, a numeric error code and an optional text reason.
 * Equals compares the base state and then each field, comparing reason by string value. The join
 * type is written and read as a name through JoinType's converters. The id and the code go through
 * Convert.ToString and GetElementAsInt.
 */
namespace SparkManager
{
    using System.Xml;
    public class JoinFailedEvent : BaseMessage
    {
        public int connectionId;
        public JoinType.TYPE joinType;
        public int errorCode;
        /// <summary>
        /// Optional: reason is written only when it is non-null. In Equals, a null reason and an
        /// empty one compare unequal.
        /// </summary>
        public string reason;
        
        #region Equals
        public static bool operator == (JoinFailedEvent lhs, JoinFailedEvent rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (JoinFailedEvent lhs, JoinFailedEvent rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if ((obj as JoinFailedEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            JoinFailedEvent rhs = (JoinFailedEvent)obj;

            if (this.connectionId != rhs.connectionId) return false;
            if (this.joinType != rhs.joinType) return false;
            if (this.errorCode != rhs.errorCode) return false;
            // String != compares contents, so two events whose reason text is equal match even
            // when they hold different string instances.
            if (this.reason != rhs.reason) return false;

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Serialization / Deserialization
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
            // joinType is written as its name rather than its numeric value, and GetTypeFromName
            // turns that name back into the value on read.
            xmlWriter.WriteElementString("joinType", JoinType.GetNameFromType(this.joinType));
            xmlWriter.WriteElementString("errorCode", System.Convert.ToString(this.errorCode));
            if (this.reason != null) 
            {
                xmlWriter.WriteElementString("reason", this.reason);
            }
        }
        public override void DeserializeProperties(string sXML)
        {
            this.connectionId = GetElementAsInt(sXML, "connectionId");
            this.joinType = JoinType.GetTypeFromName(GetElement(sXML, "joinType"));
            this.errorCode = GetElementAsInt(sXML, "errorCode");
            this.reason = GetElement(sXML, "reason");
        }
        #endregion
    }
}
