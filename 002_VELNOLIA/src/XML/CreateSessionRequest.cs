/*
 * Builds and parses a request to create a session, covering media type, remote party, subject,
 * URL, optional conference and line-appearance ids, and dialing options. Each optional value type
 * is paired with a Specified flag that decides whether its element is written, and
 * DeserializeProperties sets that flag again from the reader's ref result. Nullable strings are
 * written only when non-null, while the core strings and most booleans are always written. Equals
 * compares every field, including the flags.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class CreateSessionRequest : BaseRequest
    {
        public string mediaType = null;
        public string remoteAddress = null;
        public string remoteUserExtension = null;
        public int conferenceId = 0;
        /// <summary>
        /// conferenceId is emitted only while this flag is true, so a conferenceId of 0 with the
        /// flag false produces no element at all.
        /// </summary>
        public bool conferenceIdSpecified = false;
        public string subject = null;
        public string requestURL = null;
        public int lineAppearanceId = 0;
        public bool lineAppearanceIdSpecified = false;
        public string lineAppearanceOwner = null;
        public string mediaState = null;
        public bool applyDialingRules = false;
        /// <summary>
        /// Together with applyDialingRules this gives three states: not sent, sent true, or sent
        /// false.
        /// </summary>
        public bool applyDialingRulesSpecified = false;
        public bool reuseDialingSession = false;
        public bool emergency = false;
        public bool editDialing = false;
        public bool onhookDialing = false;

        #region operators
        /// <summary>
        /// The object casts make the null checks compare references instead of recursing into this
        /// operator.
        /// </summary>
        public static bool operator ==(CreateSessionRequest lhs, CreateSessionRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(CreateSessionRequest lhs, CreateSessionRequest rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// All seventeen fields take part, including values hidden behind a false flag. For
        /// example, two requests with conferenceIdSpecified false but conferenceId 5 and 0 are
        /// unequal, even though both serialize without a conferenceId element.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as CreateSessionRequest) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            CreateSessionRequest rhs = (CreateSessionRequest)obj;

            if (mediaType != rhs.mediaType)
                return false;

            if (remoteAddress != rhs.remoteAddress)
                return false;

            if (remoteUserExtension != rhs.remoteUserExtension)
                return false;

            if (conferenceId != rhs.conferenceId)
                return false;

            if (conferenceIdSpecified != rhs.conferenceIdSpecified)
                return false;

            if (subject != rhs.subject)
                return false;

            if (requestURL != rhs.requestURL)
                return false;

            if (lineAppearanceId != rhs.lineAppearanceId)
                return false;

            if (lineAppearanceIdSpecified != rhs.lineAppearanceIdSpecified)
                return false;

            if (lineAppearanceOwner != rhs.lineAppearanceOwner)
                return false;

            if (mediaState != rhs.mediaState)
                return false;

            if (applyDialingRules != rhs.applyDialingRules)
                return false;

            if (applyDialingRulesSpecified != rhs.applyDialingRulesSpecified)
                return false;

            if (reuseDialingSession != rhs.reuseDialingSession)
                return false;

            if (emergency != rhs.emergency)
                return false;

            if (editDialing != rhs.editDialing)
                return false;

            if (onhookDialing != rhs.onhookDialing)
                return false;

            return true;
        }

        /// <summary>
        /// None of the request's own fields feed the hash; only the base value is used.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // mediaType, remoteAddress, subject and requestURL are written whatever their value,
            // unlike the three strings below that are skipped when null.
            xmlWriter.WriteElementString("mediaType", mediaType);
            xmlWriter.WriteElementString("remoteAddress", remoteAddress);
            if (remoteUserExtension != null) xmlWriter.WriteElementString("remoteUserExtension", remoteUserExtension);
            if (conferenceIdSpecified)
            {
                xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
            }
            xmlWriter.WriteElementString("subject", subject);
            xmlWriter.WriteElementString("requestURL", requestURL);
            if (lineAppearanceIdSpecified)
            {
                xmlWriter.WriteElementString("lineAppearanceId", Convert.ToString(lineAppearanceId));
            }
            if (lineAppearanceOwner != null)
            {
                xmlWriter.WriteElementString("lineAppearanceOwner", lineAppearanceOwner);
            }
            if (mediaState != null) xmlWriter.WriteElementString("mediaState", mediaState);
            // Of the five booleans, only applyDialingRules depends on a flag; the other four are
            // always written.
            if (applyDialingRulesSpecified)
            {
                WriteBoolElement(xmlWriter, "applyDialingRules", applyDialingRules);
            }
            WriteBoolElement(xmlWriter, "reuseDialingSession", reuseDialingSession);
            WriteBoolElement(xmlWriter, "emergency", emergency);
            WriteBoolElement(xmlWriter, "editDialing", editDialing);
            WriteBoolElement(xmlWriter, "onhookDialing", onhookDialing);
        }

        public override void DeserializeProperties(string sXML)
        {
            // One rval is shared by all three ref calls. Each result is copied into its Specified
            // flag right after its call, before the next call can change rval.
            bool rval = false;

            mediaType = GetElement(sXML, "mediaType");

            remoteAddress = GetElement(sXML, "remoteAddress");

            remoteUserExtension = GetElement(sXML, "remoteUserExtension");

            // The ref overload's flag becomes conferenceIdSpecified, so a request that is read
            // back writes conferenceId again only when that flag is set.
            conferenceId = GetElementAsInt(sXML, "conferenceId", ref rval);
            conferenceIdSpecified = rval;

            subject = GetElement(sXML, "subject");

            requestURL = GetElement(sXML, "requestURL");

            lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId", ref rval);
            lineAppearanceIdSpecified = rval;

            lineAppearanceOwner = GetElement(sXML, "lineAppearanceOwner");

            mediaState = GetElement(sXML, "mediaState");

            applyDialingRules = GetElementAsBool(sXML, "applyDialingRules", ref rval);
            applyDialingRulesSpecified = rval;

            // These four booleans use the overload without a flag, so no Specified state is kept
            // for them.
            reuseDialingSession = GetElementAsBool(sXML, "reuseDialingSession");

            emergency = GetElementAsBool(sXML, "emergency");

            editDialing = GetElementAsBool(sXML, "editDialing");

            onhookDialing = GetElementAsBool(sXML, "onhookDialing");
        }
    }
}
