// The VELNOLIA.XML ASTFeatureAttribute, after the SparkManager class of the same name (007 ASTFeatureAttribute.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class ASTFeatureAttribute: XMLObject
	{
		public ASTFeatureAttribute()
		{

		}

		public string name;
		public string value;


		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			// name is always written, value only when not null.
			xmlWriter.WriteElementString("name", name);
			if (value != null)
				xmlWriter.WriteElementString("value", value);
		}

		public override void DeserializeProperties(string sXML)
		{
			name = GetElement(sXML, "name");
			value = GetElement(sXML, "value");
		}
	}
}
