/*
 * Request message holding a single string handle, written as a "handle" element and read back as
 * that element's text; equality adds a comparison of handle to the base comparison.
 */
#pragma warning disable  1591

using System;
using System.Xml;

namespace SparkManager
{
    public class DeleteAllContactsRequest : BaseRequest
    {
        public string handle;

        static public bool operator == (DeleteAllContactsRequest lhs, DeleteAllContactsRequest rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
                return true;
            else if ((object)lhs == null)
                return false;
            else if ((object)rhs == null)
                return false;
            return lhs.Equals(obj: rhs);
        }

        static public bool operator != (DeleteAllContactsRequest lhs, DeleteAllContactsRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals (Object obj)
        {
            if (obj as DeleteAllContactsRequest == null)
                return false;

            if (!base.Equals (obj))
                return false;

            var objectToCompare = (DeleteAllContactsRequest)obj;

            // Compare values;
            if (this.handle != objectToCompare.handle)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties (XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString (localName: "handle", handle);
        }

        public override void DeserializeProperties (string sXML)
        {
            // Whatever GetElement returns is stored directly, with no empty-string check like the
            // one the object-valued fields use.
            handle = (string)GetElement (sXML, "handle");
        }
    }
}
