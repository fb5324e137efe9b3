// The VELNOLIA.XML MessagePart, after the SparkManager class of the same name (007 MessagePart.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class MessagePart : XMLObject
	{
		public MessagePart()
		{

		}

		/// <summary>
		/// size, level and offset are kept as strings, so they are written and read back exactly as
		/// given, with no numeric parsing or checking in this class.
		/// </summary>
		public string filename;
		public string type;
		public string size;
		public string level;
		public string offset;
		public bool downloaded;


		/// <summary>
		/// Writes each field as a child element in a fixed order, and the downloaded flag goes
		/// through WriteBoolElement rather than WriteElementString.
		/// </summary>
		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("filename", filename);
			xmlWriter.WriteElementString("type", type);
			xmlWriter.WriteElementString("size", size);
			xmlWriter.WriteElementString("level", level);
			xmlWriter.WriteElementString("offset", offset);
			WriteBoolElement(xmlWriter, "downloaded", downloaded);
		}

		/// <summary>
		/// Reads the same element names that SerializeProperties writes, so renaming an element on
		/// one side needs the same change on the other.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			filename = GetElement(sXML, "filename");
			type = GetElement(sXML, "type");
			size = GetElement(sXML, "size");
			level = GetElement(sXML, "level");
			offset = GetElement(sXML, "offset");
			downloaded = GetElementAsBool(sXML, "downloaded");
		}
	}
}
