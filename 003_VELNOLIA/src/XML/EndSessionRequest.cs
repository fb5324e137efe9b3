// The VELNOLIA.XML EndSessionRequest, after the SparkManager class of the same name (007 EndSessionRequest.cs).
using System.Xml;
using System.Collections;
using System;

namespace VELNOLIA.XML
{
    public class EndSessionRequest : BaseRequest
    {
        public int connectionId;
        

        #region Serialization / Deserialization
        /// <summary>
        /// Convert.ToString renders the int in decimal; for example, 42 becomes the text 42 inside
        /// the connectionId element.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
        }
        public override void DeserializeProperties(string sXML)
        {
            this.connectionId = GetElementAsInt(sXML, "connectionId");
        }
        #endregion
    }
}
