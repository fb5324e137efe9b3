/*
 * Confirms an end-session request for the connection named by connectionId. Equality needs both
 * the base response and the id to match. Serialization and deserialization move only that id and
 * leave everything else to the base class.
 */
namespace SparkManager
{
    using System.Xml;
    public class EndSessionResponse : BaseResponse
    {
        public int connectionId;
        
        #region Equals
        /// <summary>
        /// The object casts keep these null checks from calling this operator recursively.
        /// </summary>
        public static bool operator == (EndSessionResponse lhs, EndSessionResponse rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (EndSessionResponse lhs, EndSessionResponse rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if ((obj as EndSessionResponse) == null) return false;
            if (!base.Equals(obj)) return false;

            EndSessionResponse rhs = (EndSessionResponse)obj;

            if (this.connectionId != rhs.connectionId) return false;

            return true;
        }
        /// <summary>
        /// Only the base hash is returned; connectionId is not mixed in.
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
        /// <summary>
        /// connectionId is overwritten with whatever GetElementAsInt returns for that element.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            this.connectionId = GetElementAsInt(sXML, "connectionId");
        }
        #endregion
    }
}
