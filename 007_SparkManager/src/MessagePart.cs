/*
 * Describes one part of a message by file name, type, size, level, offset and a downloaded flag,
 * serialized as flat child elements in that order. size, level and offset are held and written as
 * strings, so no numeric parsing or range check happens here. Equality compares all six fields
 * after the base class agrees.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class MessagePart : XMLObject
	{
		public MessagePart()
		{

		}

		public string filename;
		public string type;
		public string size;
		public string level;
		public string offset;
		public bool downloaded;
		

		public static bool operator ==(MessagePart lhs, MessagePart rhs)
		{
			if ( ((object)lhs == null) && ((object)rhs == null) )
				return true;

			if ( ((object)lhs == null) || ((object)rhs == null) )
				return false;

			return lhs.Equals(rhs);
		}
        
		public static bool operator !=(MessagePart lhs, MessagePart rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals (object obj)
		{
			MessagePart target = obj as MessagePart;
			if ((object)target == null)
				return false;
			if (!base.Equals(obj))
				return false;
			if (this.filename != target.filename)
				return false;
			if (this.type != target.type)
				return false;
			if (this.size != target.size)
				return false;
			if (this.level != target.level)
				return false;
			if (this.offset != target.offset)
				return false;
			if (this.downloaded != target.downloaded)
				return false;
			return true;
		}
		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("filename", filename);
			xmlWriter.WriteElementString("type", type);
			// Example: a size of "1024" is written and read back as that exact text, and "01024"
			// would count as a different value for Equals.
			xmlWriter.WriteElementString("size", size);
			xmlWriter.WriteElementString("level", level);
			xmlWriter.WriteElementString("offset", offset);
			WriteBoolElement(xmlWriter, "downloaded", downloaded);
		}

		public override void DeserializeProperties(string sXML)
		{
			filename = GetElement(sXML, "filename");
			type = GetElement(sXML, "type");
			size = GetElement(sXML, "size");
			level = GetElement(sXML, "level");
			offset = GetElement(sXML, "offset");
			// Only downloaded goes through the base bool helper; all other fields are read as
			// text.
			downloaded = GetElementAsBool(sXML, "downloaded");
		}
	}
}
