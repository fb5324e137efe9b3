/*
 * Answers a join request with the connectionId it applies to. Equals runs the base comparison
 * first, so a base mismatch is reported before the id is checked. The id travels as a single
 * decimal child element, written through Convert.ToString and read through GetElementAsInt.
 */
namespace SparkManager
{
    using System.Xml;
    public class JoinSessionResponse : BaseResponse
    {
        public int connectionId;
        
        #region Equals
        public static bool operator == (JoinSessionResponse lhs, JoinSessionResponse rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (JoinSessionResponse lhs, JoinSessionResponse rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            // The as-cast yields null for a null obj or a non-matching type, and the overloaded ==
            // returns true for that null, so the method returns false.
            if ((obj as JoinSessionResponse) == null) return false;
            if (!base.Equals(obj)) return false;

            JoinSessionResponse rhs = (JoinSessionResponse)obj;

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
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
        }
        public override void DeserializeProperties(string sXML)
        {
            this.connectionId = GetElementAsInt(sXML, "connectionId");
        }
        #endregion
    }
}
