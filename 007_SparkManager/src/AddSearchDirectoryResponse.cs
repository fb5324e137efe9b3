/*
 * Carries an integer id on top of the base response. The id is compared after the base fields in
 * Equals and is written to and read from a single id element as text.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class AddSearchDirectoryResponse : BaseResponse
    {
        public int id;

        public static bool operator ==(AddSearchDirectoryResponse lhs, AddSearchDirectoryResponse rhs)
        {
            // If both are null, return true.
            if (((object)lhs == null) && ((object)rhs == null))
                return true;

            // If one if null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(AddSearchDirectoryResponse lhs, AddSearchDirectoryResponse rhs)
        {

            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj as AddSearchDirectoryResponse == null) return false;

            if (!base.Equals(obj)) return false;

            AddSearchDirectoryResponse msg = (AddSearchDirectoryResponse)obj;

            if (id != msg.id) return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Only the base hash is used; id does not affect it.
            return base.GetHashCode();
        }

        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // Written unconditionally, so an id of 0 still appears as an id element containing 0.
            xmlWriter.WriteElementString("id", Convert.ToString(id));
        }

        // Deserialize Properties
        public override void DeserializeProperties(String sXML)
        {
            // id is overwritten on every call with whatever GetElementAsInt yields for the id
            // element.
            id = GetElementAsInt(sXML, "id");
        }
    }
}
