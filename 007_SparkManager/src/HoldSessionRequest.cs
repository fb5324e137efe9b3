/*
 * Asks to put the call on one connection on hold and carries only connectionId. Equals needs
 * matching base state and a matching id. SerializeProperties writes the id as a single element,
 * and DeserializeProperties reads it back under the same name, so the two names must stay in step.
 */
namespace SparkManager
{
    using System.Xml;
    public class HoldSessionRequest : BaseRequest
    {
        public int connectionId;
        
        #region Equals
        /// <summary>
        /// Two nulls are equal and one null is not; otherwise Equals decides.
        /// </summary>
        public static bool operator == (HoldSessionRequest lhs, HoldSessionRequest rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (HoldSessionRequest lhs, HoldSessionRequest rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if ((obj as HoldSessionRequest) == null) return false;
            if (!base.Equals(obj)) return false;

            HoldSessionRequest rhs = (HoldSessionRequest)obj;

            if (this.connectionId != rhs.connectionId) return false;

            return true;
        }
        /// <summary>
        /// Base hash only; connectionId is not part of it.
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
