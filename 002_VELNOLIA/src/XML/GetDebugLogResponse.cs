/*
 * Holds the reply to a debug log request: a count and the log data as a string, with XML
 * conversion and field-by-field equality after the base response.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// returns the partial/full debug log
    /// </summary>
    public class GetDebugLogResponse : VELNOLIA.XML.BaseResponse
    {
        public int count;
        /// <summary>
        /// encoded string returns raw data in log
        /// </summary>
        public System.String data;
      
        /// <summary>
        /// Casting to object keeps the null checks from calling this operator again. Two nulls are
        /// equal, and one null against a non-null is not.
        /// </summary>
        public static bool operator ==(GetDebugLogResponse lhs, GetDebugLogResponse rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(GetDebugLogResponse lhs, GetDebugLogResponse rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as GetDebugLogResponse) == null) return false;
            if(!base.Equals(obj)) return false;
            GetDebugLogResponse m = (GetDebugLogResponse) obj;
            if(count != m.count)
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
            // count is always written, even as 0, while data is written only when it is not null.
            xmlWriter.WriteElementString("count", Convert.ToString(count));
            if(data != null)
            {
                xmlWriter.WriteElementString("data", data);
            }
        }
        public override void DeserializeProperties(string sXML)
        {
            // This overload takes no presence flag, so nothing records whether a count element was
            // actually present.
            count = GetElementAsInt(sXML, "count");
            data = GetElement(sXML, "data");
        }
    }
}
