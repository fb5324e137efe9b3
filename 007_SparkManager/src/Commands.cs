/*
 * Defines XML-backed message classes for presence publishing and subscription, and for managing
 * access-list entries. Each class derives from BaseRequest, BaseResponse or BaseMessage and
 * overrides the same four hooks. SerializeProperties writes the fields as child elements into a
 * caller-supplied XmlTextWriter; a nested object gets its own element, and the work is handed to
 * that object's SerializeProperties. DeserializeProperties reverses this from an XML string, using
 * the base GetElement helpers and rebuilding nested objects and repeated-element arrays. Equality
 * first requires the base parts to match, then compares every field, with arrays compared element
 * by element in order.
 */
using System;
using System.Xml;
using System.Web;
using System.Collections;

namespace SparkManager 
{
	/// <summary>
	/// Carries one optional person presence, any number of device presences, and an expiration
	/// string.
	/// </summary>
	public class PublishUserPresenceRequest : BaseRequest
	{
		/// <summary>
		/// Both null checks cast to object so they compare references; using this overloaded == on
		/// the operands here would call itself without end.
		/// </summary>
		public static bool operator == (PublishUserPresenceRequest lhs, PublishUserPresenceRequest rhs)
		{
			if (((System.Object)lhs == null) && ((System.Object)rhs == null)) return true;
			if (((System.Object)lhs == null) || ((System.Object)rhs == null)) return false;
			// lhs is known to be non-null at this point, so the call reaches the Equals override
			// below.
			return ((PublishUserPresenceRequest)lhs).Equals((System.Object)rhs);
		}
		public static bool operator != (PublishUserPresenceRequest lhs, PublishUserPresenceRequest rhs)
		{
			// Defined through == so the two operators always give opposite answers.
			return (lhs == rhs) ? false : true;
		}
		override public bool Equals(System.Object obj)
		{
			// The as-cast yields null both for a null argument and for an object of another type,
			// and either case returns false.
			if ((obj as PublishUserPresenceRequest) == null)
			{
				return false;
			}
			// Whatever BaseRequest compares must match before the fields of this class are
			// checked.
			if (base.Equals(obj) == false)
			{
				return false;
			}
			PublishUserPresenceRequest B = (PublishUserPresenceRequest)obj;
			// person is compared with PersonPresence's overloaded !=, which compares field by
			// field rather than by reference.
			if (person != B.person) { return false; }
			// Exactly one side being null means unequal; both null falls through and counts as
			// equal.
			if ((device == null && B.device != null) || (device != null && B.device == null)) { return false; }
			if (device != null && B.device != null)
			{
				if (device.Length != B.device.Length) { return false; }
				// Order matters: two arrays holding the same devices in a different order are
				// unequal.
				for (int ind = 0; ind < device.Length; ind++) { if (device[ind] != B.device[ind]) { return false; } }
			}
			if (expiration != B.expiration) { return false; }
			return true;
		}
		
		/// <summary>
		/// Returns the base hash, so the fields of this class do not change it.
		/// </summary>
		override public int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// A null person emits no element at all rather than an empty one.
			if (person != null)
			{
				xmlWriter.WriteStartElement(null, "person", null);
				person.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			if (device != null)
			{
				// Null slots are skipped, so an array {a, null, b} writes two device elements and
				// reads back with length 2.
				foreach (DevicePresence iii in device)
				{
					if (iii != null)
					{
						xmlWriter.WriteStartElement(null, "device", null);
						iii.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
			// expiration is written unconditionally, unlike the nested fields above.
			xmlWriter.WriteElementString("expiration", expiration);
		}
		
		override public void DeserializeProperties(string sXML)
		{
			int iii;
			string sss = "";
			// Devices are gathered in a growable list first, because their count is known only
			// when the scan ends.
			ArrayList alTemp_device= new ArrayList();
			
			// An empty result is treated as "element absent"; in that case person keeps whatever
			// value it already had.
			string ttt1 = GetElement(sXML, "person");
			if (ttt1 != "")
			{
				person = new PersonPresence();
				person.DeserializeProperties(ttt1);
			}
			iii = 0;
			alTemp_device.Clear();
			// iii is a cursor passed by reference so that each call can continue past the previous
			// match; the loop stops at the first empty result.
			sss = GetElement(sXML, "device", ref iii); while (sss!="") 
			{
				DevicePresence aaaa = new DevicePresence(); 
				aaaa.DeserializeProperties(sss);
				alTemp_device.Add(aaaa); sss=GetElement(sXML,"device",ref iii);
			}
			// With no device elements, device is left untouched (null on a fresh object) and is
			// never set to a zero-length array. Three device elements give device.Length == 3, in
			// document order.
			if (alTemp_device.Count>0)
			{
				device=new DevicePresence[alTemp_device.Count]; 
				for (int s = 0 ; s < alTemp_device.Count ; s++)
				{device[s]=(DevicePresence)alTemp_device[s];}
			}
			expiration = GetElement(sXML, "expiration");
		}
		
		// Constructor
		public PublishUserPresenceRequest()
		{
		}
		//****************************Mambers Variables***********************
		public PersonPresence person;
		public DevicePresence[] device;
		public string expiration ;
	}
	/////////////////////////////////////////
	//Class SubscribePresenceRequest

	public class SubscribePresenceRequest : BaseRequest
	{
		/// <summary>
		/// Same null-safe pattern as the other operators: reference checks through object casts,
		/// then the Equals override.
		/// </summary>
		public static bool operator == (SubscribePresenceRequest lhs, SubscribePresenceRequest rhs)
		{
			if (((System.Object)lhs == null) && ((System.Object)rhs == null)) return true;
			if (((System.Object)lhs == null) || ((System.Object)rhs == null)) return false;
			return ((SubscribePresenceRequest)lhs).Equals((System.Object)rhs);
		}
		public static bool operator != (SubscribePresenceRequest lhs, SubscribePresenceRequest rhs)
		{
			return (lhs == rhs) ? false : true;
		}
		override public bool Equals(System.Object obj)
		{
			if ((obj as SubscribePresenceRequest) == null)
			{
				return false;
			}
			if (base.Equals(obj) == false)
			{
				return false;
			}
			SubscribePresenceRequest B = (SubscribePresenceRequest)obj;
			if (contactId != B.contactId) { return false; }
			// The Specified flags are compared too, so two requests with the same contactId differ
			// if only one of them marks it as present.
			if (contactIdSpecified != B.contactIdSpecified) { return false; }
			if ((userIds == null && B.userIds != null) || (userIds != null && B.userIds == null)) { return false; }
			if (userIds != null && B.userIds != null)
			{
				if (userIds.Length != B.userIds.Length) { return false; }
				// userIds are compared as strings by value, position by position.
				for (int ind = 0; ind < userIds.Length; ind++) { if (userIds[ind] != B.userIds[ind]) { return false; } }
			}
			if (level != B.level) { return false; }
			if (detail != B.detail) { return false; }
			if (detailSpecified != B.detailSpecified) { return false; }
			if (includeRPID != B.includeRPID) { return false; }
			if (includeRPIDSpecified != B.includeRPIDSpecified) { return false; }
			if (duration != B.duration) { return false; }
			if (durationSpecified != B.durationSpecified) { return false; }
			if (identifier != B.identifier) { return false; }
			return true;
		}
		
		override public int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Value-type fields cannot be null, so a paired Specified flag decides whether each
			// one is written; contactId 0 with contactIdSpecified false writes nothing.
			if (contactIdSpecified) { xmlWriter.WriteElementString("contactId", Convert.ToString(contactId)); }
			if (userIds != null)
			{
				// Each id becomes its own repeated userIds element, in array order.
				foreach (string aaa in userIds)
				{
					xmlWriter.WriteElementString("userIds", aaa);
				}
			}
			// level and identifier are optional strings, written only when non-null.
			if (level != null) { xmlWriter.WriteElementString("level", level); }
			// Booleans are written through the base WriteBoolElement helper rather than
			// WriteElementString.
			if (detailSpecified) { WriteBoolElement(xmlWriter, "detail", detail); }
			if (includeRPIDSpecified) { WriteBoolElement(xmlWriter, "includeRPID", includeRPID); }
			if (durationSpecified) { xmlWriter.WriteElementString("duration", Convert.ToString(duration)); }
			if (identifier != null) { xmlWriter.WriteElementString("identifier", identifier); }
		}
		
		override public void DeserializeProperties(string sXML)
		{
			int iii;
			string sss = "";
			ArrayList alTemp_userIds= new ArrayList();
			// bBool is shared by every typed read; each Specified field is copied right after its
			// own call, before the next call reuses the flag.
			bool bBool=false;
			// The flag returned with contactId is what makes a later SerializeProperties write
			// contactId again only if it was read.
			contactId = GetElementAsInt(sXML, "contactId", ref bBool);
			contactIdSpecified = bBool;
			iii = 0;
			alTemp_userIds.Clear();
			// Same cursor scan as for device lists, but each match is kept as a plain string with
			// no nested parsing.
			sss = GetElement(sXML, "userIds", ref iii); while (sss!="") 
			{
				string aaaa = sss;
				alTemp_userIds.Add(aaaa); sss=GetElement(sXML,"userIds",ref iii);
			}
			// No userIds elements leaves userIds null rather than an empty array.
			if (alTemp_userIds.Count>0)
			{
				userIds=new string[alTemp_userIds.Count]; 
				for (int s = 0 ; s < alTemp_userIds.Count ; s++)
				{userIds[s]=(string)alTemp_userIds[s];}
			}
			level = GetElement(sXML, "level");
			detail = GetElementAsBool(sXML, "detail", ref bBool);
			detailSpecified = bBool;
			includeRPID = GetElementAsBool(sXML, "includeRPID", ref bBool);
			includeRPIDSpecified = bBool;
			// duration is read as an unsigned 64-bit value to match the ulong field.
			duration = GetElementAsULong(sXML, "duration", ref bBool);
			durationSpecified = bBool;
			identifier = GetElement(sXML, "identifier");
		}
		
		// Constructor
		public SubscribePresenceRequest()
		{
		}
		//****************************Mambers Variables***********************
		public int contactId;
		public bool contactIdSpecified;
		public string[] userIds;
		public string level ;
		public bool detail;
		public bool detailSpecified;
		public bool includeRPID;
		public bool includeRPIDSpecified;
		public ulong duration;
		public bool durationSpecified;
		public string identifier ;
	}
	/////////////////////////////////////////
	//Class UnsubscribePresenceRequest

	public class UnsubscribePresenceRequest : BaseRequest
	{
		/// <summary>
		/// Reference checks go through object casts to avoid calling this operator again, then
		/// equality is handed to Equals.
		/// </summary>
		public static bool operator == (UnsubscribePresenceRequest lhs, UnsubscribePresenceRequest rhs)
		{
			if (((System.Object)lhs == null) && ((System.Object)rhs == null)) return true;
			if (((System.Object)lhs == null) || ((System.Object)rhs == null)) return false;
			return ((UnsubscribePresenceRequest)lhs).Equals((System.Object)rhs);
		}
		public static bool operator != (UnsubscribePresenceRequest lhs, UnsubscribePresenceRequest rhs)
		{
			return (lhs == rhs) ? false : true;
		}
		override public bool Equals(System.Object obj)
		{
			if ((obj as UnsubscribePresenceRequest) == null)
			{
				return false;
			}
			if (base.Equals(obj) == false)
			{
				return false;
			}
			UnsubscribePresenceRequest B = (UnsubscribePresenceRequest)obj;
			if (contactId != B.contactId) { return false; }
			// contactIdSpecified takes part in equality alongside the value itself.
			if (contactIdSpecified != B.contactIdSpecified) { return false; }
			if (URI != B.URI) { return false; }
			if (identifier != B.identifier) { return false; }
			return true;
		}
		
		override public int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// contactId is written only when flagged; URI and identifier are written only when
			// non-null.
			if (contactIdSpecified) { xmlWriter.WriteElementString("contactId", Convert.ToString(contactId)); }
			if (URI != null) { xmlWriter.WriteElementString("URI", URI); }
			if (identifier != null) { xmlWriter.WriteElementString("identifier", identifier); }
		}
		
		override public void DeserializeProperties(string sXML)
		{
			bool bBool=false;
			// The found flag from GetElementAsInt becomes contactIdSpecified, keeping the
			// write-only-if-present rule across a round trip.
			contactId = GetElementAsInt(sXML, "contactId", ref bBool);
			contactIdSpecified = bBool;
			// URI and identifier are stored exactly as GetElement returns them, with no absence
			// check.
			URI = GetElement(sXML, "URI");
			identifier = GetElement(sXML, "identifier");
		}
		
		// Constructor
		public UnsubscribePresenceRequest()
		{
		}
		//****************************Mambers Variables***********************
		public int contactId;
		public bool contactIdSpecified;
		public string URI ;
		public string identifier ;
	}
	/////////////////////////////////////////
	//Class UserACLUpdatedEvent

	public class UserACLUpdatedEvent : BaseMessage
	{
		public static bool operator == (UserACLUpdatedEvent lhs, UserACLUpdatedEvent rhs)
		{
			if (((System.Object)lhs == null) && ((System.Object)rhs == null)) return true;
			if (((System.Object)lhs == null) || ((System.Object)rhs == null)) return false;
			return ((UserACLUpdatedEvent)lhs).Equals((System.Object)rhs);
		}
		public static bool operator != (UserACLUpdatedEvent lhs, UserACLUpdatedEvent rhs)
		{
			return (lhs == rhs) ? false : true;
		}
		override public bool Equals(System.Object obj)
		{
			if ((obj as UserACLUpdatedEvent) == null)
			{
				return false;
			}
			if (base.Equals(obj) == false)
			{
				return false;
			}
			UserACLUpdatedEvent B = (UserACLUpdatedEvent)obj;
			// acl is compared with the != that UserACLEntry provides.
			if (acl != B.acl) { return false; }
			if (action != B.action) { return false; }
			return true;
		}
		
		override public int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// The acl entry is nested inside its own acl element and serialized by UserACLEntry
			// itself.
			if (acl != null)
			{
				xmlWriter.WriteStartElement(null, "acl", null);
				acl.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			// action is always written, even though acl above is optional.
			xmlWriter.WriteElementString("action", action);
		}
		
		override public void DeserializeProperties(string sXML)
		{
			// A new UserACLEntry is created only when an acl element is found; otherwise acl keeps
			// its current value.
			string ttt1 = GetElement(sXML, "acl");
			if (ttt1 != "")
			{
				acl = new UserACLEntry();
				acl.DeserializeProperties(ttt1);
			}
			action = GetElement(sXML, "action");
		}
		
		// Constructor
		public UserACLUpdatedEvent()
		{
		}
		//****************************Mambers Variables***********************
		public UserACLEntry acl;
		public string action ;
	}
	/////////////////////////////////////////
	//Class GetACLListResponse
	public class GetACLListResponse : BaseResponse
	{
		public static bool operator == (GetACLListResponse lhs, GetACLListResponse rhs)
		{
			if (((System.Object)lhs == null) && ((System.Object)rhs == null)) return true;
			if (((System.Object)lhs == null) || ((System.Object)rhs == null)) return false;
			return ((GetACLListResponse)lhs).Equals((System.Object)rhs);
		}
		public static bool operator != (GetACLListResponse lhs, GetACLListResponse rhs)
		{
			return (lhs == rhs) ? false : true;
		}
		override public bool Equals(System.Object obj)
		{
			if ((obj as GetACLListResponse) == null)
			{
				return false;
			}
			if (base.Equals(obj) == false)
			{
				return false;
			}
			GetACLListResponse B = (GetACLListResponse)obj;
			// Null and non-null lists are unequal; two null lists count as equal.
			if ((aclList == null && B.aclList != null) || (aclList != null && B.aclList == null)) { return false; }
			if (aclList != null && B.aclList != null)
			{
				if (aclList.Length != B.aclList.Length) { return false; }
				// Entries are compared with UserACLEntry's != in order, so reordered lists are
				// unequal.
				for (int ind = 0; ind < aclList.Length; ind++) { if (aclList[ind] != B.aclList[ind]) { return false; } }
			}
			return true;
		}
		
		override public int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Each entry is written as a repeated aclList element, named after the list itself
			// rather than the item type; null entries are skipped.
			if (aclList != null)
			{
				foreach (UserACLEntry iii in aclList)
				{
					if (iii != null)
					{
						xmlWriter.WriteStartElement(null, "aclList", null);
						iii.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}
		
		override public void DeserializeProperties(string sXML)
		{
			int iii;
			string sss = "";
			// Entries are collected in a list first because their number is unknown until the scan
			// ends.
			ArrayList alTemp_aclList= new ArrayList();
			
			iii = 0;
			alTemp_aclList.Clear();
			// The by-reference cursor iii lets each GetElement call continue after the previous
			// match; an empty result ends the scan.
			sss = GetElement(sXML, "aclList", ref iii); while (sss!="") 
			{
				UserACLEntry aaaa = new UserACLEntry(); 
				aaaa.DeserializeProperties(sss);
				alTemp_aclList.Add(aaaa); sss=GetElement(sXML,"aclList",ref iii);
			}
			// With no aclList elements, aclList stays null instead of becoming an empty array.
			if (alTemp_aclList.Count>0)
			{
				aclList=new UserACLEntry[alTemp_aclList.Count]; 
				for (int s = 0 ; s < alTemp_aclList.Count ; s++)
				{aclList[s]=(UserACLEntry)alTemp_aclList[s];}
			}
		}
		
		// Constructor
		public GetACLListResponse()
		{
		}
		//****************************Mambers Variables***********************
		public UserACLEntry[] aclList ;
	}
	/////////////////////////////////////////
	//Class AddACLEntryRequest

	public class AddACLEntryRequest : BaseRequest
	{
		public static bool operator == (AddACLEntryRequest lhs, AddACLEntryRequest rhs)
		{
			if (((System.Object)lhs == null) && ((System.Object)rhs == null)) return true;
			if (((System.Object)lhs == null) || ((System.Object)rhs == null)) return false;
			return ((AddACLEntryRequest)lhs).Equals((System.Object)rhs);
		}
		public static bool operator != (AddACLEntryRequest lhs, AddACLEntryRequest rhs)
		{
			return (lhs == rhs) ? false : true;
		}
		override public bool Equals(System.Object obj)
		{
			if ((obj as AddACLEntryRequest) == null)
			{
				return false;
			}
			if (base.Equals(obj) == false)
			{
				return false;
			}
			AddACLEntryRequest B = (AddACLEntryRequest)obj;
			if (watcherId != B.watcherId) { return false; }
			if (watcherURI != B.watcherURI) { return false; }
			if (action != B.action) { return false; }
			if (level != B.level) { return false; }
			return true;
		}
		
		override public int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// All four fields are optional strings; a null field is left out of the XML entirely.
			if (watcherId != null) { xmlWriter.WriteElementString("watcherId", watcherId); }
			if (watcherURI != null) { xmlWriter.WriteElementString("watcherURI", watcherURI); }
			if (action != null) { xmlWriter.WriteElementString("action", action); }
			if (level != null) { xmlWriter.WriteElementString("level", level); }
		}
		
		override public void DeserializeProperties(string sXML)
		{
			// Each value is stored as GetElement returns it, without the empty-result check used
			// for nested objects.
			watcherId = GetElement(sXML, "watcherId");
			watcherURI = GetElement(sXML, "watcherURI");
			action = GetElement(sXML, "action");
			level = GetElement(sXML, "level");
		}
		
		// Constructor
		public AddACLEntryRequest()
		{
		}
		//****************************Mambers Variables***********************
		public string watcherId ;
		public string watcherURI ;
		public string action ;
		public string level ;
	}
	/////////////////////////////////////////
	//Class UpdateACLEntryRequest

	public class UpdateACLEntryRequest : BaseRequest
	{
		public static bool operator == (UpdateACLEntryRequest lhs, UpdateACLEntryRequest rhs)
		{
			if (((System.Object)lhs == null) && ((System.Object)rhs == null)) return true;
			if (((System.Object)lhs == null) || ((System.Object)rhs == null)) return false;
			return ((UpdateACLEntryRequest)lhs).Equals((System.Object)rhs);
		}
		public static bool operator != (UpdateACLEntryRequest lhs, UpdateACLEntryRequest rhs)
		{
			return (lhs == rhs) ? false : true;
		}
		override public bool Equals(System.Object obj)
		{
			if ((obj as UpdateACLEntryRequest) == null)
			{
				return false;
			}
			if (base.Equals(obj) == false)
			{
				return false;
			}
			UpdateACLEntryRequest B = (UpdateACLEntryRequest)obj;
			// acl is compared with UserACLEntry's != and action as a string.
			if (acl != B.acl) { return false; }
			if (action != B.action) { return false; }
			return true;
		}
		
		override public int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// A null acl writes nothing, while action below is always written.
			if (acl != null)
			{
				xmlWriter.WriteStartElement(null, "acl", null);
				acl.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			xmlWriter.WriteElementString("action", action);
		}
		
		override public void DeserializeProperties(string sXML)
		{
			// acl is rebuilt only when its element is present and non-empty.
			string ttt1 = GetElement(sXML, "acl");
			if (ttt1 != "")
			{
				acl = new UserACLEntry();
				acl.DeserializeProperties(ttt1);
			}
			action = GetElement(sXML, "action");
		}
		
		// Constructor
		public UpdateACLEntryRequest()
		{
		}
		//****************************Mambers Variables***********************
		public UserACLEntry acl;
		public string action ;
	}
	/////////////////////////////////////////
	//Class RemoveACLEntryRequest

	public class RemoveACLEntryRequest : BaseRequest
	{
		public static bool operator == (RemoveACLEntryRequest lhs, RemoveACLEntryRequest rhs)
		{
			if (((System.Object)lhs == null) && ((System.Object)rhs == null)) return true;
			if (((System.Object)lhs == null) || ((System.Object)rhs == null)) return false;
			return ((RemoveACLEntryRequest)lhs).Equals((System.Object)rhs);
		}
		public static bool operator != (RemoveACLEntryRequest lhs, RemoveACLEntryRequest rhs)
		{
			return (lhs == rhs) ? false : true;
		}
		override public bool Equals(System.Object obj)
		{
			if ((obj as RemoveACLEntryRequest) == null)
			{
				return false;
			}
			if (base.Equals(obj) == false)
			{
				return false;
			}
			RemoveACLEntryRequest B = (RemoveACLEntryRequest)obj;
			// Only the two watcher strings decide equality beyond the base part.
			if (watcherId != B.watcherId) { return false; }
			if (watcherURI != B.watcherURI) { return false; }
			return true;
		}
		
		override public int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		/// <summary>
		/// Each watcher field is written only when non-null.
		/// </summary>
		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			if (watcherId != null) { xmlWriter.WriteElementString("watcherId", watcherId); }
			if (watcherURI != null) { xmlWriter.WriteElementString("watcherURI", watcherURI); }
		}
		
		/// <summary>
		/// Both fields are read back as GetElement returns them, even when the element is missing.
		/// </summary>
		override public void DeserializeProperties(string sXML)
		{
			watcherId = GetElement(sXML, "watcherId");
			watcherURI = GetElement(sXML, "watcherURI");
		}
		
		// Constructor
		public RemoveACLEntryRequest()
		{
		}
		//****************************Mambers Variables***********************
		public string watcherId ;
		public string watcherURI ;
	}
}
