// The VELNOLIA.XML SessionEndedEvent, after the SparkManager class of the same name (007 SessionEndedEvent.cs).
using System.Xml;
using System.Collections;
using System;

namespace VELNOLIA.XML
{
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
