/*
 * Carries the details of a connection notification as XML: connection id, an optional conference
 * id, the remote party's name, extension and address, and a privacy bool. Serialization and
 * parsing mirror each other element by element, using the same names. Equals checks every field
 * after the BaseMessage comparison.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class DeliveredEvent : BaseMessage
    {
        public int connectionId;
        public int conferenceId;
        /// <summary>
        /// This flag controls whether conferenceId is written, and it is set on parsing from
        /// whether the element was found.
        /// </summary>
        public bool conferenceIdSpecified;
        public string remoteUserName;
        /// <summary>
        /// RemoteUserExtension, RemoteAddress and IsPrivacyIdSet are written and read under these
        /// exact capitalised element names, unlike the lower-case names of the other fields.
        /// </summary>
        public string RemoteUserExtension;
        public string RemoteAddress;
        public bool IsPrivacyIdSet;

        public static bool operator ==(DeliveredEvent lhs, DeliveredEvent rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(DeliveredEvent lhs, DeliveredEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// The three strings are compared by value, so null and empty count as different; the flag
        /// is compared separately from conferenceId.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is DeliveredEvent))
                return false;

            if (!base.Equals(obj))
                return false;

            DeliveredEvent sobj = (DeliveredEvent)obj;
            if (connectionId != sobj.connectionId)
                return false;

            if (conferenceId != sobj.conferenceId)
                return false;

            if (conferenceIdSpecified != sobj.conferenceIdSpecified)
                return false;

            if (remoteUserName != sobj.remoteUserName)
                return false;

            if (RemoteUserExtension != sobj.RemoteUserExtension)
                return false;

            if (RemoteAddress != sobj.RemoteAddress)
                return false;

            if (IsPrivacyIdSet != sobj.IsPrivacyIdSet)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Only conferenceId is optional. remoteUserName and the two address strings are written
        /// with no null check, and IsPrivacyIdSet is always emitted through WriteBoolElement.
        /// </summary>
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
            if (conferenceIdSpecified == true)
                xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(conferenceId));
            xmlWriter.WriteElementString("remoteUserName", remoteUserName);
            xmlWriter.WriteElementString("RemoteUserExtension", RemoteUserExtension);
            xmlWriter.WriteElementString("RemoteAddress", RemoteAddress);
            WriteBoolElement(xmlWriter, "IsPrivacyIdSet", IsPrivacyIdSet);
        }

        public override void DeserializeProperties(string sXML)
        {
            // bFound captures whether conferenceId was found and is copied into
            // conferenceIdSpecified before any other read.
            bool bFound = false;
            connectionId = GetElementAsInt(sXML, "connectionId");
            conferenceId = GetElementAsInt(sXML, "conferenceId", ref bFound);
            conferenceIdSpecified = bFound;
            remoteUserName = GetElement(sXML, "remoteUserName");
            RemoteUserExtension = GetElement(sXML, "RemoteUserExtension");
            RemoteAddress = GetElement(sXML, "RemoteAddress");
            IsPrivacyIdSet = GetElementAsBool(sXML, "IsPrivacyIdSet");
        }
    }
}
