/*
 * Carries the reply to a session-creation request: a connection id, the remote address, extension
 * and request URL, and an optional remote contact id. The contact id is written only while its
 * Specified flag is set, and on reading the flag is taken from the ref overload's result.
 * remoteUserExtension is omitted when null. Equality checks the base response and then all six
 * fields.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class CreateSessionResponse : BaseResponse
    {
        public int connectionId;
        public string remoteAddress = null;
        public string remoteUserExtension = null;
        public string requestURL = null;
        public int remoteUserContactId;
        /// <summary>
        /// This flag alone controls whether remoteUserContactId is serialized; the contact id's
        /// value does not.
        /// </summary>
        public bool remoteUserContactIdSpecified;

        #region operators
        /// <summary>
        /// Comparing through object stops the null checks from calling this operator again.
        /// </summary>
        public static bool operator ==(CreateSessionResponse lhs, CreateSessionResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(CreateSessionResponse lhs, CreateSessionResponse rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// The as-cast filters out null and other types. The flag and its value are compared
        /// separately, so equal flags with different hidden ids still count as unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as CreateSessionResponse) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            CreateSessionResponse rhs = (CreateSessionResponse)obj;

            if (connectionId != rhs.connectionId)
                return false;

            if (remoteAddress != rhs.remoteAddress)
                return false;

            if (remoteUserExtension != rhs.remoteUserExtension)
                return false;

            if (requestURL != rhs.requestURL)
                return false;

            if (remoteUserContactId != rhs.remoteUserContactId)
                return false;

            if (remoteUserContactIdSpecified != rhs.remoteUserContactIdSpecified )
                return false;

            return true;
        }

        /// <summary>
        /// The hash comes from the base alone, so responses differing only in these fields collide.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // connectionId, remoteAddress and requestURL are always written, whatever their value.
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            xmlWriter.WriteElementString("remoteAddress", remoteAddress);
            if (remoteUserExtension != null) xmlWriter.WriteElementString("remoteUserExtension", remoteUserExtension);
            xmlWriter.WriteElementString("requestURL", requestURL);
            if (remoteUserContactIdSpecified)
            {
                xmlWriter.WriteElementString("remoteUserContactId", Convert.ToString(remoteUserContactId));
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            // rval receives the ref overload's result and is copied into
            // remoteUserContactIdSpecified right away.
            bool rval = false;

            connectionId = GetElementAsInt(sXML, "connectionId");

            remoteAddress = GetElement(sXML, "remoteAddress");

            remoteUserExtension = GetElement(sXML, "remoteUserExtension");

            requestURL = GetElement(sXML, "requestURL");

            remoteUserContactId = GetElementAsInt(sXML, "remoteUserContactId", ref rval);
            remoteUserContactIdSpecified = rval;
        }
    }
}
