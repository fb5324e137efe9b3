/*
 * Adds a conference number to the base message, treats two messages as equal when their base parts
 * and numbers match, and writes or reads that number as one conferenceId XML element.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{
	public class ConferenceUnheldEvent : BaseMessage
	{
		public int conferenceId;

		public static bool operator ==(ConferenceUnheldEvent lhs, ConferenceUnheldEvent rhs)
		{
			// ReferenceEquals is used because == here would call this operator again.
			if( System.Object.ReferenceEquals(lhs,null) && System.Object.ReferenceEquals(rhs,null) )
			{
				return true;
			}
			if( System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null) )
			{
				return false;
			}
			
			return lhs.Equals(rhs);
		}

		public static bool operator !=(ConferenceUnheldEvent lhs, ConferenceUnheldEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			// The overloaded == sees the null operand before it calls Equals, so this test does
			// not recurse.
			if( obj as ConferenceUnheldEvent == null )
			{
				return false;
			}
			if( !base.Equals(obj) )
			{
				return false;
			}
			ConferenceUnheldEvent other = (ConferenceUnheldEvent)obj;
			if( conferenceId != other.conferenceId )
			{
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			// The hash ignores conferenceId, so messages that differ only in that number share a
			// hash.
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// This element name must match the one DeserializeProperties reads back.
			xmlWriter.WriteElementString("conferenceId", System.Convert.ToString(conferenceId));
		}

		public override void DeserializeProperties(string sXML)
		{
			conferenceId = GetElementAsInt(sXML, "conferenceId");
		}
	}
}
