/*
 * Bundles client and request ids, an interface address, a preferred camera, a camera name list and
 * optional nested AVCOptions. Equals checks the base type, then every field; the list is compared
 * element by element in order, and the nested options through AVCOptions' value operators.
 * Serialization writes the scalars, then one cameraList element per name, then the nested options
 * wrapped in an avcOptions element when present. DeserializeProperties reads them back in the same
 * shape, building the list by scanning the repeated elements with a moving index.
 */
using System;
using System.Collections;
using System.Xml;

namespace VELNOLIA.XML
{
	public class VideoClientOptions : XMLObject
	{
		#region Data Fields

		public int clientId;
        
		public int requestId;
        
		public string videoInterfaceIP;
        
		public string preferredCamera;
        
		public string[] cameraList;
        
		public AVCOptions avcOptions;

		#endregion Data Fields

		#region Operators

		/// <summary>
		/// Object casts keep the null checks as reference tests, so this operator is not called
		/// again.
		/// </summary>
		public static bool operator == (VideoClientOptions lhs, VideoClientOptions rhs)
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

        public static bool operator !=(VideoClientOptions lhs, VideoClientOptions rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			VideoClientOptions o = obj as VideoClientOptions;

			if(o == (VideoClientOptions)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			// Compare individual items
			if(this.clientId != o.clientId)
			{
				return false;
			}
			if(this.requestId != o.requestId)
			{
				return false;
			}
			if(this.videoInterfaceIP != o.videoInterfaceIP)
			{
				return false;
			}
			if(this.preferredCamera != o.preferredCamera)
			{
				return false;
			}
			// A null list on just one side is a mismatch. If both are null, the length loop below
			// is skipped and the lists count as equal.
			if((this.cameraList == null) && (o.cameraList != null)
				||(this.cameraList != null) && (o.cameraList == null))
			{
				return false;
			}
			if((this.cameraList != null) && (o.cameraList != null))
			{
				if(this.cameraList.Length != o.cameraList.Length)
				{
					return false;
				}
				for(int i = 0; i < this.cameraList.Length; ++i)
				{
					if(this.cameraList[i] != o.cameraList[i])
					{
						return false;
					}
				}
			}
			// Goes through AVCOptions' overloaded !=, so two null option sets match and non-null
			// ones are compared by address and port.
			if(this.avcOptions != o.avcOptions)
			{
				return false;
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
			xmlWriter.WriteElementString("clientId", System.Convert.ToString(this.clientId));
			xmlWriter.WriteElementString("requestId", System.Convert.ToString(this.requestId));
			xmlWriter.WriteElementString("videoInterfaceIP", this.videoInterfaceIP);
			xmlWriter.WriteElementString("preferredCamera", this.preferredCamera);
			if(this.cameraList != null)
			{
				for(int i=0; i<this.cameraList.Length; ++i)
				{
					xmlWriter.WriteElementString("cameraList", this.cameraList[i]);
				}
			}
			// The wrapper element is emitted only for non-null options. AVCOptions writes just its
			// children, so the start and end tags here frame them.
			if(this.avcOptions != null)
			{
				xmlWriter.WriteStartElement(null, "avcOptions", null);
				this.avcOptions.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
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
			string element;

			this.clientId = GetElementAsInt(sXML, "clientId");
			this.requestId = GetElementAsInt(sXML, "requestId");
			this.videoInterfaceIP = GetElement(sXML, "videoInterfaceIP");
			this.preferredCamera = GetElement(sXML, "preferredCamera");

			// Starting from 0, index advances through the repeated cameraList elements. For
			// example, two names give two non-empty results, then an empty one ends the loop.
			index = 0;
			itemList.Clear();
			item = GetElement(sXML, "cameraList", ref index);
			while(item != "")
			{
				string tmpStr = item;
				itemList.Add(tmpStr);
				item = GetElement(sXML, "cameraList", ref index);
			}
			if(itemList.Count > 0)
			{
				this.cameraList = new string[itemList.Count];
				for(int i = 0; i < itemList.Count; ++i)
				{
					this.cameraList[i] = (string)itemList[i];
				}
			}

			// Empty content means no options were sent, and avcOptions is then left untouched.
			element = GetElement(sXML, "avcOptions");
			if(element != "")
			{
				this.avcOptions = new AVCOptions();
				this.avcOptions.DeserializeProperties(element);
			}
		}

		#endregion Serialization/Deserialization
	}
}
