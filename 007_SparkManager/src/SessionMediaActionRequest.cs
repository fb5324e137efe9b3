/*
 * Carries a request to apply a media action to one connection, optionally within a conference,
 * naming an ordered list of media types. Equals checks the base request first, then each field,
 * and compares the media list one element at a time in order. SerializeProperties writes the
 * fields as child elements. DeserializeProperties rebuilds them from an XML string through helpers
 * inherited from BaseRequest, and a round trip keeps both the list order and the conferenceId
 * presence flag.
 */
namespace SparkManager
{
    using System.Xml;
    using System.Collections;
    public class SessionMediaActionRequest : BaseRequest
    {
        public int connectionId;
        public int conferenceId;
        /// <summary>
        /// Decides whether conferenceId is written. On read, it is set from the flag that
        /// GetElementAsInt fills through its ref argument.
        /// </summary>
        public bool conferenceIdSpecified;
        public MediaAction.TYPE action;
        /// <summary>
        /// Order matters, because Equals compares the two lists position by position. A null list
        /// never equals an array, not even an empty one.
        /// </summary>
        public MediaType.TYPE[] mediaType;
        
        #region Equals
        /// <summary>
        /// Casting to object keeps the null checks from calling this operator again. When both
        /// sides are non-null, Equals decides.
        /// </summary>
        public static bool operator == (SessionMediaActionRequest lhs, SessionMediaActionRequest rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (SessionMediaActionRequest lhs, SessionMediaActionRequest rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            MediaType.TYPE a;
            MediaType.TYPE b;

            // The as-cast result goes through the overloaded ==, whose null checks return before
            // calling Equals. A null obj or one of another type therefore returns false without
            // recursion.
            if ((obj as SessionMediaActionRequest) == null) return false;
            if (!base.Equals(obj)) return false;

            SessionMediaActionRequest rhs = (SessionMediaActionRequest)obj;

            if (this.connectionId != rhs.connectionId) return false;
            if (this.conferenceId != rhs.conferenceId) return false;
            if (this.conferenceIdSpecified != rhs.conferenceIdSpecified) return false;
            if (this.action != rhs.action) return false;

            // NOTE: the order of the media type list is important
            if (this.mediaType == null && rhs.mediaType != null) return false;
            if (this.mediaType != null && rhs.mediaType == null) return false;
            if (this.mediaType != null && rhs.mediaType != null) 
            {
                if (this.mediaType.Length != rhs.mediaType.Length) return false;

                for (int i=0; i < this.mediaType.Length; i++)
                {
                    a = this.mediaType[i];
                    b = rhs.mediaType[i];
                    if (a != b) return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Only the base hash is used, so none of the fields of this class affect it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Serialization / Deserialization
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", System.Convert.ToString(this.connectionId));
            // Example: if conferenceIdSpecified is false and conferenceId holds 7, no conferenceId
            // element is written, yet Equals still compares the 7.
            if (this.conferenceIdSpecified) 
            {
                xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(this.conferenceId));
            }
            xmlWriter.WriteElementString("action", MediaAction.GetNameFromType(this.action));
            if (this.mediaType != null)
            {
                foreach (MediaType.TYPE type in this.mediaType)            
                {
                    xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(type));
                }
            }
        }
        public override void DeserializeProperties(string sXML)
        {
            int index;
            string sTemp="";
            ArrayList alTemp = new ArrayList();
            bool bTemp=false;

            this.connectionId = GetElementAsInt(sXML, "connectionId");
            this.conferenceId = GetElementAsInt(sXML, "conferenceId", ref bTemp);
            this.conferenceIdSpecified = bTemp;
            this.action = MediaAction.GetTypeFromName(GetElement(sXML, "action"));

            // index starts at 0 and is passed by ref to every mediaType lookup, so GetElement can
            // move it between calls. The loop ends when the lookup returns an empty string.
            index = 0;
            alTemp.Clear();
            sTemp = GetElement(sXML, "mediaType", ref index);
            while (sTemp != "") 
            {
                MediaType.TYPE aMedia = MediaType.TYPE.UNDEFINED;
                aMedia = MediaType.GetTypeFromName(sTemp);
                alTemp.Add(aMedia);
                sTemp = GetElement(sXML, "mediaType", ref index);
            }

            // If no mediaType element is read, the field is not assigned and keeps its previous
            // value. Example: two mediaType elements rebuild a two-entry array in document order,
            // so Equals holds after a round trip.
            if (alTemp.Count > 0) 
            {
                this.mediaType = new MediaType.TYPE[alTemp.Count];
                for (int i=0; i< alTemp.Count; i++)
                {
                    this.mediaType[i] = (MediaType.TYPE)alTemp[i];
                }
            }
        }
        #endregion
    }
}
