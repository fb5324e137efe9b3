using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Requests a logoff with a force flag and a requestor string. By default forceLogoff is true
    /// and requestor is "manual". Both values are written and read back under their own element
    /// names.
    /// </summary>
    public class LogoffRequest : BaseRequest
    {
        /// <summary>
        /// These initializers apply only to objects built in code, because DeserializeProperties
        /// overwrites both fields.
        /// </summary>
        public bool forceLogoff = true;
        public string requestor = "manual";

        #region operators
        /// <summary>
        /// Casting to object avoids recursing into this operator during the null checks.
        /// </summary>
        public static bool operator ==(LogoffRequest lhs, LogoffRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(LogoffRequest lhs, LogoffRequest rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Requires the same type, equal base state, the same forceLogoff and an ordinally equal
        /// requestor string.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as LogoffRequest) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            LogoffRequest rhs = (LogoffRequest)obj;

            if (forceLogoff != rhs.forceLogoff)
                return false;

            if (requestor != rhs.requestor)
                return false;

            return true;
        }

        /// <summary>
        /// Neither forceLogoff nor requestor feeds the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            WriteBoolElement(xmlWriter, "forceLogoff", forceLogoff);
            xmlWriter.WriteElementString("requestor", requestor);
        }

        public override void DeserializeProperties(string sXML)
        {
            // Both fields are reassigned from the XML, and the initializer defaults are not used
            // as fallbacks here.
            forceLogoff = GetElementAsBool(sXML, "forceLogoff");
            requestor = GetElement(sXML, "requestor");
        }
    }

}
