/*
 * Returns media types and a forceAll flag, converting them to and from XML. Each type is written
 * as a mediaType element holding the text from MediaType.GetNameFromType and read back through
 * MediaType.GetTypeFromName, so the XML carries names rather than enum numbers. Equality compares
 * types position by position, then the flag.
 */
using System;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Summary description for RegisterMediaCapabilitiesResponse.
    /// </summary>
    public class RegisterMediaCapabilitiesResponse : BaseResponse
    {
        /// <summary>
        /// Holds enum values, so there are no null slots to skip and every entry is written.
        /// </summary>
        public MediaType.TYPE[] mediaType;

        public bool forceAll;

        public static bool operator ==(RegisterMediaCapabilitiesResponse lhs, RegisterMediaCapabilitiesResponse rhs)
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

        public static bool operator !=(RegisterMediaCapabilitiesResponse lhs, RegisterMediaCapabilitiesResponse rhs)
        {
            //check for null on left side
            return (!(lhs == rhs));
        }

        public override bool Equals(Object obj)
        {
            if ((obj as RegisterMediaCapabilitiesResponse) == null)
            {
                return false;
            }

            //call base class to test for null
            //required to return true in case of null on left and right sides
            if (!base.Equals(obj))
            {
                return false;
            }

            RegisterMediaCapabilitiesResponse lhs = (RegisterMediaCapabilitiesResponse)obj;

            // Null and non-null arrays differ. Otherwise the lengths must match and each value
            // must be equal at the same index, so order counts.
            if ((mediaType == null && lhs.mediaType != null) || (mediaType != null && lhs.mediaType == null))
            {
                return false;
            }

            if (mediaType != null && lhs.mediaType != null)
            {
                if (mediaType.Length != lhs.mediaType.Length)
                {
                    return false;
                }

                for (int i = 0; i < mediaType.Length; i++)
                {
                    if (mediaType[i] != lhs.mediaType[i])
                    {
                        return false;
                    }
                }
            }

            if (forceAll != lhs.forceAll)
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
            if (this.mediaType != null)
            {
                // One mediaType element is written per entry with no wrapper, so the reader scans
                // the whole response for that name.
                foreach (MediaType.TYPE type in this.mediaType)
                {
                    xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(type));
                }
            }

            WriteBoolElement(xmlWriter, "forceAll", this.forceAll);
        }

        public override void DeserializeProperties(String sXML)
        {
            int iLastIndex = 0;

            String tempXMLObject = "";
            System.Collections.ArrayList tempTypeArray = new System.Collections.ArrayList();

            iLastIndex = 0;
            tempTypeArray.Clear();
            // The index starts at 0 and is shared across calls, so the loop walks successive
            // mediaType elements until GetElement returns an empty string.
            tempXMLObject = GetElement(sXML, "mediaType", ref iLastIndex);
            while (tempXMLObject != "")
            {
                MediaType.TYPE tempXMLObjectAdd = SparkManager.MediaType.TYPE.UNDEFINED;
                tempXMLObjectAdd = MediaType.GetTypeFromName(tempXMLObject);
                tempTypeArray.Add(tempXMLObjectAdd);
                tempXMLObject = GetElement(sXML, "mediaType", ref iLastIndex);
            }

            // Only a non-empty scan replaces mediaType; otherwise it keeps its previous value,
            // null on a new object.
            if (tempTypeArray.Count > 0)
            {
                this.mediaType = new MediaType.TYPE[tempTypeArray.Count];
                for (int i = 0; i < tempTypeArray.Count; i++)
                {
                    // The cast unboxes the enum value stored in the ArrayList.
                    this.mediaType[i] = (MediaType.TYPE)tempTypeArray[i];
                }
            }

            this.forceAll = GetElementAsBool(sXML, "forceAll");
        }
    }
}
