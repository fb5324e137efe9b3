/*
 * A message naming the selected camera and listing camera names. Equality checks the base message,
 * the selected name, and the list element by element in order. The list is written as one repeated
 * cameraList element per entry. It is read back by walking those elements with a shared position
 * index until a call returns an empty string, then the collected items are copied into an array.
 */
using System;
using System.Collections;
using System.Xml;
namespace VELNOLIA.XML
{
	public class VideoCameraInfoChangedEvent : BaseMessage
	{

		#region Data Fields

		public string selectedCamera;
        
		public string[] cameraList;

		#endregion Data Fields

		#region Operators

		public static bool operator == (VideoCameraInfoChangedEvent lhs, VideoCameraInfoChangedEvent rhs)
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

        public static bool operator !=(VideoCameraInfoChangedEvent lhs, VideoCameraInfoChangedEvent rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			VideoCameraInfoChangedEvent c = obj as VideoCameraInfoChangedEvent;

			if(c == (VideoCameraInfoChangedEvent)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			// Compare individual items
			if(this.selectedCamera != c.selectedCamera)
			{
				return false;
			}

			// Exactly one null list means unequal. Two nulls pass both checks and count as equal.
			if((this.cameraList == null) && (c.cameraList != null)
				||(this.cameraList != null) && (c.cameraList == null))
			{
				return false;
			}
			if((this.cameraList != null) && (c.cameraList != null))
			{
				if(this.cameraList.Length != c.cameraList.Length)
				{
					return false;
				}
				// Order matters: {"A","B"} and {"B","A"} have the same length but fail at index 0.
				for(int i = 0; i < this.cameraList.Length; ++i)
				{
					if(this.cameraList[i] != c.cameraList[i])
					{
						return false;
					}
				}
			}

			return true;
        }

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
			xmlWriter.WriteElementString("selectedCamera", this.selectedCamera);
			// A null list writes nothing, and an empty array also writes nothing, so both produce
			// the same XML.
			if(this.cameraList != null)
			{
				for(int i=0; i<this.cameraList.Length; ++i)
				{
					xmlWriter.WriteElementString("cameraList", this.cameraList[i]);
				}
			}
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			int index;
			string item = "";
			ArrayList itemList = new ArrayList();

			this.selectedCamera = GetElement(sXML, "selectedCamera");

			// index carries the position from one GetElement call to the next, so each call can
			// return the following cameraList item; it starts at 0 to begin from the top of sXML.
			index = 0;
			itemList.Clear();
			item = GetElement(sXML, "cameraList", ref index);
			while(item != "")
			{
				string tmpStr = item;
				itemList.Add(tmpStr);
				item = GetElement(sXML, "cameraList", ref index);
			}
			// When no items were found, cameraList is left as is, which is null on a fresh object,
			// rather than set to an empty array.
			if(itemList.Count > 0)
			{
				this.cameraList = new string[itemList.Count];
				for(int i = 0; i < itemList.Count; ++i)
				{
					this.cameraList[i] = (string)itemList[i];
				}
			}
        }

		#endregion Serialization/Deserialization
	}
}
