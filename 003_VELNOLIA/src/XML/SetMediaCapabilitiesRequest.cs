// The VELNOLIA.XML SetMediaCapabilitiesRequest, after the SparkManager class of the same name (007 SetMediaCapabilitiesRequest.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Summary description for SetMediaCapabilitiesRequest.
    /// </summary>
    public class SetMediaCapabilitiesRequest : BaseRequest
    {
        /// <summary>
        /// Each non-null format is written inside its own mediaFormats wrapper, and a null format
        /// is skipped. A list of four holding one null therefore reads back as three.
        /// </summary>
        public MediaFormat[] mediaFormats;

        public bool prompting;


        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            if (this.mediaFormats != null)
            {
                foreach (MediaFormat mediaFormats in this.mediaFormats)
                {
                    if (mediaFormats != null)
                    {
                        xmlWriter.WriteStartElement(null, "mediaFormats", null);
                        mediaFormats.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }

            // prompting is written on every call, after all formats, even when mediaFormats is
            // null.
            WriteBoolElement(xmlWriter, "prompting", this.prompting);
        }

        public override void DeserializeProperties(String sXML)
        {
            int iLastIndex = 0;

            String tempXMLObject = "";
            System.Collections.ArrayList tempXMLObjectArray = new System.Collections.ArrayList();

            iLastIndex = 0;
            tempXMLObjectArray.Clear();
            // iLastIndex is shared by ref across the lookups. Each pass deserializes one
            // mediaFormats body into a new MediaFormat until the lookup yields an empty string.
            tempXMLObject = GetElement(sXML, "mediaFormats", ref iLastIndex);
            while (tempXMLObject != "")
            {
                MediaFormat tempXMLObjectAdd = new MediaFormat();
                tempXMLObjectAdd.DeserializeProperties(tempXMLObject);
                tempXMLObjectArray.Add(tempXMLObjectAdd);
                tempXMLObject = GetElement(sXML, "mediaFormats", ref iLastIndex);
            }

            // Example: three mediaFormats elements give a three-entry array in document order.
            // Zero elements leave the field unassigned, keeping its earlier value.
            if (tempXMLObjectArray.Count > 0)
            {
                this.mediaFormats = new MediaFormat[tempXMLObjectArray.Count];
                for (int i = 0; i < tempXMLObjectArray.Count; i++)
                {
                    this.mediaFormats[i] = (MediaFormat)tempXMLObjectArray[i];
                }
            }

            // prompting is read from the full sXML text, independently of the loop.
            this.prompting = GetElementAsBool(sXML, "prompting");
        }
    }
}
