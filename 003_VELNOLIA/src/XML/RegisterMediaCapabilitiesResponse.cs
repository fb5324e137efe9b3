// The VELNOLIA.XML RegisterMediaCapabilitiesResponse, after the SparkManager class of the same name (007 RegisterMediaCapabilitiesResponse.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Summary description for RegisterMediaCapabilitiesResponse.
    /// </summary>
    public class RegisterMediaCapabilitiesResponse : BaseResponse
    {
        /// <summary>
        /// This is written as one mediaType element per entry, each holding the name that
        /// MediaType.GetNameFromType gives. No entry is skipped, because an enum value cannot be
        /// null.
        /// </summary>
        public MediaType.TYPE[] mediaType;

        public bool forceAll;


        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            if (this.mediaType != null)
            {
                foreach (MediaType.TYPE type in this.mediaType)
                {
                    xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(type));
                }
            }

            // forceAll is written even when mediaType is null, so a response with no types still
            // carries the flag.
            WriteBoolElement(xmlWriter, "forceAll", this.forceAll);
        }

        public override void DeserializeProperties(String sXML)
        {
            int iLastIndex = 0;

            String tempXMLObject = "";
            System.Collections.ArrayList tempTypeArray = new System.Collections.ArrayList();

            iLastIndex = 0;
            tempTypeArray.Clear();
            // iLastIndex goes by ref into each lookup, and the loop repeats the same call until it
            // returns an empty string. Each name is mapped back through MediaType.GetTypeFromName
            // in document order.
            tempXMLObject = GetElement(sXML, "mediaType", ref iLastIndex);
            while (tempXMLObject != "")
            {
                MediaType.TYPE tempXMLObjectAdd = MediaType.TYPE.UNDEFINED;
                tempXMLObjectAdd = MediaType.GetTypeFromName(tempXMLObject);
                tempTypeArray.Add(tempXMLObjectAdd);
                tempXMLObject = GetElement(sXML, "mediaType", ref iLastIndex);
            }

            // Example: two mediaType elements produce a two-entry array. With none, the field is
            // left as it was.
            if (tempTypeArray.Count > 0)
            {
                this.mediaType = new MediaType.TYPE[tempTypeArray.Count];
                for (int i = 0; i < tempTypeArray.Count; i++)
                {
                    this.mediaType[i] = (MediaType.TYPE)tempTypeArray[i];
                }
            }

            this.forceAll = GetElementAsBool(sXML, "forceAll");
        }
    }
}
