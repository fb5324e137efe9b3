// The VELNOLIA.XML RegisterMediaCapabilitiesRequest, after the SparkManager class of the same name (007 RegisterMediaCapabilitiesRequest.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Summary description for RegisterMediaCapabilitiesRequest.
    /// </summary>
    public class RegisterMediaCapabilitiesRequest : BaseRequest
    {
        /// <summary>
        /// Each non-null entry is written as its own mediaFormats element wrapping the format's
        /// properties. Null entries are skipped, so an array of three with a null in the middle
        /// reads back as an array of two.
        /// </summary>
        public MediaFormat[] mediaFormats;

        public bool forceAll;

        public bool multiStreamPayload;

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

            // The three flags are written on every call, after the formats, whether or not
            // mediaFormats is null.
            WriteBoolElement(xmlWriter, "forceAll", this.forceAll);
            WriteBoolElement(xmlWriter, "multiStreamPayload", this.multiStreamPayload);
            WriteBoolElement(xmlWriter, "prompting", this.prompting);
        }

        public override void DeserializeProperties(String sXML)
        {
            int iLastIndex = 0;

            String tempXMLObject = "";
            System.Collections.ArrayList tempXMLObjectArray = new System.Collections.ArrayList();

            iLastIndex = 0;
            tempXMLObjectArray.Clear();
            // iLastIndex is passed by ref into every lookup. The loop relies on GetElement moving
            // it, since the same call repeats until it returns an empty string, and each result
            // becomes a new MediaFormat in document order.
            tempXMLObject = GetElement(sXML, "mediaFormats", ref iLastIndex);
            while (tempXMLObject != "")
            {
                MediaFormat tempXMLObjectAdd = new MediaFormat();
                tempXMLObjectAdd.DeserializeProperties(tempXMLObject);
                tempXMLObjectArray.Add(tempXMLObjectAdd);
                tempXMLObject = GetElement(sXML, "mediaFormats", ref iLastIndex);
            }

            // The ArrayList is copied into a typed array only when at least one format was read.
            // With none, mediaFormats keeps its earlier value.
            if (tempXMLObjectArray.Count > 0)
            {
                this.mediaFormats = new MediaFormat[tempXMLObjectArray.Count];
                for (int i = 0; i < tempXMLObjectArray.Count; i++)
                {
                    this.mediaFormats[i] = (MediaFormat)tempXMLObjectArray[i];
                }
            }

            // The flags are read from the whole sXML text, independently of the format loop and
            // its position.
            this.forceAll = GetElementAsBool(sXML, "forceAll");
            this.multiStreamPayload = GetElementAsBool(sXML, "multiStreamPayload");
            this.prompting = GetElementAsBool(sXML, "prompting");
        }
    }
}
