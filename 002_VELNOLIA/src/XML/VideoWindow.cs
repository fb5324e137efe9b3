/*
 * Describes a window by handle, full-screen and visible flags, size and four edge coordinates.
 * Equals checks the base type and then all nine fields in declaration order, stopping at the first
 * difference. Serialization writes the integers as decimal text and the flags through
 * WriteBoolElement. DeserializeProperties reads each one back by the same element name with the
 * matching int or bool reader.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class VideoWindow : XMLObject
	{
		#region Data Fields

		public int handle;
        
		public bool fullScreen;
        
		public bool visible;
        
		/// <summary>
		/// height and width are stored apart from the edges, and no code here derives one from the
		/// other. For example, left 10 and right 110 may sit alongside a width other than 100.
		/// </summary>
		public int height;
        
		public int width;
        
		public int top;
        
		public int left;
        
		public int right;
        
		public int bottom;

		#endregion Data Fields

		#region Operators

		/// <summary>
		/// Casting to object keeps the null tests as reference comparisons, so this operator does
		/// not call itself.
		/// </summary>
		public static bool operator == (VideoWindow lhs, VideoWindow rhs)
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

        public static bool operator !=(VideoWindow lhs, VideoWindow rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			VideoWindow o = obj as VideoWindow;

			// The overloaded == with a null right side is true only when o is null, so this test
			// does not re-enter Equals.
			if(o == (VideoWindow)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}
			
			
			// Compare individual items
			if(this.handle != o.handle)
			{
				return false;
			}
			if(this.fullScreen != o.fullScreen)
			{
				return false;
			}
			if(this.visible != o.visible)
			{
				return false;
			}
			if(this.height != o.height)
			{
				return false;
			}
			if(this.width != o.width)
			{
				return false;
			}
			if(this.top != o.top)
			{
				return false;
			}
			if(this.left != o.left)
			{
				return false;
			}
			if(this.right != o.right)
			{
				return false;
			}
			if(this.bottom != o.bottom)
			{
				return false;
			}

			return true;
        }

        /// <summary>
        /// None of the nine fields feed the hash; it is the base type's alone.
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
			xmlWriter.WriteElementString("handle", System.Convert.ToString(this.handle));
			// Flags use WriteBoolElement rather than Convert.ToString and are read with
			// GetElementAsBool, so both sides must use that matching pair.
			WriteBoolElement(xmlWriter, "fullScreen", this.fullScreen);
			WriteBoolElement(xmlWriter, "visible", this.visible);
			xmlWriter.WriteElementString("height", System.Convert.ToString(this.height));
			xmlWriter.WriteElementString("width", System.Convert.ToString(this.width));
			xmlWriter.WriteElementString("top", System.Convert.ToString(this.top));
			xmlWriter.WriteElementString("left", System.Convert.ToString(this.left));
			xmlWriter.WriteElementString("right", System.Convert.ToString(this.right));
			xmlWriter.WriteElementString("bottom", System.Convert.ToString(this.bottom));
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			this.handle = GetElementAsInt(sXML, "handle");
			this.fullScreen = GetElementAsBool(sXML, "fullScreen");
			this.visible = GetElementAsBool(sXML, "visible");
			this.height = GetElementAsInt(sXML, "height");
			this.width = GetElementAsInt(sXML, "width");
			this.top = GetElementAsInt(sXML, "top");
			this.left = GetElementAsInt(sXML, "left");
			this.right = GetElementAsInt(sXML, "right");
			this.bottom = GetElementAsInt(sXML, "bottom");
		}

		#endregion Serialization/Deserialization
	}
}
