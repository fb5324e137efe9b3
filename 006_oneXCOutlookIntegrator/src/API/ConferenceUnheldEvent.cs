/*
 * Notice that a conference is no longer held, naming it by conference number. Like the request and
 * reply, it compares by its base fields plus that number and stores the number as one XML element.
 */
using System;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{

	public class ConferenceUnheldEvent : BaseMessage
	{
		public int conferenceId;

		public static bool operator ==(ConferenceUnheldEvent
			lhs, ConferenceUnheldEvent rhs)
		{
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
			{
				return true;
			}

			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}

			// Return true if the fields match:
			return lhs.Equals(rhs);

		}

		/// <summary>
		/// Defined through == so the two operators always give opposite answers, including for null
		/// operands.
		/// </summary>
		public static bool operator !=(ConferenceUnheldEvent
			lhs, ConferenceUnheldEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as ConferenceUnheldEvent) == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}

			ConferenceUnheldEvent cmp = (ConferenceUnheldEvent)obj;
			if (this.conferenceId != cmp.conferenceId)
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
			xmlWriter.WriteElementString("conferenceId",
				Convert.ToString(this.conferenceId));
		}

		/// <summary>
		/// Reads the same element name that SerializeProperties writes, so a written event reads
		/// back with its conferenceId.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			this.conferenceId = GetElementAsInt(sXML, "conferenceId");
		}
	}
}
