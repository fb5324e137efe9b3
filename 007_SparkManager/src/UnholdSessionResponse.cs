/*
 * Confirms that a call was taken off hold and names its connectionId. Equals compares the base
 * state and then the id. Only the id is serialized and parsed, through Convert.ToString and
 * GetElementAsInt.
 */
namespace SparkManager
{
    using System.Xml;
    public class UnholdSessionResponse : BaseResponse
    {
        public int connectionId;
        
        #region Equals
        public static bool operator == (UnholdSessionResponse lhs, UnholdSessionResponse rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (UnholdSessionResponse lhs, UnholdSessionResponse rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            // Null and other types are rejected here by the null-aware == overload, without
            // re-entering Equals.
            if ((obj as UnholdSessionResponse) == null) return false;
            if (!base.Equals(obj)) return false;

            UnholdSessionResponse rhs = (UnholdSessionResponse)obj;

            if (this.connectionId != rhs.connectionId) return false;

            return true;
        }
        /// <summary>
        /// connectionId is left out of the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Serialization / Deserialization
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Example: connectionId 12 is written as the text 12.
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
        }
        public override void DeserializeProperties(string sXML)
        {
            this.connectionId = GetElementAsInt(sXML, "connectionId");
        }
        #endregion
    }
}
