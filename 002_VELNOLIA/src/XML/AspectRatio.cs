/*
 * Carries a width and height pair and compares two instances field by field after the base type's
 * check. Both values map to integer child elements named width and height.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class AspectRatio : XMLObject
	{
		#region Data Fields

		public int width;
        
		public int height;

		#endregion Data Fields

		#region Operators

		/// <summary>
		/// Reference checks through object casts avoid calling this operator recursively. Equals
		/// runs only when both sides are non-null.
		/// </summary>
		public static bool operator == (AspectRatio lhs, AspectRatio rhs)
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

        public static bool operator !=(AspectRatio lhs, AspectRatio rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        /// <summary>
        /// Returns false for anything that is not an AspectRatio. Otherwise it defers to the base
        /// check before comparing width and height in that order, so 16x9 and 9x16 differ.
        /// </summary>
        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			AspectRatio o = obj as AspectRatio;

			if(o == (AspectRatio)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}
			
			
			// Compare individual items
			if(this.width != o.width)
			{
				return false;
			}
			if(this.height != o.height)
			{
				return false;
			}

			return true;
        }

        /// <summary>
        /// Width and height do not feed the hash; only the base type's hash is returned.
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
			xmlWriter.WriteElementString("width", System.Convert.ToString(this.width));
			xmlWriter.WriteElementString("height", System.Convert.ToString(this.height));
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			this.width = GetElementAsInt(sXML, "width");
			this.height = GetElementAsInt(sXML, "height");
		}

		#endregion Serialization/Deserialization
	}
}
