/*
 * Reports that a call ended on a connection, with whether it was missed, a cause string and an
 * optional tone id. Equality checks the base state and every field, including toneId even when
 * toneIdSpecified is false. toneId is written only when its flag is set, and on read the flag is
 * set from the ref result of GetElementAsInt.
 */
namespace SparkManager
{
    using System.Xml;

    public class SessionEndedEvent : BaseMessage
    {
        public int connectionId;
        public bool missed;
        /// <summary>
        /// cause is written on every serialization, even when it is null, unlike the conditional
        /// toneId.
        /// </summary>
        public string cause;
        public int toneId;
        public bool toneIdSpecified;
        #region Equals

        static public bool operator==(SessionEndedEvent lhs, SessionEndedEvent rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        static public bool operator!=(SessionEndedEvent lhs, SessionEndedEvent rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if ((obj as SessionEndedEvent) == null) return false;
            
            if (!base.Equals(obj))				return false;
            SessionEndedEvent rhs = (SessionEndedEvent)obj;
            if (this.connectionId!=rhs.connectionId)		return false;
            if (this.missed!=rhs.missed)		return false;
            // Strings are compared by value, so null and empty differ.
            if (this.cause!=rhs.cause)		return false;
            if (this.toneId!=rhs.toneId)		return false;
            if (this.toneIdSpecified!=rhs.toneIdSpecified)		return false;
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
			xmlWriter.WriteElementString("connectionId", this.connectionId.ToString());
			WriteBoolElement(xmlWriter, "missed", this.missed);
			xmlWriter.WriteElementString("cause", this.cause);
            if (this.toneIdSpecified)
            {
                // Example: with toneIdSpecified true and toneId 3, a toneId element holding 3 is
                // written; with the flag false, nothing is written.
                xmlWriter.WriteElementString("toneId", this.toneId.ToString());
            }
		}
		public override void DeserializeProperties(string sXML) 
		{
    		// bTemp carries the presence result of the toneId lookup into toneIdSpecified.
    		bool bTemp = false;
			this.connectionId = GetElementAsInt(sXML, "connectionId");
			this.missed = GetElementAsBool(sXML, "missed");
			this.cause = GetElement(sXML, "cause");
            this.toneId = GetElementAsInt(sXML, "toneId", ref bTemp);
            this.toneIdSpecified = bTemp;
		}
		#endregion
    }
}
