/*
 * Pairs a TransportType enum with a port. The enum is written as the name
 * TransportType.GetNameFromType gives and read back through GetTypeFromName. Equality compares
 * both fields after the base class agrees.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class TransportTypeInfo: XMLObject
	{
		public TransportTypeInfo()
		{

		}

		public TransportType.TYPE type;
		public int port;


		public static bool operator ==(TransportTypeInfo lhs, TransportTypeInfo rhs)
		{
			if ( ((object)lhs == null) && ((object)rhs == null) )
				return true;

			if ( ((object)lhs == null) || ((object)rhs == null) )
				return false;

			return lhs.Equals(rhs);
		}
        
		public static bool operator !=(TransportTypeInfo lhs, TransportTypeInfo rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals (object obj)
		{
			TransportTypeInfo target = obj as TransportTypeInfo;
			if ((object)target == null)
				return false;
			if (!base.Equals(obj))
				return false;
			if (this.type != target.type)
				return false;
			if (this.port != target.port)
				return false;
			return true;
		}
		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("type", TransportType.GetNameFromType(type));
			xmlWriter.WriteElementString("port", System.Convert.ToString(port));
		}

		public override void DeserializeProperties(string sXML)
		{
			// Reading depends on GetTypeFromName accepting exactly the text GetNameFromType
			// produced, so the two mappings must stay in step for a round trip to keep the same
			// type.
			type = TransportType.GetTypeFromName(GetElement(sXML, "type"));
			port = GetElementAsInt(sXML, "port");
		}
	}
}
