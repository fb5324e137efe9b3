/*
 * Carries a SearchDirectorySettings object as the payload of a response. When present, it is
 * written inside a searchDirList element whose contents SearchDirectorySettings produces itself.
 * On read, the text of that element is handed to a newly created SearchDirectorySettings. Equality
 * requires the same type, equal base fields and equal searchDirList under that type's != operator,
 * while the hash code comes from the base class alone.
 */
using System;

namespace SparkManager
{
    // Used by client to represent SearchDirectorySettings element from 
    // GetSearchDirectoryList Response
    public class GetSearchDirectoryListResponse : BaseResponse
    {
        public SearchDirectorySettings searchDirList;

        public static bool operator ==(GetSearchDirectoryListResponse lhs, GetSearchDirectoryListResponse rhs)
        {
            // If both are null, return true.
            if (((object)lhs == null) && ((object)rhs == null))
                return true;

            // If one if null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetSearchDirectoryListResponse lhs, GetSearchDirectoryListResponse rhs)
        {

            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj as GetSearchDirectoryListResponse == null) return false;

            if (!base.Equals(obj)) return false;

            GetSearchDirectoryListResponse msg = (GetSearchDirectoryListResponse)obj;

            // Resolved by SearchDirectorySettings' own != overload if it has one, else by
            // reference.
            if (searchDirList != msg.searchDirList) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            if (searchDirList != null)
            {
                // Nothing at all is written when the list is null, so a reader sees no
                // searchDirList element.
                xmlWriter.WriteStartElement(null, "searchDirList", null);
                searchDirList.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        // Deserialize Properties
        public override void DeserializeProperties(String sXML)
        {
            String subXML = GetElement(sXML, "searchDirList");
            // Only non-empty element text creates a new SearchDirectorySettings; otherwise the
            // field keeps its prior value.
            if (subXML != "")
            {
                searchDirList = new SearchDirectorySettings();
                searchDirList.DeserializeProperties(subXML);
            }
        }
    }
}
