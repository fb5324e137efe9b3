// The VELNOLIA.XML Property, after the SparkManager class of the same name (007 Property.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Holds a name/value string pair. SerializeProperties writes it as name and value child
    /// elements, and DeserializeProperties reads back the same two element names, overwriting both
    /// fields on every call.
    /// </summary>
    public class Property : XMLObject
    {
        public string name;
        public string value;


        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("name", name);
            xmlWriter.WriteElementString("value", value);
        }

        public override void DeserializeProperties(string sXML)
        {
            name = GetElement(sXML, "name");
            value = GetElement(sXML, "value");
        }
    }
}
