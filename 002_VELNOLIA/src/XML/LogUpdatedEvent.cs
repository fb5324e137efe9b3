using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// An event that is generated from client to indicate the debug log has been updated and it's incremental data
    /// </summary>
    public class LogUpdatedEvent : VELNOLIA.XML.BaseMessage
    {
        public string logFile;
        /// <summary>
        /// Encoded string that contains the incremental logging data given the start and count
        /// </summary>
        public System.String data;
      
        public static bool operator ==(LogUpdatedEvent lhs, LogUpdatedEvent rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(LogUpdatedEvent lhs, LogUpdatedEvent rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as LogUpdatedEvent) == null) return false;
            if(!base.Equals(obj)) return false;
            LogUpdatedEvent m = (LogUpdatedEvent) obj;
            if(logFile != m.logFile)
                return false;
            if(data != m.data)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("logFile", logFile);
            xmlWriter.WriteElementString("data", data);
        }
        public override void DeserializeProperties(string sXML)
        {
            logFile = GetElement(sXML, "logFile");
            data = GetElement(sXML, "data");
        }
    }
}
