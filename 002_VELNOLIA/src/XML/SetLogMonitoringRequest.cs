/*
 * Names a log file and says whether it should be monitored. Both fields are always written to XML
 * and compared after the base fields.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// setLogMonitoring turns on/off onLogUpdated
    /// </summary>
    public class SetLogMonitoringRequest : VELNOLIA.XML.BaseRequest
    {
        public string logFile;
        public bool enabled;
      
        /// <summary>
        /// Casting to object makes these checks compare references, so this operator is not
        /// re-entered. Two nulls are equal, and one null is not.
        /// </summary>
        public static bool operator ==(SetLogMonitoringRequest lhs, SetLogMonitoringRequest rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(SetLogMonitoringRequest lhs, SetLogMonitoringRequest rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as SetLogMonitoringRequest) == null) return false;
            if(!base.Equals(obj)) return false;
            SetLogMonitoringRequest m = (SetLogMonitoringRequest) obj;
            if(logFile != m.logFile)
                return false;
            if(enabled != m.enabled)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // logFile goes out as plain element text, while enabled goes through WriteBoolElement.
            // DeserializeProperties reads them back with the matching GetElement and
            // GetElementAsBool calls.
            xmlWriter.WriteElementString("logFile", logFile);
            WriteBoolElement(xmlWriter, "enabled", enabled);
        }
        public override void DeserializeProperties(string sXML)
        {
            logFile = GetElement(sXML, "logFile");
            enabled = GetElementAsBool(sXML, "enabled");
        }
    }
}
