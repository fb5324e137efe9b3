/*
 * A response that carries up to four optional integers: an audio reason, a video reason, an audio
 * alert id and a video alert id. Each has a Specified flag. Serialization writes only the values
 * whose flag is set, and deserialization sets each flag from the conversion outcome for its own
 * element. Equality compares every value and every flag, so the flags count as much as the
 * numbers.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class PlayAlertResponse : BaseResponse
	{
		public int reasonAudio;
		/// <summary>
		/// The flag alone decides whether reasonAudio is written. With reasonAudio = 3 and the flag
		/// false, no reasonAudio element is written, and a reader then gets the flag from the
		/// conversion result for a missing element.
		/// </summary>
		public bool reasonAudioSpecified = false;
		public int reasonVideo;
		public bool reasonVideoSpecified = false;
		public int audioAlertId;
		public bool audioAlertIdSpecified = false;
		public int videoAlertId;
		public bool videoAlertIdSpecified = false;

		public static bool operator == (PlayAlertResponse lhs, PlayAlertResponse rhs) 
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

		public static bool operator != (PlayAlertResponse lhs, PlayAlertResponse rhs) 
		{
			return (! (lhs == rhs));
		}

		public override bool Equals(System.Object obj)
		{
			// Two objects cannot be the same if the type is not the same
			if (obj as PlayAlertResponse == null)
			{
				return false;
			}
			// arguments are definitely of PlayAlertResponse type
			
			// Allow base class to check class-specific equality 
			if (! base.Equals(obj))
			{
				return false;
			}
			
			// They haven't decided to be equal, say so
			PlayAlertResponse castObj = (PlayAlertResponse)obj;
			// Values are compared even when their flag is false, so two responses that both omit
			// reasonAudio still differ if their stored reasonAudio values differ.
			if (reasonAudio != castObj.reasonAudio)
			{
				return false;
			}
			if (reasonAudioSpecified != castObj.reasonAudioSpecified)
			{
				return false;
			}
			if (reasonVideo != castObj.reasonVideo)
			{
				return false;
			}
			if (reasonVideoSpecified != castObj.reasonVideoSpecified)
			{
				return false;
			}
			if (audioAlertId != castObj.audioAlertId)
			{
				return false;
			}
			if (audioAlertIdSpecified != castObj.audioAlertIdSpecified)
			{
				return false;
			}
			if (videoAlertId != castObj.videoAlertId)
			{
				return false;
			}
			if (videoAlertIdSpecified != castObj.videoAlertIdSpecified)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the base hash is used, so none of the eight fields here affect it.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// The elements are written in the order reasonAudio, reasonVideo, audioAlertId,
			// videoAlertId. The reader looks each one up by name, so this order is not relied on
			// when reading.
			if (reasonAudioSpecified)
			{
				xmlWriter.WriteElementString("reasonAudio", Convert.ToString(reasonAudio));
			}
			if (reasonVideoSpecified)
			{
				xmlWriter.WriteElementString("reasonVideo", Convert.ToString(reasonVideo));
			}
			if (audioAlertIdSpecified)
			{
				xmlWriter.WriteElementString("audioAlertId", Convert.ToString(audioAlertId));
			}
			if (videoAlertIdSpecified)
			{
				xmlWriter.WriteElementString("videoAlertId", Convert.ToString(videoAlertId));
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			// One conv variable serves all four reads. Each flag must be assigned right after its
			// own GetElementAsInt call, or it would take the outcome of a later element.
			bool conv = false;
			reasonAudio = GetElementAsInt(sXML, "reasonAudio", ref conv);
			reasonAudioSpecified = conv;
			reasonVideo = GetElementAsInt(sXML, "reasonVideo", ref conv);
			reasonVideoSpecified = conv;
			audioAlertId = GetElementAsInt(sXML, "audioAlertId", ref conv);
			audioAlertIdSpecified = conv;
			videoAlertId = GetElementAsInt(sXML, "videoAlertId", ref conv);
			videoAlertIdSpecified = conv;
		}	
	}
}
