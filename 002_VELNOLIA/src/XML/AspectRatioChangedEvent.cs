/*
 * A message carrying client and request ids plus an optional nested AspectRatio. Equality checks
 * the base message, then both ids, then the ratio by value through AspectRatio's operators.
 * Serialization writes the ids and, when a ratio is present, wraps its own elements in a ratio
 * element. Deserialization reverses this by handing that element's text to a new AspectRatio.
 */
using System;
using System.Xml;
namespace VELNOLIA.XML
{
	public class AspectRatioChangedEvent : BaseMessage
	{

		#region Data Fields

		public int clientId;
        
		public int requestId;
        
		public AspectRatio ratio;

		#endregion Data Fields

		#region Operators

		public static bool operator == (AspectRatioChangedEvent lhs, AspectRatioChangedEvent rhs)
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

        public static bool operator !=(AspectRatioChangedEvent lhs, AspectRatioChangedEvent rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			AspectRatioChangedEvent c = obj as AspectRatioChangedEvent;

			if(c == (AspectRatioChangedEvent)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			// Compare individual items
			if(this.clientId != c.clientId)
			{
				return false;
			}
			if(this.requestId != c.requestId)
			{
				return false;
			}
			// AspectRatio's overloaded != compares by value. Two null ratios count as equal, and
			// one null as unequal.
			if(this.ratio != c.ratio)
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
			// A null ratio writes no element at all, so a later read finds nothing under ratio and
			// leaves the field unset.
			if(this.ratio != null)
			{
				xmlWriter.WriteStartElement(null, "ratio", null);
				this.ratio.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			string item;

			this.clientId = GetElementAsInt(sXML, "clientId");
			this.requestId = GetElementAsInt(sXML, "requestId");

			// An empty result is taken as absent. In that case ratio keeps its current value,
			// which is null on a fresh object, instead of becoming a zero-sized AspectRatio.
			item = GetElement(sXML, "ratio");
			if(item != "")
			{
				this.ratio = new AspectRatio();
				this.ratio.DeserializeProperties(item);
			}
		}

		#endregion Serialization/Deserialization
	}
}
