/*
 * Holds an address string and a listen port. Two instances compare by value on top of the base
 * type's equality check. Both values are written and read as child elements through the XMLObject
 * serialization hooks. VideoClientOptions calls SerializeProperties inside its own avcOptions
 * element, and calls DeserializeProperties on that element's inner text.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class AVCOptions : XMLObject
	{
		#region Data Fields

		public string avcIPAddress;
        
		public int avcListenPort;

		#endregion Data Fields

		#region Operators

		/// <summary>
		/// Casting to object makes the null checks compare references, so they don't call this
		/// operator again. Two nulls are equal and one null is not; otherwise Equals decides.
		/// </summary>
		public static bool operator == (AVCOptions lhs, AVCOptions rhs)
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

        public static bool operator !=(AVCOptions lhs, AVCOptions rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			AVCOptions o = obj as AVCOptions;

			// This uses the overloaded == above with a null right side. That returns true only
			// when o is null, so it does not recurse into Equals.
			if(o == (AVCOptions)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			// Compare individual items
			if(this.avcIPAddress != o.avcIPAddress)
			{
				return false;
			}
			if(this.avcListenPort != o.avcListenPort)
			{
				return false;
			}

			return true;
        }

        /// <summary>
        /// Neither avcIPAddress nor avcListenPort feeds the hash; it comes from the base type
        /// alone.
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
			xmlWriter.WriteElementString("avcIPAddress", this.avcIPAddress);
			xmlWriter.WriteElementString("avcListenPort", System.Convert.ToString(this.avcListenPort));
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			this.avcIPAddress = GetElement(sXML, "avcIPAddress");
			this.avcListenPort = GetElementAsInt(sXML, "avcListenPort");
		}

		#endregion Serialization/Deserialization
	}
}
