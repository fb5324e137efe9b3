// The VELNOLIA.XML SetMediaCapabilitiesResponse, after the SparkManager class of the same name (007 SetMediaCapabilitiesResponse.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Summary description for SetMediaCapabilitiesResponse.
    /// </summary>
    public class SetMediaCapabilitiesResponse : BaseResponse
    {
        /// <summary>
        /// This is written as one mediaType element per entry, each holding the name from
        /// MediaType.GetNameFromType. A null array writes no element at all, leaving the message
        /// body empty.
        /// </summary>
        public MediaType.TYPE[] mediaType;


        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            if (this.mediaType != null)
            {
                foreach (MediaType.TYPE type in this.mediaType)
                {
                    xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(type));
                }
            }
        }

        public override void DeserializeProperties(String sXML)
        {
            int iLastIndex = 0;

            String tempXMLObject = "";
            System.Collections.ArrayList tempTypeArray = new System.Collections.ArrayList();

            iLastIndex = 0;
            tempTypeArray.Clear();
            // The ref index is passed to each repeated lookup for mediaType elements. Each name
            // maps back through MediaType.GetTypeFromName, and the loop stops at the first empty
            // result.
            tempXMLObject = GetElement(sXML, "mediaType", ref iLastIndex);
            while (tempXMLObject != "")
            {
                MediaType.TYPE tempXMLObjectAdd = MediaType.TYPE.UNDEFINED;
                tempXMLObjectAdd = MediaType.GetTypeFromName(tempXMLObject);
                tempTypeArray.Add(tempXMLObjectAdd);
                tempXMLObject = GetElement(sXML, "mediaType", ref iLastIndex);
            }

            // Only a non-empty result replaces the field. A response with no mediaType elements
            // keeps its earlier array, which is null on a new object.
            if (tempTypeArray.Count > 0)
            {
                this.mediaType = new MediaType.TYPE[tempTypeArray.Count];
                for (int i = 0; i < tempTypeArray.Count; i++)
                {
                    this.mediaType[i] = (MediaType.TYPE)tempTypeArray[i];
                }
            }
        }
    }
}
