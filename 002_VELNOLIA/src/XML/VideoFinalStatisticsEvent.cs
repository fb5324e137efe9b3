/*
 * A message carrying the active camera name and two VideoStatisticsType blocks, txStats and
 * rxStats. Equality checks the base message and the name, then each block with the != operator.
 * Serialization always emits txStats and rxStats wrappers and fills them only when a block is
 * present. Deserialization builds a block only when its wrapper's content is non-empty.
 */
using System;
using System.Xml;
namespace VELNOLIA.XML
{
	public class VideoFinalStatisticsEvent : BaseMessage
	{

		#region Data Fields

		public string activeCamera;
        
		public VideoStatisticsType txStats;
        
		public VideoStatisticsType rxStats;

		#endregion Data Fields

		#region Operators

		/// <summary>
		/// Object casts make the null checks reference tests, so only non-null pairs reach Equals.
		/// </summary>
		public static bool operator == (VideoFinalStatisticsEvent lhs, VideoFinalStatisticsEvent rhs)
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

        public static bool operator !=(VideoFinalStatisticsEvent lhs, VideoFinalStatisticsEvent rhs)
		{
			// Handle null referencs
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
			// Validae teh other object type and serial number
			VideoFinalStatisticsEvent c = obj as VideoFinalStatisticsEvent;

			if(c == (VideoFinalStatisticsEvent)null)
			{
				return false;
			}
			if(!base.Equals(obj))
			{
				return false;
			}

			// Compare individual items
			if(this.activeCamera != c.activeCamera)
			{
				return false;
			}

			if(this.txStats != c.txStats)
			{
				return false;
			}

			if(this.rxStats != c.rxStats)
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
			xmlWriter.WriteElementString("activeCamera", this.activeCamera);
			// Unlike the optional nested objects in the other messages, the txStats tags are
			// written even when txStats is null, giving an empty element.
			xmlWriter.WriteStartElement(null, "txStats", null);
			if(this.txStats != null)
			{
				this.txStats.SerializeProperties(xmlWriter);
			}
			xmlWriter.WriteEndElement();
			// rxStats follows the same rule: it always gets a wrapper, filled only when non-null.
			xmlWriter.WriteStartElement(null, "rxStats", null);
			if(this.rxStats != null)
			{
				this.rxStats.SerializeProperties(xmlWriter);
			}
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Deserialize the message content
		/// </summary>
        /// <param name="sXML">XML data</param>
		override public void DeserializeProperties(string sXML)
		{
			string item;

			this.activeCamera = GetElement(sXML, "activeCamera");

			// An empty result leaves txStats unset, which is null on a fresh object; a new
			// VideoStatisticsType is made only for non-empty content.
			item = GetElement(sXML, "txStats");
			if(item != "")
			{
				this.txStats = new VideoStatisticsType();
				this.txStats.DeserializeProperties(item);
			}

			item = GetElement(sXML, "rxStats");
			if(item != "")
			{
				this.rxStats = new VideoStatisticsType();
				this.rxStats.DeserializeProperties(item);
			}
		}

		#endregion Serialization/Deserialization
	}
}
