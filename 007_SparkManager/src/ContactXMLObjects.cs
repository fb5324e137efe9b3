/*
 * Defines the contact data model exchanged as XML: ContactNumber for one phone entry,
 * ContactDetails for address and company text, Contact for a full record, and ContactCache pairing
 * a contact with a message, handle and retry count. Each class gets value equality through paired
 * ==/!= operators and Equals, and reads and writes its fields through the XMLObject hooks. Nesting
 * follows ownership: children are written inside named elements, and when read back their text is
 * handed to fresh child objects. Enum fields travel as names via GetNameFromType and
 * GetTypeFromName.
 */
using System;
using System.Xml;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32;


namespace SparkManager
{
	//
	// CLASS: ContactNumber
	//
	public class ContactNumber : XMLObject
	{
		// Variables
		public string data;
		/// <summary>
		/// Written to XML as the name from ContactNumberType.GetNameFromType and read back through
		/// GetTypeFromName, not as a number.
		/// </summary>
		public ContactNumberType.TYPE type;
		public bool speedDial;
		public string fnKey;
		public string favorite;
		public string favPos;
		public string shortForm;

		// Operators
		public static bool operator == (ContactNumber lhs, ContactNumber rhs)
		{
			// Two nulls are equal and one null is unequal, all without calling Equals.
			if ( Object.ReferenceEquals (lhs, null) && Object.ReferenceEquals (rhs, null))
				return true;
			if ( Object.ReferenceEquals (lhs, null) || Object.ReferenceEquals (rhs, null))
				return false;
			return lhs.Equals (rhs);
		}

		public static bool operator != (ContactNumber lhs, ContactNumber rhs) 
		{
			return !(lhs == rhs);
		}

		// Equals
		public override bool Equals(object obj)
		{
			ContactNumber o = obj as ContactNumber;

			// Casting null calls the overloaded ==, which stops at ReferenceEquals, so this check
			// does not recurse.
			if (o == (ContactNumber) null)
				return false;

			// Base
			if (!base.Equals(obj))
				return false;

			// Variables: strings
			if (data != o.data)
				return false;

			// Variables: numeric, enumeration
			if (type != o.type)
				return false;
			if (speedDial != o.speedDial)
				return false;

			// Variables: strings
			if (fnKey != o.fnKey)
				return false;
			if (favorite != o.favorite)
				return false;
			if (favPos != o.favPos)
				return false;
			if (shortForm != o.shortForm)
				return false;

			// Return
			return true;
		}

		// GetHashCode
		public override int GetHashCode()
		{
			// Only the base hash is returned, so the number fields do not affect it.
			return base.GetHashCode();
		}

		// SerializeProperties
		public override void SerializeProperties (XmlTextWriter xmlWriter )
		{
			// Variables
			xmlWriter.WriteElementString("data", data);
			xmlWriter.WriteElementString("type", ContactNumberType.GetNameFromType(type));
			// Booleans are written with WriteBoolElement and read with GetElementAsBool, so both
			// must use the same text form.
			WriteBoolElement(xmlWriter, "speedDial", speedDial);
			xmlWriter.WriteElementString("fnKey", fnKey);
			xmlWriter.WriteElementString("favorite", favorite);
			xmlWriter.WriteElementString("favPos", favPos);
			xmlWriter.WriteElementString("shortForm", shortForm);
		}

		// DeserializeProperties
		public override void DeserializeProperties(string sXML)
		{
			// Variables
			data = GetElement (sXML, "data");
			// The type travels as text and is mapped back to the enum here.
			type = ContactNumberType.GetTypeFromName(GetElement(sXML, "type"));
			speedDial = GetElementAsBool(sXML,"speedDial");

			// Strings
			fnKey = GetElement (sXML, "fnKey");
			favorite = GetElement (sXML, "favorite");
			favPos = GetElement (sXML, "favPos");
			shortForm = GetElement (sXML, "shortForm");
		}
	}
	//
	// CLASS: ContactDetails
	//
	public class ContactDetails : XMLObject
	{
		// Variables
		public string nickName;
		public string middleInitials;
		public string company;
		public string street;
		public string city;
		public string state;
		public string zipCode;
		public string country;

		// Operators
		public static bool operator == (ContactDetails lhs, ContactDetails rhs)
		{
			if ( Object.ReferenceEquals (lhs, null) && Object.ReferenceEquals (rhs, null))
				return true;
			if ( Object.ReferenceEquals (lhs, null) || Object.ReferenceEquals (rhs, null))
				return false;
			return lhs.Equals (rhs);
		}

		public static bool operator != (ContactDetails lhs, ContactDetails rhs) 
		{
			return !(lhs == rhs);
		}

		// Equals
		public override bool Equals(object obj)
		{
			ContactDetails o = obj as ContactDetails;

			if (o == (ContactDetails) null)
				return false;

			// Base
			if (!base.Equals(obj))
				return false;

			// Variables: strings
			if (nickName != o.nickName)
				return false;
			if (middleInitials != o.middleInitials)
				return false;
			if (company != o.company)
				return false;
			if (street != o.street)
				return false;
			if (city != o.city)
				return false;
			if (state != o.state)
				return false;
			if (zipCode != o.zipCode)
				return false;
			if (country != o.country)
				return false;

			// Return
			return true;
		}

		// GetHashCode
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	
		// SerializeProperties
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Variables
			xmlWriter.WriteElementString("nickName", nickName);
			xmlWriter.WriteElementString("middleInitials", middleInitials);
			xmlWriter.WriteElementString("company", company);
			xmlWriter.WriteElementString("street", street);
			xmlWriter.WriteElementString("city", city);
			xmlWriter.WriteElementString("state", state);
			xmlWriter.WriteElementString("zipCode", zipCode);
			xmlWriter.WriteElementString("country", country);
		}
	
		// DeserializeProperties
		public override void DeserializeProperties(string sXML)
		{
			// Variables
			nickName = GetElement(sXML, "nickName");
			middleInitials = GetElement(sXML, "middleInitials");
			company = GetElement(sXML, "company");
			street = GetElement(sXML, "street");
			city = GetElement(sXML, "city");
			state = GetElement(sXML, "state");
			zipCode = GetElement(sXML, "zipCode");
			country = GetElement(sXML, "country");
		}
	}
	//
	// CLASS: Contact
	//
	public class Contact : XMLObject
	{
		// Variables
		public int id;
		public string stringId;
		public string userId;
		public string lastName;
		public string firstName;
		public string displayName;
		public string group;
		public bool isBuddy;
		public string URI;
		/// <summary>
		/// Written inside a numberList wrapper with one number element per non-null entry.
		/// </summary>
		public ContactNumber[] numberList;
		public string ringToneFilePath;
		public string imageFilePath;
		public string notes;
		public string primary;
		public string shortForm;
		/// <summary>
		/// Written inside a properties wrapper with one property element per non-null entry.
		/// </summary>
		public Property[] properties;
		public ContactDetails details;
		/// <summary>
		/// Serialized as a name through ContactDataSource.GetNameFromType.
		/// </summary>
		public ContactDataSource.TYPE dataSource;

		// -- Additional Contact Search Fields --
		public int searchRequestId;
		/// <summary>
		/// Both search fields are always written, zero included, and take part in equality.
		/// </summary>
		public int resultCount;

		// Operators
		public static bool operator == (Contact lhs, Contact rhs)
		{
			if ( Object.ReferenceEquals (lhs, null) && Object.ReferenceEquals (rhs, null))
				return true;
			if ( Object.ReferenceEquals (lhs, null) || Object.ReferenceEquals (rhs, null))
				return false;
			return lhs.Equals (rhs);
		}

		public static bool operator != (Contact lhs, Contact rhs) 
		{
			return !(lhs == rhs);
		}

		// Equals
		public override bool Equals(object obj)
		{
			Contact o = obj as Contact;

			// Casting null uses the overloaded ==, which does not re-enter Equals.
			if (o == (Contact) null)
				return false;

			// Base
			if (!base.Equals(obj))
				return false;

			// Variables: numeric, enumeration
			if (id != o.id)
				return false;

			// Variables: strings
			if (stringId != o.stringId)
				return false;
			if (userId != o.userId)
				return false;
			if (lastName != o.lastName)
				return false;
			if (firstName != o.firstName)
				return false;
			if (displayName != o.displayName)
				return false;
			if (group != o.group)
				return false;

			// Variables: numeric, enumeration
			if (isBuddy != o.isBuddy)
				return false;

			// Variables: strings
			if (URI != o.URI)
				return false;

			// Variables: array of objects
			if (numberList == null && o.numberList != null || numberList != null && o.numberList == null)
				return false;

			if (numberList != null && o.numberList != null)
			{
				if (numberList.Length != o.numberList.Length)
					return false;

				for(int count = 0; count < numberList.Length; count++)
				{
					// ContactNumber's overloaded != compares entries field by field, so lists
					// match only when each number matches in the same position.
					if (numberList[count] != o.numberList[count])
						return false;
				}
			}

			// Variables: strings
			if (ringToneFilePath != o.ringToneFilePath)
				return false;
			if (imageFilePath != o.imageFilePath)
				return false;
			if (notes != o.notes)
				return false;
			if (primary != o.primary)
				return false;
			if (shortForm != o.shortForm)
				return false;

			// Variables: array of objects
			if (properties == null && o.properties != null || properties != null && o.properties == null)
				return false;

			if (properties != null && o.properties != null)
			{
				if (properties.Length != o.properties.Length)
					return false;

				for(int count = 0; count < properties.Length; count++)
				{
					if (properties[count] != o.properties[count])
						return false;
				}
			}

			// Variables: objects
			if (details != o.details)
				return false;

			// Variables: numeric, enumeration
			if (dataSource != o.dataSource)
				return false;
			if (searchRequestId != o.searchRequestId)
				return false;
			if (resultCount != o.resultCount)
				return false;

			// Return
			return true;
		}

		// GetHashCode
		public override int GetHashCode()
		{
			// Only the base hash is returned, so none of the contact fields affect it.
			return base.GetHashCode();
		}
	
		// SerializeProperties
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Variables
			xmlWriter.WriteElementString("id", Convert.ToString(id));
			xmlWriter.WriteElementString("stringId", stringId);
			xmlWriter.WriteElementString("userId", userId);
			xmlWriter.WriteElementString("lastName", lastName);
			xmlWriter.WriteElementString("firstName", firstName);
			xmlWriter.WriteElementString("displayName", displayName);
			xmlWriter.WriteElementString("group", group);
			WriteBoolElement(xmlWriter, "isBuddy", isBuddy);
			// URI is the only string field skipped when null; the other strings are passed to
			// WriteElementString whatever their value.
			if (URI != null)
				xmlWriter.WriteElementString("URI", URI);
			if (numberList != null)
			{
				xmlWriter.WriteStartElement (null, "numberList", null);
				foreach(ContactNumber item in numberList)
				{
					// Null numbers are dropped, so [n1, null, n2] reads back as two numbers.
					if (item == null)
						continue;
					xmlWriter.WriteStartElement (null, "number", null);
					item.SerializeProperties (xmlWriter);
					xmlWriter.WriteEndElement ();
				} 
				xmlWriter.WriteEndElement ();
			}
			xmlWriter.WriteElementString("ringToneFilePath", ringToneFilePath);
			xmlWriter.WriteElementString("imageFilePath", imageFilePath);
			xmlWriter.WriteElementString("notes", notes);
			xmlWriter.WriteElementString("primary", primary);
			xmlWriter.WriteElementString("shortForm", shortForm);
			if (properties != null)
			{
				xmlWriter.WriteStartElement (null, "properties", null);
				foreach(Property item in properties)
				{
					if (item == null)
						continue;
					xmlWriter.WriteStartElement (null, "property", null);
					item.SerializeProperties (xmlWriter);
					xmlWriter.WriteEndElement ();
				} 
				xmlWriter.WriteEndElement ();
			}
			if (details != null)
			{
				xmlWriter.WriteStartElement (null, "details", null);
				details.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement ();
			}
			// The enum is written as its name, matching GetTypeFromName on the reading side.
			xmlWriter.WriteElementString("dataSource", ContactDataSource.GetNameFromType(dataSource));
			xmlWriter.WriteElementString("searchRequestId", Convert.ToString(searchRequestId));
			xmlWriter.WriteElementString("resultCount", Convert.ToString(resultCount));
		}
	
		// DeserializeProperties
		public override void DeserializeProperties(string sXML)
		{
			// Variables
			int index;
			string element = "";
			ArrayList array = new ArrayList();

			// Every field is assigned on each read, except the arrays and details, which are
			// assigned only when their elements hold content.
			id = GetElementAsInt(sXML, "id");
			stringId = GetElement(sXML, "stringId");
			userId = GetElement(sXML, "userId");
			lastName = GetElement(sXML, "lastName");
			firstName = GetElement(sXML, "firstName");
			displayName = GetElement(sXML, "displayName");
			group = GetElement(sXML, "group");
			isBuddy = GetElementAsBool(sXML, "isBuddy");
			URI = GetElement(sXML, "URI");
			index = 0;
			array.Clear ();
			// The local string numberList shadows the field, which is why the array is assigned
			// through this.numberList below.
			string numberList = GetElement(sXML, "numberList");
			// Numbers are searched only within the extracted wrapper text; index advances with
			// each call and an empty result ends the loop.
			element = GetElement (numberList, "number", ref index);
			while (element != "")
			{
				ContactNumber tempelement = new ContactNumber (); 
				tempelement.DeserializeProperties (element);
				array.Add (tempelement);
				element = GetElement (numberList, "number", ref index);
			}
			// When no number elements are found, numberList keeps its prior value, which is null
			// on a fresh Contact.
			if (array.Count > 0)
			{
				this.numberList = new ContactNumber[array.Count];
				for (int i=0; i < (array.Count); i++)
				{
					this.numberList[i] = (ContactNumber)array[i];
				}
			}
			ringToneFilePath = GetElement (sXML, "ringToneFilePath");
			imageFilePath = GetElement (sXML, "imageFilePath");
			notes = GetElement(sXML, "notes");
			primary = GetElement (sXML, "primary");
			shortForm = GetElement (sXML, "shortForm");
			// The index and list still hold state from the number loop; without this reset the
			// search would start from the old position and the cast to Property below would fail
			// on leftover ContactNumber objects.
			index = 0;
			array.Clear ();
			string Properties = GetElement(sXML, "properties");
			element = GetElement (Properties, "property", ref index);
			while (element != "")
			{
				Property tempelement = new Property (); 
				tempelement.DeserializeProperties (element);
				array.Add (tempelement);
				element = GetElement (Properties, "property", ref index);
			}
			if (array.Count > 0)
			{
				properties = new Property[array.Count];
				for (int i=0; i < (array.Count); i++)
				{
					this.properties[i] = (Property)array[i];
				}
			}
			string Details = GetElement(sXML, "details");
			// details is replaced only when the element has content; otherwise it keeps its
			// previous value.
			if (Details!="")
			{
				details = new ContactDetails();
				details.DeserializeProperties(Details);
			}
			// The source travels as a name and is mapped back to the enum here.
			dataSource = ContactDataSource.GetTypeFromName(GetElement(sXML, "dataSource"));
			searchRequestId = GetElementAsInt(sXML, "searchRequestId");
			resultCount = GetElementAsInt(sXML, "resultCount");
		}

	}

	//
	// CLASS: ContactCache
	//
	public class ContactCache : XMLObject
	{
		// Variables
		public string message;
		public string handle;
		public Contact contact;
		/// <summary>
		/// New instances start at 1, but DeserializeProperties overwrites this with the value read
		/// from the retries element.
		/// </summary>
		public int retries = 1;

		// Operators
		public static bool operator == (ContactCache lhs, ContactCache rhs)
		{
			if ( Object.ReferenceEquals (lhs, null) && Object.ReferenceEquals (rhs, null))
				return true;
			if ( Object.ReferenceEquals (lhs, null) || Object.ReferenceEquals (rhs, null))
				return false;
			return lhs.Equals (rhs);
		}

		public static bool operator != (ContactCache lhs, ContactCache rhs) 
		{
			return !(lhs == rhs);
		}

		// Equals
		public override bool Equals(object obj)
		{
			ContactCache o = obj as ContactCache;

			// The null cast selects the overloaded ==, which ends at ReferenceEquals without
			// calling Equals.
			if (o == (ContactCache) null)
				return false;

			// Base
			if (!base.Equals(obj))
				return false;

			// Variables: strings
			if (message != o.message)
				return false;
			// Strings compare by content, since string's == compares text.
			if (handle != o.handle)
				return false;

			// Variables: objects
			if (contact != o.contact)
				return false;

			// Variables: numeric, enumeration
			if (retries != o.retries)
				return false;

			// Return
			return true;
		}

		// GetHashCode
		public override int GetHashCode()
		{
			// Only the base hash is returned, so the cache fields do not affect it.
			return base.GetHashCode();
		}
	
		// SerializeProperties
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Variables
			xmlWriter.WriteElementString("message", message);
			xmlWriter.WriteElementString("handle", handle);
			// A null contact is simply omitted, and reading then leaves the field unchanged.
			if (contact != null)
			{
				xmlWriter.WriteStartElement (null, "contact", null);
				contact.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement ();
			}
			xmlWriter.WriteElementString("retries", Convert.ToString(retries));
		}
	
		// DeserializeProperties
		public override void DeserializeProperties(string sXML)
		{
			// Variables
			message = GetElement(sXML, "message");
			handle = GetElement(sXML, "handle");
			// The local string named Contact holds the element text; new Contact() below still
			// resolves to the class.
			string Contact = GetElement(sXML, "contact");
			if (Contact!="")
			{
				contact = new Contact();
				contact.DeserializeProperties(Contact);
			}
			// retries is always overwritten, so the default of 1 does not survive a read.
			retries = GetElementAsInt(sXML, "retries");
		}
	}
}
