// The VELNOLIA.XML TransportTypeInfo, after the SparkManager class of the same name (007 TransportTypeInfo.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	/// <summary>
	/// Pairs a transport type with a port. The type is written as name text through
	/// TransportType.GetNameFromType and read back through GetTypeFromName; the port is written as
	/// decimal text.
	/// </summary>
	public class TransportTypeInfo: XMLObject
	{
		public TransportTypeInfo()
		{

		}

		public TransportType.TYPE type;
		public int port;


		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("type", TransportType.GetNameFromType(type));
			xmlWriter.WriteElementString("port", System.Convert.ToString(port));
		}

		/// <summary>
		/// Reads the same two element names SerializeProperties writes, so renaming one element
		/// means changing both methods.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			type = TransportType.GetTypeFromName(GetElement(sXML, "type"));
			port = GetElementAsInt(sXML, "port");
		}
	}
}
