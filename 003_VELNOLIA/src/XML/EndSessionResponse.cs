// The VELNOLIA.XML EndSessionResponse, after the SparkManager class of the same name (007 EndSessionResponse.cs):
// the service's answer to the EndSessionRequest a UI hangs up with.
using System.Xml;

namespace VELNOLIA.XML
{
    public class EndSessionResponse : BaseResponse
    {
        public int connectionId;

        #region Serialization / Deserialization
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
