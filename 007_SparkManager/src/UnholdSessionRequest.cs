/*
 * Asks to take the call on one connection off hold. connectionId is its only field: Equals
 * compares it after the base check, and it is written and read as one child element of the same
 * name.
 */
namespace SparkManager
{
    using System.Xml;
    public class UnholdSessionRequest : BaseRequest
    {
        public int connectionId;
        
        #region Equals
        /// <summary>
        /// Two nulls compare equal and a single null compares unequal; the object casts stop
        /// recursion.
        /// </summary>
        public static bool operator == (UnholdSessionRequest lhs, UnholdSessionRequest rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (UnholdSessionRequest lhs, UnholdSessionRequest rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if ((obj as UnholdSessionRequest) == null) return false;
            if (!base.Equals(obj)) return false;

            UnholdSessionRequest rhs = (UnholdSessionRequest)obj;

            if (this.connectionId != rhs.connectionId) return false;

            return true;
        }
        /// <summary>
        /// The hash comes only from the base, so connectionId does not affect it.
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
            // connectionId is overwritten by the value parsed from its element.
            this.connectionId = GetElementAsInt(sXML, "connectionId");
        }
        #endregion
    }
}
