/*
 * Builds and parses the XML body of a session-creation request. Optional numbers and one optional
 * bool are paired with a ...Specified flag: SerializeProperties emits the value element only when
 * its flag is true, and DeserializeProperties sets each flag from whether the element was found.
 * Several strings are written only when non-null. Equals compares every field, the flags included,
 * after BaseRequest's own comparison.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class CreateSessionRequest : BaseRequest
    {
        public string mediaType;
        public string remoteAddress;
        public string remoteUserExtension;
        /// <summary>
        /// This value is only sent when conferenceIdSpecified is true; for example, conferenceId 7
        /// with the flag false produces no conferenceId element at all.
        /// </summary>
        public int conferenceId;
        public bool conferenceIdSpecified;
        public string subject;
        public string requestURL;
        public int lineAppearanceId;
        public bool lineAppearanceIdSpecified;
        public string lineAppearanceOwner;
        public string mediaState;
        /// <summary>
        /// When applyDialingRulesSpecified is false, nothing is sent, which is different from
        /// sending an explicit false.
        /// </summary>
        public bool applyDialingRules;
        public bool applyDialingRulesSpecified;
        /// <summary>
        /// These four bools have no flag and are always written, so false is sent explicitly.
        /// </summary>
        public bool reuseDialingSession;
        public bool emergency;
        public bool editDialing;
        public bool onhookDialing;

        public static bool operator ==(CreateSessionRequest lhs, CreateSessionRequest rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(CreateSessionRequest lhs, CreateSessionRequest rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Value fields and their flags are compared separately. For example, two requests with
        /// conferenceId 5 and 0 are unequal even when both flags are false and neither id would be
        /// serialized.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is CreateSessionRequest))
                return false;

            if (!base.Equals(obj))
                return false;

            CreateSessionRequest sobj = (CreateSessionRequest)obj;
            // Strings are compared by value, so a null string and an empty string count as
            // different.
            if (mediaType != sobj.mediaType)
                return false;

            if (remoteAddress != sobj.remoteAddress)
                return false;

            if (remoteUserExtension != sobj.remoteUserExtension)
                return false;

            if (conferenceId != sobj.conferenceId)
                return false;

            if (conferenceIdSpecified != sobj.conferenceIdSpecified)
                return false;

            if (subject != sobj.subject)
                return false;

            if (requestURL != sobj.requestURL)
                return false;

            if (lineAppearanceId != sobj.lineAppearanceId)
                return false;

            if (lineAppearanceIdSpecified != sobj.lineAppearanceIdSpecified)
                return false;

            if (lineAppearanceOwner != sobj.lineAppearanceOwner)
                return false;

            if (mediaState != sobj.mediaState)
                return false;

            if (applyDialingRules != sobj.applyDialingRules)
                return false;

            if (applyDialingRulesSpecified != sobj.applyDialingRulesSpecified)
                return false;

            if (reuseDialingSession != sobj.reuseDialingSession)
                return false;

            if (emergency != sobj.emergency)
                return false;

            if (editDialing != sobj.editDialing)
                return false;

            if (onhookDialing != sobj.onhookDialing)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // mediaType, remoteAddress, subject and requestURL are written with no null check,
            // while remoteUserExtension, lineAppearanceOwner and mediaState are skipped when null.
            xmlWriter.WriteElementString("mediaType", mediaType);
            xmlWriter.WriteElementString("remoteAddress", remoteAddress);
            if (remoteUserExtension != null)
                xmlWriter.WriteElementString("remoteUserExtension", remoteUserExtension);
            // Flag-gated elements are omitted entirely rather than written as 0 or false.
            if (conferenceIdSpecified == true)
                xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(conferenceId));
            xmlWriter.WriteElementString("subject", subject);
            xmlWriter.WriteElementString("requestURL", requestURL);
            if (lineAppearanceIdSpecified == true)
                xmlWriter.WriteElementString("lineAppearanceId", System.Convert.ToString(lineAppearanceId));
            if (lineAppearanceOwner != null)
                xmlWriter.WriteElementString("lineAppearanceOwner", lineAppearanceOwner);
            if (mediaState != null)
                xmlWriter.WriteElementString("mediaState", mediaState);
            if (applyDialingRulesSpecified == true)
                WriteBoolElement(xmlWriter, "applyDialingRules", applyDialingRules);
            // These four flags go through WriteBoolElement on every call, whatever their value.
            WriteBoolElement(xmlWriter, "reuseDialingSession", reuseDialingSession);
            WriteBoolElement(xmlWriter, "emergency", emergency);
            WriteBoolElement(xmlWriter, "editDialing", editDialing);
            WriteBoolElement(xmlWriter, "onhookDialing", onhookDialing);
        }

        public override void DeserializeProperties(string sXML)
        {
            // The three flagged reads share bFound. Each result is copied into its Specified field
            // right after its call, before the next call reuses the variable, so the order of
            // these pairs matters.
            bool bFound = false;
            mediaType = GetElement(sXML, "mediaType");
            remoteAddress = GetElement(sXML, "remoteAddress");
            // Every field is assigned from the XML here, including strings that serialization may
            // have skipped. An absent element therefore yields whatever GetElement returns, not
            // the field's previous value.
            remoteUserExtension = GetElement(sXML, "remoteUserExtension");
            conferenceId = GetElementAsInt(sXML, "conferenceId", ref bFound);
            conferenceIdSpecified = bFound;
            subject = GetElement(sXML, "subject");
            requestURL = GetElement(sXML, "requestURL");
            lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId", ref bFound);
            lineAppearanceIdSpecified = bFound;
            lineAppearanceOwner = GetElement(sXML, "lineAppearanceOwner");
            mediaState = GetElement(sXML, "mediaState");
            applyDialingRules = GetElementAsBool(sXML, "applyDialingRules", ref bFound);
            applyDialingRulesSpecified = bFound;
            // No found flag is requested for these bools, so this method cannot distinguish an
            // absent element from one holding false.
            reuseDialingSession = GetElementAsBool(sXML, "reuseDialingSession");
            emergency = GetElementAsBool(sXML, "emergency");
            editDialing = GetElementAsBool(sXML, "editDialing");
            onhookDialing = GetElementAsBool(sXML, "onhookDialing");
        }
    }
}
