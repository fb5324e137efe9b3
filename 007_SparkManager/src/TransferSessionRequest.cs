/*
 * Asks to transfer the call on a connection and line appearance to a target, given as a string, as
 * another connection, or as both. Two optional values, the target connection id and the
 * dialing-rules flag, each pair with a Specified flag. That flag decides whether the value is
 * written, and on read it is restored from the lookup result. displayTransferStatus starts true
 * and is always written. Equals compares every field, including values whose flags are unset.
 */
namespace SparkManager
{
    using System.Xml;
    public class TransferSessionRequest : BaseRequest
    {
        public int connectionId;
        public int lineAppearanceId;
        /// <summary>
        /// transferTarget is written only when it is non-null.
        /// </summary>
        public string transferTarget;
        public int transferTargetConnectionId;
        public bool transferTargetConnectionIdSpecified;
        public bool applyDialingRules;
        public bool applyDialingRulesSpecified;
        /// <summary>
        /// Starts as true on construction. Unlike the optional fields, it has no presence flag and
        /// is written every time.
        /// </summary>
        public bool displayTransferStatus = true;
        
        #region Equals
        public static bool operator == (TransferSessionRequest lhs, TransferSessionRequest rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (TransferSessionRequest lhs, TransferSessionRequest rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if ((obj as TransferSessionRequest) == null) return false;
            if (!base.Equals(obj)) return false;

            TransferSessionRequest rhs = (TransferSessionRequest)obj;

            if (this.connectionId != rhs.connectionId) return false;
            if (this.lineAppearanceId != rhs.lineAppearanceId) return false;
            if (this.transferTarget != rhs.transferTarget) return false;
            // This is compared even when transferTargetConnectionIdSpecified is false. A leftover
            // value that never reaches the XML still makes two requests unequal.
            if (this.transferTargetConnectionId != rhs.transferTargetConnectionId) return false;
            if (this.transferTargetConnectionIdSpecified != rhs.transferTargetConnectionIdSpecified) return false;
            if (this.applyDialingRules != rhs.applyDialingRules) return false;
            if (this.applyDialingRulesSpecified != rhs.applyDialingRulesSpecified) return false;
            if (this.displayTransferStatus != rhs.displayTransferStatus) return false;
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
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
            xmlWriter.WriteElementString("lineAppearanceId", System.Convert.ToString(this.lineAppearanceId));
            if (this.transferTarget != null)
            {
                xmlWriter.WriteElementString("transferTarget", this.transferTarget);
            }
            if (this.transferTargetConnectionIdSpecified)
            {
                xmlWriter.WriteElementString("transferTargetConnectionId", System.Convert.ToString(this.transferTargetConnectionId));
            }
            // Example: with applyDialingRulesSpecified false and applyDialingRules true, no
            // applyDialingRules element is written.
            if (this.applyDialingRulesSpecified)
            {
                WriteBoolElement(xmlWriter, "applyDialingRules", this.applyDialingRules);
            }
            WriteBoolElement(xmlWriter, "displayTransferStatus", this.displayTransferStatus);
        }
        public override void DeserializeProperties(string sXML)
        {
            // btemp is shared by both optional lookups. Each result is copied into its Specified
            // flag right after its own call, before the next call reuses btemp.
            bool btemp = false;
            this.connectionId = GetElementAsInt(sXML, "connectionId");
            this.lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId");
            this.transferTarget = GetElement(sXML, "transferTarget");
            this.transferTargetConnectionId = GetElementAsInt(sXML, "transferTargetConnectionId", ref btemp);
            this.transferTargetConnectionIdSpecified = btemp;
            this.applyDialingRules = GetElementAsBool(sXML, "applyDialingRules", ref btemp);
            this.applyDialingRulesSpecified = btemp;
            // Read without a presence flag; whatever GetElementAsBool returns replaces the
            // construction default of true.
            this.displayTransferStatus = GetElementAsBool(sXML, "displayTransferStatus");
        }
        #endregion
    }
}
