/*
 * Carries a set of MediaFormat entries plus three flags, forceAll, multiStreamPayload and
 * prompting, and converts them to and from XML. Each non-null format is written as its own
 * mediaFormats element, with no wrapper, followed by the three flags, which are always written.
 * Reading scans the whole XML for mediaFormats elements, builds a MediaFormat from each, then
 * reads the flags. Equality requires the formats to match in order and all three flags to be
 * equal.
 */
using System;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Summary description for RegisterMediaCapabilitiesRequest.
    /// </summary>
    public class RegisterMediaCapabilitiesRequest : BaseRequest
    {
        /// <summary>
        /// May be null. Only a non-empty read replaces it, and null entries are dropped on output.
        /// </summary>
        public MediaFormat[] mediaFormats;

        public bool forceAll;

        public bool multiStreamPayload;

        public bool prompting;

        /// <summary>
        /// The Object casts avoid re-entering this operator; Equals is called only when both sides
        /// are non-null.
        /// </summary>
        public static bool operator ==(RegisterMediaCapabilitiesRequest lhs, RegisterMediaCapabilitiesRequest rhs)
        {
            //check for null on left side
            if (((Object)lhs == null) && ((Object)rhs == null))
            {
                return true;
            }
            else if (((Object)lhs == null) || ((Object)rhs == null))
            {
                return false;
            }

            return (lhs.Equals(rhs));
        }

        public static bool operator !=(RegisterMediaCapabilitiesRequest lhs, RegisterMediaCapabilitiesRequest rhs)
        {
            //check for null on left side
            return (!(lhs == rhs));
        }

        public override bool Equals(Object obj)
        {
            if ((obj as RegisterMediaCapabilitiesRequest) == null)
            {
                return false;
            }

            //call base class to test for null
            //required to return true in case of null on left and right sides
            if (!base.Equals(obj))
            {
                return false;
            }

            RegisterMediaCapabilitiesRequest lhs = (RegisterMediaCapabilitiesRequest)obj;

            // Formats are compared pairwise in array order with !=, so a null array, an empty
            // array and a reordered array each compare unequal to the original.
            if ((mediaFormats == null && lhs.mediaFormats != null) || (mediaFormats != null && lhs.mediaFormats == null))
            {
                return false;
            }

            if (mediaFormats != null && lhs.mediaFormats != null)
            {
                if (mediaFormats.Length != lhs.mediaFormats.Length)
                {
                    return false;
                }

                for (int i = 0; i < mediaFormats.Length; i++)
                {
                    if (mediaFormats[i] != lhs.mediaFormats[i])
                    {
                        return false;
                    }
                }
            }

            if (forceAll != lhs.forceAll)
            {
                return false;
            }

            if (multiStreamPayload != lhs.multiStreamPayload)
            {
                return false;
            }

            if (prompting != lhs.prompting)
            {
                return false;
            }

            return true;
        }

        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Each element takes the array's own name, mediaFormats, and sits directly in the
            // request. MediaFormat.SerializeProperties writes its children between the start and
            // end tags opened here.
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

            // The flags are written even when false, so the reader always finds all three.
            WriteBoolElement(xmlWriter, "forceAll", this.forceAll);
            WriteBoolElement(xmlWriter, "multiStreamPayload", this.multiStreamPayload);
            WriteBoolElement(xmlWriter, "prompting", this.prompting);
        }

        /// <summary>
        /// The scan runs over the whole request text rather than an extracted wrapper, because
        /// formats are written without one. The shared index starts at 0 and the loop stops at the
        /// first empty result.
        /// </summary>
        public override void DeserializeProperties(String sXML)
        {
            int iLastIndex = 0;

            String tempXMLObject = "";
            System.Collections.ArrayList tempXMLObjectArray = new System.Collections.ArrayList();

            iLastIndex = 0;
            tempXMLObjectArray.Clear();
            tempXMLObject = GetElement(sXML, "mediaFormats", ref iLastIndex);
            while (tempXMLObject != "")
            {
                MediaFormat tempXMLObjectAdd = new MediaFormat();
                tempXMLObjectAdd.DeserializeProperties(tempXMLObject);
                tempXMLObjectArray.Add(tempXMLObjectAdd);
                tempXMLObject = GetElement(sXML, "mediaFormats", ref iLastIndex);
            }

            // With no format elements, mediaFormats keeps whatever it held before this call.
            if (tempXMLObjectArray.Count > 0)
            {
                this.mediaFormats = new MediaFormat[tempXMLObjectArray.Count];
                for (int i = 0; i < tempXMLObjectArray.Count; i++)
                {
                    this.mediaFormats[i] = (MediaFormat)tempXMLObjectArray[i];
                }
            }

            // These use the GetElementAsBool overload that takes no found flag, unlike allDayEvent
            // in CalendarEventData, so no Specified field is kept.
            this.forceAll = GetElementAsBool(sXML, "forceAll");
            this.multiStreamPayload = GetElementAsBool(sXML, "multiStreamPayload");
            this.prompting = GetElementAsBool(sXML, "prompting");
        }
    }
}
