/*
 * Answers a transfer request with the connection id and the displayTransferStatus flag, which
 * starts true. Equals compares the base state, then both fields. Both fields are always written,
 * the flag through WriteBoolElement, and they are read back with GetElementAsInt and
 * GetElementAsBool.
 */
namespace SparkManager
{
    using System.Xml;
    public class TransferSessionResponse : BaseResponse
    {
        public int connectionId;
        /// <summary>
        /// The initializer true applies to new instances; deserialization overwrites it with the
        /// value read.
        /// </summary>
        public bool displayTransferStatus = true;
        
        #region Equals
        public static bool operator == (TransferSessionResponse lhs, TransferSessionResponse rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (TransferSessionResponse lhs, TransferSessionResponse rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            // A null obj or one of another type fails here. The null-aware == overload decides
            // this without calling Equals again.
            if ((obj as TransferSessionResponse) == null) return false;
            if (!base.Equals(obj)) return false;

            TransferSessionResponse rhs = (TransferSessionResponse)obj;

            if (this.connectionId != rhs.connectionId) return false;
            if (this.displayTransferStatus != rhs.displayTransferStatus) return false;
            return true;
        }
        public override int GetHashCode()
        {
            // Neither field contributes; the hash is the base's alone.
            return base.GetHashCode();
        }
        #endregion

        #region Serialization / Deserialization
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
            // Written unconditionally, unlike the optional fields of TransferSessionRequest.
            WriteBoolElement(xmlWriter, "displayTransferStatus", this.displayTransferStatus);
        }
        public override void DeserializeProperties(string sXML)
        {
            this.connectionId = GetElementAsInt(sXML, "connectionId");
            this.displayTransferStatus = GetElementAsBool(sXML, "displayTransferStatus");
        }
        #endregion
    }
}
