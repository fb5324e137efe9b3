/*
 * Holds one call history record and converts it to and from XML text through its base class's
 * serialize and deserialize overrides. SerializeProperties writes the scalar fields as child
 * elements. Each array goes inside a container element, with one child per non-null entry, and
 * each entry writes itself through its own SerializeProperties. DeserializeProperties reverses
 * this by pulling named elements out of an XML string and rebuilding each nested object from its
 * inner text. Equality is by value: Equals first requires the base comparison to pass, then
 * compares the fields, and compares arrays entry by entry through the entry types' overloaded
 * operators.
 */
using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
	public class CallHistoryData : XMLObject
	{
		//
		//	CallHistoryData
		//
		public int callHistoryId;
		/// <summary>
		/// Set by DeserializeProperties only when at least one remoteUser item is found. Otherwise
		/// the field keeps whatever it held before, which is null on a new instance.
		/// </summary>
		public RemoteUser[] remoteUsers;
		public ulong startTime;
		public ulong duration;
		public string type;
		public bool incoming;
		public bool missed;
		public bool isConference;
		/// <summary>
		/// Optional on output: no lineAppearanceOwner element is written while this is null.
		/// </summary>
		public string lineAppearanceOwner;
		public Property[] properties;
		public HistoryEventData[] events;

		//
		//	==
		//
		static public bool operator == (CallHistoryData lhs, CallHistoryData rhs)
		{
			// The casts to object force a reference comparison. Writing lhs == null on the typed
			// operands would call this same operator again and recurse without end.
			if((object) lhs == null && (object) rhs == null)
				return(true);

			if((object) lhs == null || (object) rhs == null)
				return(false);

			// Both sides are non-null here, so the value comparison is handed to Equals.
			return(lhs.Equals((object)rhs));
		}	//	==

		//
		//	!=
		//
		static public bool operator != (CallHistoryData lhs, CallHistoryData rhs)
		{
			// Defined through == so the two operators can never disagree.
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			CallHistoryData rhs;

			rhs = obj as CallHistoryData;

			// This comparison goes through the overloaded operator, which returns true only when
			// rhs is null. So a null argument, or an object of another type, yields false before
			// any field is read.
			if(rhs == (CallHistoryData) null)
				return(false);

			// Base-class state must match first; the fields below are checked only after that.
			if(base.Equals(obj) == false)
				return(false);

			CallHistoryData c = (CallHistoryData) obj;

			if(this.callHistoryId != c.callHistoryId) return false;
			// A null array and a non-null array are unequal, even when the non-null one is empty.
			if((this.remoteUsers == null && c.remoteUsers != null) || (this.remoteUsers != null && c.remoteUsers == null)) return false;
			if(this.remoteUsers != null && c.remoteUsers != null)
			{
				if(this.remoteUsers.Length != c.remoteUsers.Length) return false;
				// Entries are compared with RemoteUser's != operator, so they are compared by
				// value. Two null entries at the same index count as equal.
				for(int i = 0; i < this.remoteUsers.Length; i++)
					if(this.remoteUsers[i] != c.remoteUsers[i]) return false;
			}
			if(this.startTime != c.startTime) return false;
			if(this.duration != c.duration) return false;
			if(this.type != c.type) return false;
			if(this.incoming != c.incoming) return false;
			if(this.missed != c.missed) return false;
			if(this.isConference != c.isConference) return false;
			if(this.lineAppearanceOwner != c.lineAppearanceOwner) return false;
			if((this.properties == null && c.properties != null) || (this.properties != null && c.properties == null)) return false;
			if(this.properties != null && c.properties != null)
			{
				if(this.properties.Length != c.properties.Length) return false;
				for(int i = 0; i < this.properties.Length; i++)
					if(this.properties[i] != c.properties[i]) return false;
			}
			if((this.events == null && c.events != null) || (this.events != null && c.events == null)) return false;
			if(this.events != null && c.events != null)
			{
				if(this.events.Length != c.events.Length) return false;
				for(int i = 0; i < this.events.Length; i++)
					if(this.events[i] != c.events[i]) return false;
			}
		
			return true;
		}	//	Equals	

		//
		//	GetHashCode
		//
		public override int GetHashCode()
		{
			// Delegates to the base; none of the fields compared in Equals feed into the hash
			// here.
			return base.GetHashCode ();
		}	//	GetHashCode
	
		//
		//	SerializeProperties
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// callHistoryId is always written, including when it is 0.
			xmlWriter.WriteElementString ("callHistoryId", System.Convert.ToString (this.callHistoryId));
			// A null array writes nothing at all, while an empty array writes an empty remoteUsers
			// wrapper.
			if(this.remoteUsers != null)
			{
				xmlWriter.WriteStartElement((string)null, "remoteUsers", (string)null);
				for(int i = 0; i < remoteUsers.Length; i++)
				{
					// Null entries are skipped. An array like [a, null, b] is written as two
					// remoteUser elements and reads back with length 2.
					if(this.remoteUsers[i] != (RemoteUser) null)
					{
						xmlWriter.WriteStartElement((string)null, "remoteUser", (string)null);
						this.remoteUsers[i].SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement ();
					}
				}
				xmlWriter.WriteEndElement ();
			}
			xmlWriter.WriteElementString ("startTime", System.Convert.ToString (this.startTime));
			xmlWriter.WriteElementString ("duration", System.Convert.ToString (this.duration));
			xmlWriter.WriteElementString("type", this.type);
			base.WriteBoolElement (xmlWriter, "incoming", this.incoming);
			base.WriteBoolElement (xmlWriter, "missed", this.missed);
			base.WriteBoolElement (xmlWriter, "isConference", this.isConference);
			if(this.lineAppearanceOwner != null)
				xmlWriter.WriteElementString("lineAppearanceOwner", this.lineAppearanceOwner);
			if(this.properties != null)
			{
				xmlWriter.WriteStartElement((string)null, "properties", (string)null);
				for(int i = 0; i < properties.Length; i++)
				{
					if(this.properties[i] != (Property) null)
					{
						xmlWriter.WriteStartElement((string)null, "property", (string)null);
						this.properties[i].SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement ();
					}
				}
				xmlWriter.WriteEndElement ();
			}
			if(this.events != null)
			{
				xmlWriter.WriteStartElement((string)null, "events", (string)null);
				for(int i = 0; i < events.Length; i++)
				{
					if(this.events[i] != (HistoryEventData) null)
					{
						xmlWriter.WriteStartElement((string)null, "event", (string)null);
						this.events[i].SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement ();
					}
				}
				xmlWriter.WriteEndElement ();
			}
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			string sItem = "";
			ArrayList lItems = new ArrayList();

			this.callHistoryId = base.GetElementAsInt(sXML, "callHistoryId");

			// nIndex is passed by ref, so it carries the scan position from one GetElement call to
			// the next. It is reset to 0, and lItems is cleared, before each of the three array
			// scans so they don't share state.
			int nIndex = 0;
			lItems.Clear();
			// Items are searched only inside the remoteUsers wrapper text, not in the whole
			// record.
			string sarrayXML = base.GetElement(sXML, "remoteUsers");
			sItem = base.GetElement(sarrayXML, "remoteUser", ref nIndex);
			// The loop ends at the first call that returns an empty string. An item whose content
			// comes back empty therefore stops the scan, and any items after it are not read.
			while(sItem != "")
			{
				RemoteUser remoteUsers1 = new RemoteUser();
				remoteUsers1.DeserializeProperties(sItem);
				RemoteUser sReturnItem = remoteUsers1;
				lItems.Add(sReturnItem);
				sItem = base.GetElement(sarrayXML, "remoteUser", ref nIndex);
			}

			// When no item is found the field is not reset. Calling this on an already-filled
			// object keeps its old array, and an empty wrapper reads back as null on a fresh
			// object.
			if(lItems.Count > 0)
			{
				this.remoteUsers = new RemoteUser[lItems.Count];
				for(int i = 0; i < lItems.Count; i++)
					this.remoteUsers[i] = (RemoteUser)lItems[i];
			}
			this.startTime = base.GetElementAsULong(sXML, "startTime");
			this.duration = base.GetElementAsULong(sXML, "duration");
			this.type = base.GetElement(sXML, "type");
			this.incoming = base.GetElementAsBool(sXML, "incoming");
			this.missed = base.GetElementAsBool(sXML, "missed");
			this.isConference = base.GetElementAsBool(sXML, "isConference");
			// Read even though serialization may omit it; a missing element leaves this field
			// holding whatever GetElement returns in that case.
			this.lineAppearanceOwner = base.GetElement(sXML, "lineAppearanceOwner");

			nIndex = 0;
			lItems.Clear();
			sarrayXML = base.GetElement(sXML, "properties");
			sItem = base.GetElement(sarrayXML, "property", ref nIndex);
			while(sItem != "")
			{
				Property properties1 = new Property();
				properties1.DeserializeProperties(sItem);
				Property sReturnItem = properties1;
				lItems.Add(sReturnItem);
				sItem = base.GetElement(sarrayXML, "property", ref nIndex);
			}

			if(lItems.Count > 0)
			{
				this.properties = new Property[lItems.Count];
				for(int i = 0; i < lItems.Count; i++)
					this.properties[i] = (Property)lItems[i];
			}

			nIndex = 0;
			lItems.Clear();
			sarrayXML = base.GetElement(sXML, "events");
			sItem = base.GetElement(sarrayXML, "event", ref nIndex);
			while(sItem != "")
			{
				HistoryEventData events1 = new HistoryEventData();
				events1.DeserializeProperties(sItem);
				HistoryEventData sReturnItem = events1;
				lItems.Add(sReturnItem);
				sItem = base.GetElement(sarrayXML, "event", ref nIndex);
			}

			if(lItems.Count > 0)
			{
				this.events = new HistoryEventData[lItems.Count];
				for(int i = 0; i < lItems.Count; i++)
					this.events[i] = (HistoryEventData)lItems[i];
			}
		}	//	DeserializeProperties

	}	//	CallHistoryData
}
