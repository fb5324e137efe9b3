/*
 * Carries a request holding a list of event names and converts it to and from XML.
 * SerializeProperties writes one eventName element for each array entry, and DeserializeProperties
 * scans the XML for repeated eventName elements to rebuild the array. Equals adds an ordered
 * comparison of the arrays, entry by entry, to the base request checks.
 */
using System;
using System.Xml;
using System.Collections;

namespace oneXCOutlookIntegrator.API
{
	public class BlacklistEventsRequest : BaseRequest
	{
		/// <summary>
		/// When this is null, SerializeProperties writes no eventName element at all.
		/// </summary>
		public string[] eventName;

		public static bool operator ==(BlacklistEventsRequest lhs, BlacklistEventsRequest rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return (true);
			else if (((object)lhs == null) || ((object)rhs == null))
				return (false);
			return lhs.Equals(rhs);
		}


		public static bool operator !=(BlacklistEventsRequest lhs, BlacklistEventsRequest rhs)
		{
			return (!(lhs == rhs));
		}


		public override bool Equals(object obj)
		{
			// The result of the as-cast is compared with null through the overloaded == below;
			// that operator tests both sides as objects, so this check does not recurse.
			if ((obj as BlacklistEventsRequest) == null)
				return (false);
			if (!base.Equals(obj))
				return (false);

			BlacklistEventsRequest rhs = ((BlacklistEventsRequest)obj);

			// Compare each event name
			if ((this.eventName == null) && (rhs.eventName != null))
				return (false);
			else if ((this.eventName != null) && (rhs.eventName == null))
				return (false);
			// At this point both arrays are null or both are non-null. A null array never equals
			// an empty array, because the checks above reject the case where only one side is
			// null.
			if ((this.eventName != null) && (rhs.eventName != null))
			{
				if (this.eventName.Length != rhs.eventName.Length)
					return (false);

				// Order matters: {"A","B"} and {"B","A"} have the same length, but they differ at
				// index 0 and so compare unequal.
				for (int i=0; i<this.eventName.Length; ++i)
				{
					if (this.eventName[i] != rhs.eventName[i])
						return (false);
				}
			}

			return (true);
		}


		public override int GetHashCode()
		{
			return base.GetHashCode();
		}	


		//
		// Serialize the portion of the XML message unique to this class
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Optional
			if (this.eventName != null)
			{
				foreach (string item in this.eventName)
					xmlWriter.WriteElementString("eventName", item);
			}
		}


		public override void DeserializeProperties(String sXML)
		{
			int index;
			string element="";
			// Matches go into a list first because their count is unknown until the scan ends. The
			// loop stops only when GetElement returns an empty string.
			ArrayList items = new ArrayList();

			// Now get all of the event names.
			index = 0;
			items.Clear();
			element = GetElement(sXML, "eventName", ref index);
			while (element != "")
			{
				string item = element;
				items.Add(item);
				element = GetElement(sXML, "eventName", ref index);
			}

			// With no matches, eventName is left unchanged, so a fresh object keeps a null array
			// rather than gaining an empty one.
			if (items.Count > 0)
			{
				this.eventName = new string[items.Count];
				for (int i=0; i<items.Count; ++i)
					this.eventName[i] = (string)items[i];
			}
		}
	}
}
