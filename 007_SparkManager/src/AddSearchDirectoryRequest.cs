/*
 * Wraps one SearchDirectory as the payload of a request and supports equality, XML writing and XML
 * reading. SerializeProperties nests the directory's fields inside a searchDir element.
 * DeserializeProperties finds that element again and hands its text to a new SearchDirectory, so
 * the two methods must use the same element name.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class AddSearchDirectoryRequest : BaseRequest
    {
        public SearchDirectory searchDir;

        public static bool operator ==(AddSearchDirectoryRequest lhs, AddSearchDirectoryRequest rhs)
        {
            // If both are null, return true.
            if (((object)lhs == null) && ((object)rhs == null))
                return true;

            // If one if null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(AddSearchDirectoryRequest lhs, AddSearchDirectoryRequest rhs)
        {

            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj as AddSearchDirectoryRequest == null) return false;

            if (!base.Equals(obj)) return false;

            AddSearchDirectoryRequest msg = (AddSearchDirectoryRequest)obj;

            if (searchDir != msg.searchDir) return false;

            return true;
        }

        public override int GetHashCode()
        {
            // searchDir is left out of the hash, so requests that differ only in directory share a
            // hash code.
            return base.GetHashCode();
        }

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            if (searchDir != null)
            {
                xmlWriter.WriteStartElement(null, "searchDir", null);
                searchDir.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        // Deserialize Properties
        public override void DeserializeProperties(String sXML)
        {
            String subXML = GetElement(sXML, "searchDir");
            // An empty lookup leaves any existing searchDir untouched rather than clearing it.
            if (subXML != "")
            {
                searchDir = new SearchDirectory();
                searchDir.DeserializeProperties(subXML);
            }
        }
    }
}
