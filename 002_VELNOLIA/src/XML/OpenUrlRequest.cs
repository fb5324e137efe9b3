/*
 * Carries a single url string to be opened. It is serialized as one url element and compared by
 * that value after the base fields.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// This service opens a specified url of any protocol type in the default browser of the device.
    /// </summary>
    public class OpenUrlRequest : VELNOLIA.XML.BaseRequest
    {
        public string url;
      
        /// <summary>
        /// Casting to object keeps these null checks from calling this operator again. Two nulls
        /// are equal, and one null is not.
        /// </summary>
        public static bool operator ==(OpenUrlRequest lhs, OpenUrlRequest rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(OpenUrlRequest lhs, OpenUrlRequest rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as OpenUrlRequest) == null) return false;
            if(!base.Equals(obj)) return false;
            OpenUrlRequest m = (OpenUrlRequest) obj;
            if(url != m.url)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // url is written as it stands, with no check of its form made here.
            xmlWriter.WriteElementString("url", url);
        }
        public override void DeserializeProperties(string sXML)
        {
            url = GetElement(sXML, "url");
        }
    }
}
