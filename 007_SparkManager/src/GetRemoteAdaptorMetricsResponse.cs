/*
 * Carries optional audio and video metric blocks as a response. Each block is written inside its
 * own named wrapper element only when it is non-null, and the block itself writes what goes
 * inside. On reading, a block is created and filled only when its wrapper yields non-empty text,
 * so missing blocks leave their fields unchanged.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class GetRemoteAdaptorMetricsResponse : BaseResponse
	{
		public AudioMediaMetrics audioMediaMetrics;
		public VideoMediaMetrics videoMediaMetrics;

		public static bool operator == (GetRemoteAdaptorMetricsResponse lhs, GetRemoteAdaptorMetricsResponse rhs) 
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

		public static bool operator != (GetRemoteAdaptorMetricsResponse lhs, GetRemoteAdaptorMetricsResponse rhs) 
		{
			return (! (lhs == rhs));
		}

		public override bool Equals(System.Object obj)
		{
			// Two objects cannot be the same if the type is not the same
			if (obj as GetRemoteAdaptorMetricsResponse == null)
			{
				return false;
			}
			// arguments are definitely of GetRemoteAdaptorMetricsResponse type
			
			// Allow base class to check class-specific equality 
			if (! base.Equals(obj))
			{
				return false;
			}
			
			// They haven't decided to be equal, say so
			GetRemoteAdaptorMetricsResponse castObj = (GetRemoteAdaptorMetricsResponse)obj;
			// The audio and video blocks are compared in turn, and only after the base class check
			// has passed.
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

		/// <summary>
		/// The hash uses only the base class, so two responses with different metric blocks can
		/// share a hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// A null block produces no element at all, which the reader sees as an empty result
			// and skips.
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
			// The element text is handed whole to the new block. For an empty string no block is
			// built, and a field set earlier is not cleared.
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
