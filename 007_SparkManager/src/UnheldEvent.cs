/*
 * Signals that a held call on connectionId is active again. It compares by base state plus id and
 * passes only the id through XML, as a single element.
 */
namespace SparkManager
{
    using System.Xml;
    public class UnheldEvent : BaseMessage
    {
        public int connectionId;
        
        #region Equals
        /// <summary>
        /// Two nulls are equal and one null is not; the object casts prevent recursion.
        /// </summary>
        public static bool operator == (UnheldEvent lhs, UnheldEvent rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (UnheldEvent lhs, UnheldEvent rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if ((obj as UnheldEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            UnheldEvent rhs = (UnheldEvent)obj;

            if (this.connectionId != rhs.connectionId) return false;

            return true;
        }
        /// <summary>
        /// The hash is the base's alone, without connectionId.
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
            // The parsed value replaces any earlier id.
            this.connectionId = GetElementAsInt(sXML, "connectionId");
        }
        #endregion
    }
}
