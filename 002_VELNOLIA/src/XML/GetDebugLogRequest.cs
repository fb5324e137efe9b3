/*
 * Carries a request for a debug log named by logFile, with an optional start and count, and
 * converts it to and from XML element text. start and count each travel with a Specified flag.
 * Serialization writes a value only when its flag is true, and deserialization sets the flag from
 * the presence result that GetElementAsInt reports. Equality checks the base message first and
 * then every field, flags included.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// An event that is generated to request the profile to return the debug log (full/partial)
    /// </summary>
    public class GetDebugLogRequest : VELNOLIA.XML.BaseRequest
    {
        /// <summary>
        /// absolute pathname to the log file
        /// </summary>
        public string logFile;
        public int start;
        /// <summary>
        /// whether start property is set or not
        /// </summary>
        public bool startSpecified = false;
        public int count;
        /// <summary>
        /// whether count property is set or not
        /// </summary>
        public bool countSpecified = false;
      
        /// <summary>
        /// Casting to object makes these null checks compare references instead of calling this
        /// operator again. Two nulls are equal, one null is not, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(GetDebugLogRequest lhs, GetDebugLogRequest rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(GetDebugLogRequest lhs, GetDebugLogRequest rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as GetDebugLogRequest) == null) return false;
            if(!base.Equals(obj)) return false;
            GetDebugLogRequest m = (GetDebugLogRequest) obj;
            if(logFile != m.logFile)
                return false;
            // start and count are compared even when their flags are false, so two requests that
            // differ only in an unused start value are not equal.
            if(start != m.start)
                return false;
            if(startSpecified != m.startSpecified)
                return false;
            if(count != m.count)
                return false;
            if(countSpecified != m.countSpecified)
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
            // With startSpecified false, no start element is written at all, so a reader can tell
            // a start that was not given from a start of 0.
            if(startSpecified)
            {
                xmlWriter.WriteElementString("start", Convert.ToString(start));
            }
            if(countSpecified)
            {
                xmlWriter.WriteElementString("count", Convert.ToString(count));
            }
        }
        public override void DeserializeProperties(string sXML)
        {
            // bResult is shared by both reads. Each flag is copied right after its own call,
            // before the next call can overwrite it, so the order of these pairs must be kept.
            bool bResult = false;
            logFile = GetElement(sXML, "logFile");
            start = GetElementAsInt(sXML, "start", ref bResult);
            startSpecified = bResult;
            count = GetElementAsInt(sXML, "count", ref bResult);
            countSpecified = bResult;
        }
    }
}
