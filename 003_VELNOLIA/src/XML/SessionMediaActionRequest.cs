// The VELNOLIA.XML SessionMediaActionRequest, after the SparkManager class of the same name (007 SessionMediaActionRequest.cs).
using System.Xml;
using System.Collections;
using System;

namespace VELNOLIA.XML
{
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
