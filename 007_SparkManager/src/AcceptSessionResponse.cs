/*
 * Confirms acceptance of the call on connectionId. The id is its only field: it is compared in
 * Equals after the base response, written as one decimal element, and parsed back from that
 * element.
 */
namespace SparkManager
{
    using System.Xml;
    public class AcceptSessionResponse : BaseResponse
    {
        public int connectionId;
        
        #region Equals
        /// <summary>
        /// Two nulls are equal and one null is not; the object casts prevent recursion.
        /// </summary>
        public static bool operator == (AcceptSessionResponse lhs, AcceptSessionResponse rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (AcceptSessionResponse lhs, AcceptSessionResponse rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if ((obj as AcceptSessionResponse) == null) return false;
            if (!base.Equals(obj)) return false;

            AcceptSessionResponse rhs = (AcceptSessionResponse)obj;

            // Only the id is compared here; all other state is left to BaseResponse.Equals.
            if (this.connectionId != rhs.connectionId) return false;
            return true;
        }
        /// <summary>
        /// The hash comes from the base alone, without connectionId.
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
            // The parsed id replaces any earlier value.
            this.connectionId = GetElementAsInt(sXML, "connectionId");
        }
        #endregion
    }
}
