/*
 * Asks to join the call identified by connectionId, its only field. Equality needs the base
 * request and the ids to match. Serialization writes connectionId as one child element, and
 * deserialization reads it back under the same name.
 */
namespace SparkManager
{
    using System.Xml;
    public class JoinSessionRequest : BaseRequest
    {
        public int connectionId;
        
        #region Equals
        /// <summary>
        /// The object casts avoid re-entering this operator. Two nulls are equal; a single null is
        /// not.
        /// </summary>
        public static bool operator == (JoinSessionRequest lhs, JoinSessionRequest rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (JoinSessionRequest lhs, JoinSessionRequest rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if ((obj as JoinSessionRequest) == null) return false;
            if (!base.Equals(obj)) return false;

            JoinSessionRequest rhs = (JoinSessionRequest)obj;

            if (this.connectionId != rhs.connectionId) return false;

            return true;
        }
        /// <summary>
        /// Only the base hash is used, so connectionId plays no part in it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Serialization / Deserialization
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
        }
        public override void DeserializeProperties(string sXML)
        {
            this.connectionId = GetElementAsInt(sXML, "connectionId");
        }
        #endregion
    }
}
