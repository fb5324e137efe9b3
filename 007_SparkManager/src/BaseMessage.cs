/*
 * Base of the message types: Serialize wraps whatever SerializeProperties writes in one root
 * element, and Deserialize passes the raw XML string to DeserializeProperties, which does nothing
 * unless a subclass overrides it.
 */
using System.Xml;

namespace SparkManager
{
	public class BaseMessage : SparkManager.XMLObject
	{
		public string m_sSchemaName = "http://www.galdevia.com/schemas/UISchema.xsd";

		public BaseMessage()
		{
		}

		public override bool Equals( object obj )
		{
			if (!(obj is BaseMessage))
				return false;

			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public virtual void Deserialize( string sXML )
		{
			DeserializeProperties( sXML );
		}

		public virtual void Serialize(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteStartDocument();
			// The root element takes the runtime type's name, so each subclass is written under
			// its own class name in the m_sSchemaName namespace.
			xmlWriter.WriteStartElement(null, GetType().Name, this.m_sSchemaName);

			SerializeProperties( xmlWriter );

			xmlWriter.WriteEndElement();    // closes the message start element
			xmlWriter.WriteEndDocument();
		}

		public void SetSchemaName( string SchemaName )
		{
			this.m_sSchemaName = SchemaName;
		}
	}
}
