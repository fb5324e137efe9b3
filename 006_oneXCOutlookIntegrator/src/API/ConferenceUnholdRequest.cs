/*
 * Holds the conference number for a request to take a held conference off hold. It compares
 * requests by their base fields plus that number, and moves the number to and from a single XML
 * element.
 */
using System;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{

	public class ConferenceUnholdRequest : BaseRequest
	{
		public int conferenceId;

		/// <summary>
		/// Casting to object makes the null checks compare references; writing lhs == null directly
		/// would call this operator again without end.
		/// </summary>
		public static bool operator ==(ConferenceUnholdRequest
			lhs, ConferenceUnholdRequest rhs)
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

		public static bool operator !=(ConferenceUnholdRequest
			lhs, ConferenceUnholdRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as ConferenceUnholdRequest) == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}

			ConferenceUnholdRequest cmp = (ConferenceUnholdRequest)obj;
			if (this.conferenceId != cmp.conferenceId)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the base fields feed the hash; conferenceId is not mixed in.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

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
