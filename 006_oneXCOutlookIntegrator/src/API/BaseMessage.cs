/*
 * Base for XML messages: Serialize wraps whatever a subclass writes in SerializeProperties inside
 * one root element named after the runtime type, and Deserialize hands the raw XML to
 * DeserializeProperties.
 */
using System.Xml;

namespace oneXCOutlookIntegrator.API
{
    public class BaseMessage : XMLObject
    {
        /// <summary>
        /// Namespace of the root element; it is an instance field, so SetSchemaName changes it for
        /// this object only.
        /// </summary>
        public string m_sSchemaName = "http://www.galdevia.example/schemas/UISchema.xsd";

        public BaseMessage() { }

        public override bool Equals(object obj)
        {
            if (!(obj is BaseMessage))
            {
                return false;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public virtual void Deserialize(string sXML)
        {
            DeserializeProperties(sXML);
        }

        public virtual void Serialize(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement(null, GetType().Name, m_sSchemaName);
            SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
        }

        public void SetSchemaName(string SchemaName)
        {
            m_sSchemaName = SchemaName;
        }
    }
}
