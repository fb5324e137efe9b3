/*
 * Builds and parses the XML body of the reply to a session-creation request, carrying the new
 * connection id, the remote party's address details and the request URL. One optional contact id
 * is paired with a Specified flag that controls both whether it is written and, on reading,
 * whether it was present. Equals checks every field after BaseResponse's own comparison.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class CreateSessionResponse : BaseResponse
    {
        public int connectionId;
        public string remoteAddress;
        public string remoteUserExtension;
        public string requestURL;
        public int remoteUserContactId;
        /// <summary>
        /// When this is false, remoteUserContactId is neither serialized nor considered present
        /// after parsing.
        /// </summary>
        public bool remoteUserContactIdSpecified;

        public static bool operator ==(CreateSessionResponse lhs, CreateSessionResponse rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(CreateSessionResponse lhs, CreateSessionResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is CreateSessionResponse))
                return false;

            if (!base.Equals(obj))
                return false;

            CreateSessionResponse sobj = (CreateSessionResponse)obj;
            if (connectionId != sobj.connectionId)
                return false;

            if (remoteAddress != sobj.remoteAddress)
                return false;

            if (remoteUserExtension != sobj.remoteUserExtension)
                return false;

            if (requestURL != sobj.requestURL)
                return false;

            if (remoteUserContactId != sobj.remoteUserContactId)
                return false;

            if (remoteUserContactIdSpecified != sobj.remoteUserContactIdSpecified)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// connectionId, remoteAddress and requestURL are always written. remoteUserExtension is
        /// written only when non-null, and remoteUserContactId only when its flag is set; for
        /// example, id 42 with the flag false sends no remoteUserContactId element.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
            xmlWriter.WriteElementString("remoteAddress", remoteAddress);
            if (remoteUserExtension != null)
                xmlWriter.WriteElementString("remoteUserExtension", remoteUserExtension);
            xmlWriter.WriteElementString("requestURL", requestURL);
            if (remoteUserContactIdSpecified == true)
                xmlWriter.WriteElementString("remoteUserContactId", System.Convert.ToString(remoteUserContactId));
        }

        public override void DeserializeProperties(string sXML)
        {
            // bFound receives the found result of the only flagged read and is copied straight
            // into remoteUserContactIdSpecified.
            bool bFound = false;
            // connectionId has no flag, so it is always read as a plain int.
            connectionId = GetElementAsInt(sXML, "connectionId");
            remoteAddress = GetElement(sXML, "remoteAddress");
            remoteUserExtension = GetElement(sXML, "remoteUserExtension");
            requestURL = GetElement(sXML, "requestURL");
            remoteUserContactId = GetElementAsInt(sXML, "remoteUserContactId", ref bFound);
            remoteUserContactIdSpecified = bFound;
        }
    }
}
