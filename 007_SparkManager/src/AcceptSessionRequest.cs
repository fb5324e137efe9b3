/*
 * Asks to accept the call offered on connectionId. Equals chains the base check with an id check.
 * Serialization writes only the id, and deserialization reads it back under the same element name.
 */
namespace SparkManager
{
    using System.Xml;
    public class AcceptSessionRequest : BaseRequest
    {
        public int connectionId;
        
        #region Equals
        /// <summary>
        /// Two nulls are equal and one null is not; the object casts prevent recursion.
        /// </summary>
        public static bool operator == (AcceptSessionRequest lhs, AcceptSessionRequest rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (AcceptSessionRequest lhs, AcceptSessionRequest rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            // The null-aware == overload turns a null or non-matching obj into an early false.
            if ((obj as AcceptSessionRequest) == null) return false;
            if (!base.Equals(obj)) return false;

            AcceptSessionRequest rhs = (AcceptSessionRequest)obj;

            if (this.connectionId != rhs.connectionId) return false;
            return true;
        }
        /// <summary>
        /// Only the base hash is used; connectionId is ignored.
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
