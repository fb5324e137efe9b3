/*
 * Holds an address string and a port. Two instances compare by value after the base type's check,
 * and the values map to ipAddress and port child elements.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class SocketAddr : XMLObject
	{
		#region Data Fields

		public string ipAddress;
        
		public int port;

		#endregion Data Fields

		#region Operators

		/// <summary>
		/// Reference checks through object casts avoid recursion into this operator; only two
		/// non-null values reach Equals.
		/// </summary>
		public static bool operator == (SocketAddr lhs, SocketAddr rhs)
		{
			// Handle null referencs
            if(((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
			if(((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}

			return lhs.Equals(rhs);
        }

        public static bool operator !=(SocketAddr lhs, SocketAddr rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			SocketAddr o = obj as SocketAddr;

			// The overloaded == with a null right side is true only when o is null.
			if(o == (SocketAddr)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}
			

			// Compare individual items
			if(this.ipAddress != o.ipAddress)
			{
				return false;
			}
			if(this.port != o.port)
			{
				return false;
			}

			return true;
        }

        /// <summary>
        /// Neither ipAddress nor port feeds the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		#endregion Operators

		#region Serialization/Deserialization
        
		/// <summary>
		/// Serialize the message content
		/// </summary>
        /// <param name="xmlWriter">XML output stream</param>
		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("ipAddress", this.ipAddress);
			xmlWriter.WriteElementString("port", System.Convert.ToString(this.port));
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			// The address is kept as the text read, with no parsing, while the port goes through
			// GetElementAsInt.
			this.ipAddress = GetElement(sXML, "ipAddress");
			this.port = GetElementAsInt(sXML, "port");
		}

		#endregion Serialization/Deserialization
	}
}
