/*
 * Base for every message object, giving subclasses helpers that read single element values out of
 * raw XML text, a writer for boolean elements and a reflection-based deep copy. Reading uses no
 * XML parser: GetElement finds the opening and closing tags by plain substring search and returns
 * the text between them, and the typed getters convert that text, falling back to a default on any
 * failure. Equality and hashing here depend only on the runtime type, and subclasses override
 * SerializeProperties and DeserializeProperties to add their own fields.
 */
using System;
using System.Reflection;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{
    public class XMLObject
    {
        public XMLObject() { }

        public virtual void DeserializeProperties(string sXML)
        {
        }

        public virtual void SerializeProperties(XmlTextWriter xmlWriter)
        {
        }

        public override bool Equals(object obj)
        {
            // Objects are equal only when their runtime types match exactly; no field is compared,
            // and GetHashCode mirrors this by hashing the type.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }

        /// <summary>
        /// Writes the lowercase text "true" or "false", the form that GetElementAsBool and
        /// GetBoolValue read back.
        /// </summary>
        protected void WriteBoolElement(XmlTextWriter xmlWriter, string sName, bool bVal)
        {
            string sVal;
            if (bVal)
            {
                sVal = "true";
            }
            else
            {
                sVal = "false";
            }
            xmlWriter.WriteElementString(sName, sVal);
        }

        /// <summary>
        /// Case-insensitive: "True" and "TRUE" give true; any other text, including "1", gives
        /// false.
        /// </summary>
        protected bool GetBoolValue(string sVal)
        {
            string sLower = sVal.ToLower();
            if (sLower == "true")
            {
                return true;
            }
            return false;
        }

        protected string GetElement(string sInput, string sName)
        {
            bool bFound = false;
            return GetElement(sInput, sName, ref bFound);
        }

        /// <summary>
        /// Returns the text between the first &lt;sName ...&gt; or &lt;sName&gt; tag and the next
        /// &lt;/sName&gt;, with bFound set only when both tags were found. For
        /// "&lt;requestId&gt;7&lt;/requestId&gt;" the opening tag ends at index 10, so the value
        /// starts at 11 and the closing tag found at 12 yields "7". A miss, a self-closing tag and
        /// an empty element all return an empty string; only bFound tells them apart.
        /// </summary>
        protected string GetElement(string sInput, string sName, ref bool bFound)
        {
            bFound = false;
            int nStart, nEnd;
            // The trailing space or '>' keeps a search for clientId from matching a longer name
            // such as clientIdX.
            string sTag = "<" + sName + " ";
            nStart = sInput.IndexOf(sTag);
            if (nStart == -1)
            {
                sTag = "<" + sName + ">";
                nStart = sInput.IndexOf(sTag);
                if (nStart == -1)
                {
                    return "";
                }
            }
            nEnd = sInput.IndexOf('>', nStart);
            if (nEnd == -1)
            {
                return "";
            }
            // Self closing element has no value
            if (sInput[nEnd - 1] == '/')
            {
                return "";
            }
            nStart = nEnd + 1;
            sTag = "</" + sName + ">";
            nEnd = sInput.IndexOf(sTag, nStart);
            if (nEnd == -1)
            {
                return "";
            }
            bFound = true;
            string sValue = sInput.Substring(nStart, nEnd - nStart);
            if (sValue.StartsWith("<![CDATA"))
            {
                // Strips the 9-character "<![CDATA[" and the 3-character "]]>": "<![CDATA[a&b]]>"
                // (15 characters) becomes Substring(9, 3), which is "a&b", left unescaped.
                sValue = sValue.Substring(9, sValue.Length - 12);
            }
            else
            {
                sValue = UnescapeString(sValue);
            }
            return sValue;
        }

        /// <summary>
        /// Same scan, but it starts at nMsgStartPos. On success nMsgStartPos moves to the closing
        /// tag, so repeated calls walk through successive elements of the same name. On a miss or a
        /// self-closing tag the position is left unchanged.
        /// </summary>
        protected string GetElement(string sInput, string sName, ref int nMsgStartPos)
        {
            int nStart, nEnd;
            string sTag = "<" + sName + " ";
            nStart = sInput.IndexOf(sTag, nMsgStartPos);
            if (nStart == -1)
            {
                sTag = "<" + sName + ">";
                nStart = sInput.IndexOf(sTag, nMsgStartPos);
                if (nStart == -1)
                {
                    return "";
                }
            }
            nEnd = sInput.IndexOf('>', nStart);
            if (nEnd == -1)
            {
                return "";
            }
            // Self closing element has no value
            if (sInput[nEnd - 1] == '/')
            {
                return "";
            }
            nStart = nEnd + 1;
            sTag = "</" + sName + ">";
            nEnd = sInput.IndexOf(sTag, nStart);
            if (nEnd == -1)
            {
                return "";
            }
            nMsgStartPos = nEnd;
            string sValue = sInput.Substring(nStart, nEnd - nStart);
            if (sValue.StartsWith("<![CDATA"))
            {
                sValue = sValue.Substring(9, sValue.Length - 12);
            }
            else
            {
                sValue = UnescapeString(sValue);
            }
            return sValue;
        }

        protected int GetElementAsInt(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsInt(sInput, sName, ref bFound);
        }

        /// <summary>
        /// A missing, empty or unparsable value gives -1, the same value BaseRequest uses for unset
        /// ids; overflow thrown by Convert.ToInt32 is caught the same way.
        /// </summary>
        protected int GetElementAsInt(string sInput, string sName, ref bool bFound)
        {
            try
            {
                string sValue = GetElement(sInput, sName, ref bFound);
                if (bFound && sValue.Length > 0)
                {
                    return Convert.ToInt32(sValue);
                }
                return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        protected uint GetElementAsUInt(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsUInt(sInput, sName, ref bFound);
        }

        /// <summary>
        /// Falls back to 0 when the element is missing or empty, and when the conversion throws, as
        /// "4294967296" does by overflowing UInt32.
        /// </summary>
        protected uint GetElementAsUInt(string sInput, string sName, ref bool bFound)
        {
            try
            {
                string sValue = GetElement(sInput, sName, ref bFound);
                if (bFound && sValue.Length > 0)
                {
                    return Convert.ToUInt32(sValue);
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        protected long GetElementAsLong(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsLong(sInput, sName, ref bFound);
        }

        protected long GetElementAsLong(string sInput, string sName, ref bool bFound)
        {
            try
            {
                string sValue = GetElement(sInput, sName, ref bFound);
                if (bFound && sValue.Length > 0)
                {
                    return Convert.ToInt64(sValue);
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        protected ulong GetElementAsULong(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsULong(sInput, sName, ref bFound);
        }

        protected ulong GetElementAsULong(string sInput, string sName, ref bool bFound)
        {
            try
            {
                string sValue = GetElement(sInput, sName, ref bFound);
                if (bFound && sValue.Length > 0)
                {
                    return Convert.ToUInt64(sValue);
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        protected bool GetElementAsBool(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsBool(sInput, sName, ref bFound);
        }

        /// <summary>
        /// Reads true only for text equal to "true" in any case; a missing element, "1" or "yes"
        /// all give false.
        /// </summary>
        protected bool GetElementAsBool(string sInput, string sName, ref bool bFound)
        {
            try
            {
                string sValue = GetElement(sInput, sName, ref bFound);
                sValue = sValue.ToLower();
                if (sValue == "true")
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected byte GetElementAsByte(string sInput, string sName)
        {
            bool bFound = false;
            return GetElementAsByte(sInput, sName, ref bFound);
        }

        /// <summary>
        /// Values outside 0 to 255 make Convert.ToByte throw, which is caught and becomes 0.
        /// </summary>
        protected byte GetElementAsByte(string sInput, string sName, ref bool bFound)
        {
            try
            {
                string sValue = GetElement(sInput, sName, ref bFound);
                if (bFound && sValue.Length > 0)
                {
                    return Convert.ToByte(sValue);
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Only these four entities are decoded, and numeric references pass through unchanged.
        /// &amp;amp; is replaced last, so "&amp;amp;lt;" becomes the literal text "&amp;lt;" rather
        /// than "&lt;".
        /// </summary>
        protected string UnescapeString(string sInput)
        {
            string sOutput = sInput;
            sOutput = sOutput.Replace("&lt;", "<");
            sOutput = sOutput.Replace("&gt;", ">");
            sOutput = sOutput.Replace("&quot;", "\"");
            sOutput = sOutput.Replace("&amp;", "&");
            return sOutput;
        }

        /// <summary>
        /// MemberwiseClone copies every field shallowly, and the loop then revisits only the public
        /// fields returned by GetFields. A field holding an XMLObject gets its own deep clone. A
        /// one-dimensional array is copied and each XMLObject element in it is deep-cloned.
        /// Anything else, such as strings, lists, private fields or multi-dimensional arrays, stays
        /// shared with the original.
        /// </summary>
        public virtual XMLObject DeepClone()
        {
            XMLObject clone = (XMLObject)MemberwiseClone();
            Type cloneType = clone.GetType();
            FieldInfo[] fields = cloneType.GetFields();
            object fieldValue;
            XMLObject fieldObject, fieldClone;
            foreach (FieldInfo field in fields)
            {
                fieldValue = field.GetValue(this);
                if (fieldValue is XMLObject)
                {
                    fieldObject = (XMLObject)fieldValue;
                    fieldClone = fieldObject.DeepClone();
                    field.SetValue(clone, fieldClone);
                }
                else if (fieldValue is Array && ((Array)fieldValue).Rank == 1)
                {
                    // Array.Clone is shallow, so the elements are walked again below; null entries
                    // and entries that are not XMLObject are kept as they are.
                    Array arrayClone = (Array)((Array)fieldValue).Clone();
                    for (int i = 0; i < arrayClone.Length; i++)
                    {
                        fieldObject = arrayClone.GetValue(i) as XMLObject;
                        if (fieldObject != null)
                        {
                            arrayClone.SetValue(fieldObject.DeepClone(), i);
                        }
                    }
                    field.SetValue(clone, arrayClone);
                }
            }
            return clone;
        }
    }
}
