/*
 * Carries the conference number in the reply to an unhold request. Equality covers the base fields
 * plus that number, and the number is read and written as one XML element.
 */
using System;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{

	public class ConferenceUnholdResponse : BaseResponse
	{
		public int conferenceId;

		public static bool operator ==(ConferenceUnholdResponse
			lhs, ConferenceUnholdResponse rhs)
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

		public static bool operator !=(ConferenceUnholdResponse
			lhs, ConferenceUnholdResponse rhs)
		{
			return !(lhs == rhs);
		}

		/// <summary>
		/// The as-cast rejects null and unrelated types before base.Equals runs, so the direct cast
		/// below cannot fail.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((obj as ConferenceUnholdResponse) == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}

			ConferenceUnholdResponse cmp = (ConferenceUnholdResponse)obj;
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

		/// <summary>
		/// A conferenceId of 42 is written as &lt;conferenceId&gt;42&lt;/conferenceId&gt;, the same
		/// element name that DeserializeProperties reads back.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("conferenceId",
				Convert.ToString(this.conferenceId));
		}

		public override void DeserializeProperties(string sXML)
		{
			this.conferenceId = GetElementAsInt(sXML, "conferenceId");
		}
	}
}
