/*
 * Carries a list of component names in a request and converts it to and from repeated
 * componentNames XML elements. Serialization writes one element per array entry in order.
 * Deserialization walks the XML with a shared position counter, collects each match, then copies
 * the matches into a fresh array. Equals adds an element-by-element comparison of the array to
 * base.Equals.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class GetLoggerSettingsRequest : BaseRequest
    {
        public string[] componentNames;

        #region Operators

        public static bool operator ==(GetLoggerSettingsRequest lhs, GetLoggerSettingsRequest rhs)
        {
            // If both are null, return true.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetLoggerSettingsRequest lhs, GetLoggerSettingsRequest rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false
            if (obj as GetLoggerSettingsRequest == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetLoggerSettingsRequest derivedObj = (GetLoggerSettingsRequest)obj;

            // A null array and a non-null one never match, while two null arrays do. Otherwise
            // both lengths and the strings at each index must match, so ["a","b"] differs from
            // ["b","a"].
            if (componentNames == null && derivedObj.componentNames != null)
                return false;

            if (componentNames != null && derivedObj.componentNames == null)
                return false;

            if (componentNames != null && derivedObj.componentNames != null)
            {
                if (componentNames.Length != derivedObj.componentNames.Length)
                    return false;

                for (int i = 0; i < componentNames.Length; i++)
                {
                    if (componentNames[i] != derivedObj.componentNames[i])
                        return false;
                }
            }

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties( XmlTextWriter xmlWriter)
        {
            
			if (componentNames != null)
            {
				// Null entries are not skipped here; each one still writes a componentNames
				// element.
				foreach (String varVariable in componentNames)
                {
                    xmlWriter.WriteElementString("componentNames", varVariable);
                }
            }
        }

        public override void DeserializeProperties( string sXML)
        {
            String sElementXML;
int nPosn;
var elements = new System.Collections.ArrayList();
			// nPosn starts at 0 and is passed by ref on every call, so the loop relies on
			// GetElement moving it on to reach the next match; an empty return ends the loop.
			nPosn = 0;
			elements.Clear();
			sElementXML = GetElement(sXML, "componentNames", ref nPosn);
            while (sElementXML != "") 
            {
				String varVariable = sElementXML;
				elements.Add(varVariable);
				sElementXML = GetElement(sXML, "componentNames", ref nPosn);
            }
            // With no matches, the existing componentNames is left as it was rather than cleared
            // or set to an empty array.
            if (elements.Count > 0)
            {
				componentNames = new String[elements.Count];
				for (int i=0; i<elements.Count; i++)
				{
					componentNames[i] = (String)elements[i];
				}
            }
        }
    }
}
