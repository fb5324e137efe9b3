/*
 * Signals that the call on connectionId is now held. Equality needs the base message and the id to
 * match. Only the id is written to or read from XML, as one decimal element.
 */
namespace SparkManager
{
    using System.Xml;
    public class HeldEvent : BaseMessage
    {
        public int connectionId;
        
        #region Equals
        /// <summary>
        /// Casting to object keeps this operator from calling itself during the null checks.
        /// </summary>
        public static bool operator == (HeldEvent lhs, HeldEvent rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (HeldEvent lhs, HeldEvent rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if ((obj as HeldEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            HeldEvent rhs = (HeldEvent)obj;

            if (this.connectionId != rhs.connectionId) return false;

            return true;
        }
        /// <summary>
        /// The hash ignores connectionId and comes from the base alone.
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
            // The parsed id replaces any previous value.
            this.connectionId = GetElementAsInt(sXML, "connectionId");
        }
        #endregion
    }
}
