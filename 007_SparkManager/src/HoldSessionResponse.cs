/*
 * Confirms a hold request for the connection in connectionId. Equality compares the base and then
 * the id. The id is the only property this class writes to or reads from XML.
 */
namespace SparkManager
{
    using System.Xml;
    public class HoldSessionResponse : BaseResponse
    {
        public int connectionId;
        
        #region Equals
        public static bool operator == (HoldSessionResponse lhs, HoldSessionResponse rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (HoldSessionResponse lhs, HoldSessionResponse rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            // Rejects null and non-matching types first, using the == overload whose null checks
            // return before calling Equals.
            if ((obj as HoldSessionResponse) == null) return false;
            if (!base.Equals(obj)) return false;

            HoldSessionResponse rhs = (HoldSessionResponse)obj;

            // Reached only after the base fields match, so a base mismatch is reported before the
            // ids are compared.
            if (this.connectionId != rhs.connectionId) return false;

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
        }
        /// <summary>
        /// The element name must match the one written in SerializeProperties.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.connectionId = GetElementAsInt(sXML, "connectionId");
        }
        #endregion
    }
}
