/*
 * Reports that a call on a connection was denied, with a numeric denial code. Equals compares the
 * base state, then connectionId and denialCode. Both integers are written as decimal elements and
 * read back with GetElementAsInt.
 */
namespace SparkManager
{
    using System.Xml;
    public class SessionDeniedEvent : BaseMessage
    {
        public int connectionId;
        public int denialCode;
        
        #region Equals
        /// <summary>
        /// Two nulls are equal and one null is not; the object casts prevent recursion.
        /// </summary>
        public static bool operator == (SessionDeniedEvent lhs, SessionDeniedEvent rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }

        public static bool operator != (SessionDeniedEvent lhs, SessionDeniedEvent rhs)
        {
            return ! (lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as SessionDeniedEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            SessionDeniedEvent rhs = (SessionDeniedEvent)obj;

            if (this.connectionId != rhs.connectionId) return false;
            // Both values must match. For example, equal connectionIds with denial codes 1 and 2
            // compare unequal.
            if (this.denialCode != rhs.denialCode) return false;

            return true;
        }

        /// <summary>
        /// Neither integer feeds the hash; only the base does.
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
			xmlWriter.WriteElementString("denialCode", System.Convert.ToString(this.denialCode));
		}

		public override void DeserializeProperties(string sXML) 
		{
			this.connectionId = GetElementAsInt(sXML, "connectionId");
			// denialCode is read under the same element name it was written with.
			this.denialCode = GetElementAsInt(sXML, "denialCode");
		}
        #endregion
    }
}
