/*
 * Request message identifying one contact by integer id; the id travels as an "id" element
 * converted with Convert.ToString and is read back with the base integer reader.
 */
#pragma warning disable  1591

using System;
using System.Xml;

namespace SparkManager
{
    public class DeleteContactRequest : BaseRequest
    {
        public int id;

        static public bool operator == (DeleteContactRequest lhs, DeleteContactRequest rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
                return true;
            else if ((object)lhs == null)
                return false;
            else if ((object)rhs == null)
                return false;
            return lhs.Equals(obj: rhs);
        }

        static public bool operator != (DeleteContactRequest lhs, DeleteContactRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals (Object obj)
        {
            // Returning false here also covers a null argument, since the as-cast of null is null.
            if (obj as DeleteContactRequest == null)
                return false;

            if (!base.Equals (obj))
                return false;

            var objectToCompare = (DeleteContactRequest)obj;

            // Compare values;
            if (this.id != objectToCompare.id)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties (XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString (localName: "id", value: Convert.ToString (id));
        }

        public override void DeserializeProperties (string sXML)
        {
            // id is overwritten on every call, with no check that keeps an earlier value.
            id = (int)GetElementAsInt (sXML, "id");
        }
    }
}
