// The VELNOLIA.XML UserAddress, after the SparkManager class of the same name (007 ServiceBusMsg.cs).
using System;
using System.Xml;
using System.Collections;

namespace VELNOLIA.XML
{
	/// <summary>
	/// Carries one address record as seven string fields. Each field is written to, and read from,
	/// an element of the same name.
	/// </summary>
	public class UserAddress : XMLObject
	{
		public string	id;
		public string	rowVersion;
		public string	addressString;
		public string	qualifier;
		public string	type;
		public string 	label;					
		public string 	description;


		/// <summary>
		/// Writes the elements in a fixed order, one per field. DeserializeProperties looks each
		/// element up by name, so the order matters only to readers of the raw XML.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			xmlWriter.WriteElementString("id", id);
			xmlWriter.WriteElementString("rowVersion", rowVersion);
			xmlWriter.WriteElementString("addressString", addressString);
			xmlWriter.WriteElementString("qualifier", qualifier);
			xmlWriter.WriteElementString("type", type);
			xmlWriter.WriteElementString("label", label);			
			xmlWriter.WriteElementString("description", description);
		}

		/// <summary>
		/// Each field is set from GetElement by name, with no parsing. A field whose element is
		/// absent gets whatever GetElement returns for a missing name.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			id = GetElement(sXML, "id");
			rowVersion = GetElement(sXML, "rowVersion");
			addressString = GetElement(sXML, "addressString");
			qualifier = GetElement(sXML, "qualifier");
			type = GetElement(sXML, "type");
			label = GetElement(sXML, "label");			
			description = GetElement(sXML, "description");
		}
	}
}
