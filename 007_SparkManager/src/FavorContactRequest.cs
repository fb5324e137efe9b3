/*
 * Request message carrying an integer id, a string stringId and two booleans, favor and
 * isPersonal. All four are written as flat child elements in that order and read back field by
 * field. Equality requires all four fields and the base comparison to match.
 */
#pragma warning disable  1591

using System;
using System.Xml;

namespace SparkManager
{
    public class FavorContactRequest : BaseRequest
    {
        public int id;

        public string stringId;

        public bool favor;

        public bool isPersonal;

        static public bool operator == (FavorContactRequest lhs, FavorContactRequest rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
                return true;
            else if ((object)lhs == null)
                return false;
            else if ((object)rhs == null)
                return false;
            return lhs.Equals(obj: rhs);
        }

        static public bool operator != (FavorContactRequest lhs, FavorContactRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals (Object obj)
        {
            if (obj as FavorContactRequest == null)
                return false;

            if (!base.Equals (obj))
                return false;

            var objectToCompare = (FavorContactRequest)obj;

            // Compare values;
            if (this.id != objectToCompare.id)
                return false;

            // String != compares contents, so a null stringId equals only another null.
            if (this.stringId != objectToCompare.stringId)
                return false;

            if (this.favor != objectToCompare.favor)
                return false;

            if (this.isPersonal != objectToCompare.isPersonal)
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
            xmlWriter.WriteElementString (localName: "stringId", stringId);
            // Booleans go through the base class's WriteBoolElement, so their text form is
            // whatever that helper writes, and GetElementAsBool must read that same form back.
            WriteBoolElement (xmlWriter, "favor", favor);
            WriteBoolElement (xmlWriter, "isPersonal", isPersonal);
        }

        public override void DeserializeProperties (string sXML)
        {
            // Each field is looked up by its own element name in the whole input text.
            id = (int)GetElementAsInt (sXML, "id");
            stringId = (string)GetElement (sXML, "stringId");
            favor = (bool)GetElementAsBool (sXML, "favor");
            isPersonal = (bool)GetElementAsBool (sXML, "isPersonal");
        }
    }
}
