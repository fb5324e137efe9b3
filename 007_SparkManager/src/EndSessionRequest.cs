/*
 * Asks to end the call on one connection. It holds only connectionId, which Equals compares after
 * the base check and which is written and read as one child element.
 */
namespace SparkManager
{
    using System.Xml;
    public class EndSessionRequest : BaseRequest
    {
        public int connectionId;
        
        #region Equals
        /// <summary>
        /// Two null references count as equal; a single null never matches.
        /// </summary>
        public static bool operator == (EndSessionRequest lhs, EndSessionRequest rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (EndSessionRequest lhs, EndSessionRequest rhs)
        {
            return ! (lhs == rhs);
        }
        /// <summary>
        /// The checks run in order: type, then base fields, then connectionId. The first mismatch
        /// returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as EndSessionRequest) == null) return false;
            if (!base.Equals(obj)) return false;

            EndSessionRequest rhs = (EndSessionRequest)obj;

            if (this.connectionId != rhs.connectionId) return false;

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Serialization / Deserialization
        /// <summary>
        /// Convert.ToString renders the int in decimal; for example, 42 becomes the text 42 inside
        /// the connectionId element.
        /// </summary>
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
