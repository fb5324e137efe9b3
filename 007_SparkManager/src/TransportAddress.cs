/*
 * Pairs an address string with an integer port, written as address then port elements and read
 * back with one lookup each. Equality compares both after the base class agrees.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class TransportAddress : XMLObject
	{
		public TransportAddress()
		{

		}

		public string address;
		public int port;
		
	
		public static bool operator ==(TransportAddress lhs, TransportAddress rhs)
		{
			if ( ((object)lhs == null) && ((object)rhs == null) )
				return true;

			if ( ((object)lhs == null) || ((object)rhs == null) )
				return false;

			return lhs.Equals(rhs);
		}
        
		public static bool operator !=(TransportAddress lhs, TransportAddress rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals (object obj)
		{
			TransportAddress target = obj as TransportAddress;
			if ((object)target == null)
				return false;
			if (!base.Equals(obj))
				return false;
			if (this.address != target.address)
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
			xmlWriter.WriteElementString("address", address);
			// The port is turned into text with Convert.ToString and parsed back by
			// GetElementAsInt. Nothing here checks its range, so any int, including a negative
			// one, is carried as it is.
			xmlWriter.WriteElementString("port", System.Convert.ToString(port));
		}

		public override void DeserializeProperties(string sXML)
		{
			address = GetElement(sXML, "address");
			port = GetElementAsInt(sXML, "port");
		}
	}
}
