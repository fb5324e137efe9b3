/*
 * An event message that carries two optional integer ids and optional audio and video metric
 * blocks, written to and read from XML. Each id has a Specified flag. The id is written only when
 * its flag is set, and on reading the flag is copied from the conversion result that
 * GetElementAsInt reports through its ref argument. Metric blocks are nested elements, written
 * only when non-null and read only when their text is non-empty.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class MediaMetricEvent : BaseMessage
	{
		public int connectionId;
		/// <summary>
		/// With the flag left false the id is not written. For example, connectionId = 5 with
		/// connectionIdSpecified = false produces no connectionId element.
		/// </summary>
		public bool connectionIdSpecified = false;
		public int conferenceId;
		public bool conferenceIdSpecified = false;
		public AudioMediaMetrics audioMediaMetrics;
		public VideoMediaMetrics videoMediaMetrics;

		public static bool operator == (MediaMetricEvent lhs, MediaMetricEvent rhs) 
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}

			if (((object)lhs == null && (object)rhs != null) || ((object)lhs != null && (object)rhs == null))
			{
				return false;
			}

			return (lhs.Equals(rhs));
		}

		public static bool operator != (MediaMetricEvent lhs, MediaMetricEvent rhs) 
		{
			return (! (lhs == rhs));
		}

		public override bool Equals(System.Object obj)
		{
			// Two objects cannot be the same if the type is not the same
			if (obj as MediaMetricEvent == null)
			{
				return false;
			}
			// arguments are definitely of MediaMetricEvent type
			
			// Allow base class to check class-specific equality 
			if (! base.Equals(obj))
			{
				return false;
			}
			
			// They haven't decided to be equal, say so
			MediaMetricEvent castObj = (MediaMetricEvent)obj;
			// The ids are compared whether or not their flags are set, so two events that both
			// lack a connectionId are still unequal if their stored ids differ.
			if (connectionId != castObj.connectionId)
			{
				return false;
			}
			if (connectionIdSpecified != castObj.connectionIdSpecified)
			{
				return false;
			}
			if (conferenceId != castObj.conferenceId)
			{
				return false;
			}
			if (conferenceIdSpecified != castObj.conferenceIdSpecified)
			{
				return false;
			}
			if (audioMediaMetrics != castObj.audioMediaMetrics)
			{
				return false;
			}
			if (videoMediaMetrics != castObj.videoMediaMetrics)
			{
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			if (connectionIdSpecified)
			{
				xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			}
			if (conferenceIdSpecified)
			{
				xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			}
			if (audioMediaMetrics != null)
			{
				xmlWriter.WriteStartElement(null, "audioMediaMetrics", null);
				audioMediaMetrics.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			if (videoMediaMetrics != null)
			{
				xmlWriter.WriteStartElement(null, "videoMediaMetrics", null);
				videoMediaMetrics.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			// conv is reused, and each flag is copied from it right after its own call. Moving
			// both flag assignments after the second call would give both flags the conferenceId
			// result.
			bool conv = false;
			connectionId = GetElementAsInt(sXML, "connectionId", ref conv);
			connectionIdSpecified = conv;
			conferenceId = GetElementAsInt(sXML, "conferenceId", ref conv);
			conferenceIdSpecified = conv;
			// An empty result means no audio block. The field is then left as it was and is not
			// set to null.
			string temp = GetElement(sXML, "audioMediaMetrics");
			if (temp != "")
			{
				audioMediaMetrics = new AudioMediaMetrics();
				audioMediaMetrics.DeserializeProperties(temp);
			}
			temp = GetElement(sXML, "videoMediaMetrics");
			if (temp != "")
			{
				videoMediaMetrics = new VideoMediaMetrics();
				videoMediaMetrics.DeserializeProperties(temp);
			}
		}	
	}
}
