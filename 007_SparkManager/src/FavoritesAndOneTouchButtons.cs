/*
 * Defines the XML-transported data and message classes for favorites, one-touch buttons, busy
 * indicators and button label updates. Each class builds on XMLObject, BaseRequest, BaseResponse
 * or BaseMessage and adds the same three pieces. Value equality first calls the base Equals and
 * then compares each added field, using the nested types' own operators. SerializeProperties
 * writes each field as a child element on an XmlTextWriter. DeserializeProperties reads the same
 * element names back out of an XML string. Nested objects and arrays are written only when
 * non-null and rebuilt only when their element text comes back non-empty, so on a fresh object a
 * missing element leaves the field null.
 */
using System;
using System.Collections;
using System.Xml;
using Logger;

namespace SparkManager
{
#region XML_Objects
	//class Favorite
	//
	public class Favorite : XMLObject
	{
		#region Members

		/// <summary>
		/// Numeric key of the favorite; it is written and read as the "id" element and is compared
		/// in Equals.
		/// </summary>
		public int id;
		/// <summary>
		/// Holds one of three optional payloads: contact, feature or systemNumber. Each is emitted
		/// only when non-null and recreated on read only when its element is non-empty. Nothing
		/// here requires exactly one of them to be set.
		/// </summary>
		public FavoriteContact contact;
		public FavoriteFeature feature;
		public FavoriteSystemNumber systemNumber;
		public string label;
		#endregion

		#region Operators

		/// <summary>
		/// Both operands are cast to object before the null checks. Without the cast, lhs == null
		/// would call this operator again and recurse without end. Two nulls are equal, a single
		/// null is unequal, and otherwise Equals decides.
		/// </summary>
		public static bool operator ==(Favorite lhs, Favorite rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(Favorite lhs, Favorite rhs)
		{
			return !(lhs == rhs);
		}
		/// <summary>
		/// Returns false for null or a non-Favorite, because "as" yields null there and the
		/// null-null branch of == answers true. It then requires base equality and compares every
		/// field. Nested objects go through their overloaded != operators, so they are compared by
		/// value, and strings are compared by content.
		/// </summary>
		public override bool Equals(object obj) 
		{
			if (obj as Favorite == null) return false;
			if (!base.Equals(obj)) return false;
			Favorite rhs = (Favorite)obj;
			if (id != rhs.id) return false;
			if (contact != rhs.contact) return false;
			if (feature != rhs.feature) return false;
			if (systemNumber != rhs.systemNumber) return false;
			if (label != rhs.label) return false;
			return true;
		}
		/// <summary>
		/// Returns the base hash unchanged, so the fields compared in Equals here do not enter the
		/// hash.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		/// <summary>
		/// Writes id first, then each non-null nested object inside a wrapper element named after
		/// the field, then label. For example, id 7 with only a feature set produces an id element,
		/// a feature element holding the feature's own children, and a label element. The element
		/// names must match the ones DeserializeProperties looks up.
		/// </summary>
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("id", Convert.ToString(id));
			if (contact != null) 
			{
				xmlWriter.WriteStartElement(null, "contact", null);
				contact.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			if (feature != null) 
			{
				xmlWriter.WriteStartElement(null, "feature", null);
				feature.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			if (systemNumber != null) 
			{
				xmlWriter.WriteStartElement(null, "systemNumber", null);
				systemNumber.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			xmlWriter.WriteElementString("label", label);
		}
		/// <summary>
		/// An empty string from GetElement is treated as "element absent". In that case the nested
		/// field is not assigned, so it keeps whatever it held before (null on a new instance).
		/// Each nested object is created before its DeserializeProperties is called on the
		/// extracted inner XML.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			id = GetElementAsInt(sXML, "id");
			string sContact = GetElement(sXML, "contact");
			if(sContact != "")
			{
				contact = new FavoriteContact();
				contact.DeserializeProperties(sContact);
			}
			string sFeature = GetElement(sXML, "feature");
			if(sFeature != "")
			{
				feature = new FavoriteFeature();
				feature.DeserializeProperties(sFeature);
			}
			string sSystemNumber = GetElement(sXML, "systemNumber");
			if(sSystemNumber != "")
			{
				systemNumber = new FavoriteSystemNumber();
				systemNumber.DeserializeProperties(sSystemNumber);
			}
			label = GetElement(sXML, "label");
		}
		#endregion

	}

	//class AddFavoriteRequest
	//
	public class AddFavoriteRequest : BaseRequest
	{
		#region Members

		/// <summary>
		/// The favorite to add, carried inside a "data" element; position is sent alongside it as a
		/// plain integer.
		/// </summary>
		public Favorite data;
		public int position;
		#endregion

		#region Operators

		public static bool operator ==(AddFavoriteRequest lhs, AddFavoriteRequest rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(AddFavoriteRequest lhs, AddFavoriteRequest rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as AddFavoriteRequest == null) return false;
			if (!base.Equals(obj)) return false;
			AddFavoriteRequest rhs = (AddFavoriteRequest)obj;
			if (data != rhs.data) return false;
			if (position != rhs.position) return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		/// <summary>
		/// Skips the data element entirely when data is null but always writes position, so a
		/// request with no favorite still carries a position value.
		/// </summary>
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			if (data != null) 
			{
				xmlWriter.WriteStartElement(null, "data", null);
				data.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			xmlWriter.WriteElementString("position", Convert.ToString(position));
		}
		/// <summary>
		/// Position is read whether or not a data element was found.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			string sData = GetElement(sXML, "data");
			if(sData != "")
			{
				data = new Favorite();
				data.DeserializeProperties(sData);
			}
			position = GetElementAsInt(sXML, "position");
		}
		#endregion

	}


	//class AddOneTouchButtonRequest
	//
	public class AddOneTouchButtonRequest : BaseRequest
	{
		#region Members

		/// <summary>
		/// The button being added; it is serialized inside a "oneTouchButton" wrapper only when
		/// non-null.
		/// </summary>
		public OneTouchButton oneTouchButton;
		#endregion

		#region Operators

		public static bool operator ==(AddOneTouchButtonRequest lhs, AddOneTouchButtonRequest rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(AddOneTouchButtonRequest lhs, AddOneTouchButtonRequest rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as AddOneTouchButtonRequest == null) return false;
			if (!base.Equals(obj)) return false;
			AddOneTouchButtonRequest rhs = (AddOneTouchButtonRequest)obj;
			// Uses OneTouchButton's overloaded !=, so two requests with separate but field-equal
			// buttons compare equal.
			if (oneTouchButton != rhs.oneTouchButton) return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			if (oneTouchButton != null) 
			{
				xmlWriter.WriteStartElement(null, "oneTouchButton", null);
				oneTouchButton.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}
		public override void DeserializeProperties(string sXML)
		{
			string sOneTouchButton = GetElement(sXML, "oneTouchButton");
			if(sOneTouchButton != "")
			{
				oneTouchButton = new OneTouchButton();
				oneTouchButton.DeserializeProperties(sOneTouchButton);
			}
		}
		#endregion

	}


	//class AddOneTouchButtonResponse
	//
	public class AddOneTouchButtonResponse : BaseResponse
	{
		#region Members

		/// <summary>
		/// Identifier of the button, returned as the only field added to the base response.
		/// </summary>
		public int buttonId;
		#endregion

		#region Operators

		public static bool operator ==(AddOneTouchButtonResponse lhs, AddOneTouchButtonResponse rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(AddOneTouchButtonResponse lhs, AddOneTouchButtonResponse rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as AddOneTouchButtonResponse == null) return false;
			if (!base.Equals(obj)) return false;
			AddOneTouchButtonResponse rhs = (AddOneTouchButtonResponse)obj;
			if (buttonId != rhs.buttonId) return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		/// <summary>
		/// Writes buttonId as its decimal text via Convert.ToString and reads it back with
		/// GetElementAsInt.
		/// </summary>
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("buttonId", Convert.ToString(buttonId));
		}
		public override void DeserializeProperties(string sXML)
		{
			buttonId = GetElementAsInt(sXML, "buttonId");
		}
		#endregion

	}


	//class BusyIndicator
	//
	public class BusyIndicator : XMLObject
	{
		#region Members

		/// <summary>
		/// Location, extension and state of a busy indicator. It is nested inside
		/// FavoriteSystemNumber; all three fields are always written, with no null checks on the
		/// strings.
		/// </summary>
		public int buttonLocation;
		public string extension;
		public string state;
		#endregion

		#region Operators

		public static bool operator ==(BusyIndicator lhs, BusyIndicator rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(BusyIndicator lhs, BusyIndicator rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as BusyIndicator == null) return false;
			if (!base.Equals(obj)) return false;
			BusyIndicator rhs = (BusyIndicator)obj;
			if (buttonLocation != rhs.buttonLocation) return false;
			if (extension != rhs.extension) return false;
			if (state != rhs.state) return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		/// <summary>
		/// Element order is buttonLocation, extension, state; lookup on read is by name through
		/// GetElement.
		/// </summary>
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("buttonLocation", Convert.ToString(buttonLocation));
			xmlWriter.WriteElementString("extension", extension);
			xmlWriter.WriteElementString("state", state);
		}
		public override void DeserializeProperties(string sXML)
		{
			buttonLocation = GetElementAsInt(sXML, "buttonLocation");
			extension = GetElement(sXML, "extension");
			state = GetElement(sXML, "state");
		}
		#endregion

	}


	//class ChangeOneTouchButtonRequest
	//
	public class ChangeOneTouchButtonRequest : BaseRequest
	{
		#region Members

		/// <summary>
		/// Same layout and wire format as AddOneTouchButtonRequest, a single optional
		/// "oneTouchButton" element; only the request type differs.
		/// </summary>
		public OneTouchButton oneTouchButton;
		#endregion

		#region Operators

		public static bool operator ==(ChangeOneTouchButtonRequest lhs, ChangeOneTouchButtonRequest rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(ChangeOneTouchButtonRequest lhs, ChangeOneTouchButtonRequest rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as ChangeOneTouchButtonRequest == null) return false;
			if (!base.Equals(obj)) return false;
			ChangeOneTouchButtonRequest rhs = (ChangeOneTouchButtonRequest)obj;
			if (oneTouchButton != rhs.oneTouchButton) return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			if (oneTouchButton != null) 
			{
				xmlWriter.WriteStartElement(null, "oneTouchButton", null);
				oneTouchButton.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}
		public override void DeserializeProperties(string sXML)
		{
			string sOneTouchButton = GetElement(sXML, "oneTouchButton");
			if(sOneTouchButton != "")
			{
				oneTouchButton = new OneTouchButton();
				oneTouchButton.DeserializeProperties(sOneTouchButton);
			}
		}
		#endregion

	}

	//class DeleteFavoriteRequest
	//
	public class DeleteFavoriteRequest : BaseRequest
	{
		#region Members

		/// <summary>
		/// The -1 defaults and updateRequested = true apply only to objects built in code.
		/// DeserializeProperties overwrites all three with whatever the XML helpers return.
		/// </summary>
		public int id = -1;
		public int position = -1;
		public bool updateRequested = true;

		#endregion

		#region Operators

		public static bool operator ==(DeleteFavoriteRequest lhs, DeleteFavoriteRequest rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(DeleteFavoriteRequest lhs, DeleteFavoriteRequest rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as DeleteFavoriteRequest == null) return false;
			if (!base.Equals(obj)) return false;
			DeleteFavoriteRequest rhs = (DeleteFavoriteRequest)obj;
			if (id != rhs.id) return false;
			if (position != rhs.position) return false;
			if (updateRequested != rhs.updateRequested) return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		/// <summary>
		/// Integers are written with Convert.ToString, so the -1 default goes out as "-1". The
		/// boolean goes through the inherited WriteBoolElement helper, and GetElementAsBool is its
		/// counterpart on read.
		/// </summary>
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("id", Convert.ToString(id));
			xmlWriter.WriteElementString("position", Convert.ToString(position));
			WriteBoolElement(xmlWriter, "updateRequested", updateRequested);
		}
		/// <summary>
		/// Assigns every field unconditionally. The constructor defaults therefore do not survive a
		/// read; the values come from GetElementAsInt and GetElementAsBool.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			id = GetElementAsInt(sXML, "id");
			position = GetElementAsInt(sXML, "position");
			updateRequested = GetElementAsBool(sXML, "updateRequested");
		}
		#endregion

	}

	//class FavoriteAttribute
	//
	public class FavoriteAttribute : XMLObject
	{
		#region Members

		/// <summary>
		/// A name/value pair listed under FavoriteFeature.attributeList.
		/// </summary>
		public string name;
		public string value;
		#endregion

		#region Operators

		public static bool operator ==(FavoriteAttribute lhs, FavoriteAttribute rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(FavoriteAttribute lhs, FavoriteAttribute rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as FavoriteAttribute == null) return false;
			if (!base.Equals(obj)) return false;
			FavoriteAttribute rhs = (FavoriteAttribute)obj;
			if (name != rhs.name) return false;
			if (value != rhs.value) return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		/// <summary>
		/// The name element is always written, but value is omitted when null. On read, the value
		/// comes from GetElement regardless, so a null value is not restored as null.
		/// </summary>
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("name", name);
			if (value != null)
				xmlWriter.WriteElementString("value", value);
		}
		public override void DeserializeProperties(string sXML)
		{
			name = GetElement(sXML, "name");
			value = GetElement(sXML, "value");
		}
		#endregion

	}

	//class FavoriteContact
	//
	public class FavoriteContact : XMLObject
	{
		#region Members

		/// <summary>
		/// Contact reference inside a favorite: a numeric id, an optional ContactNumber in "data",
		/// and name strings.
		/// </summary>
		public int contactId;
		public ContactNumber data;
		public string lastName;
		public string firstName;
		#endregion

		#region Operators

		public static bool operator ==(FavoriteContact lhs, FavoriteContact rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(FavoriteContact lhs, FavoriteContact rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as FavoriteContact == null) return false;
			if (!base.Equals(obj)) return false;
			FavoriteContact rhs = (FavoriteContact)obj;
			if (contactId != rhs.contactId) return false;
			// ContactNumber is compared with its own != operator, so equality reaches into the
			// nested number's fields.
			if (data != rhs.data) return false;
			if (lastName != rhs.lastName) return false;
			if (firstName != rhs.firstName) return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		/// <summary>
		/// Order on the wire is contactId, optional data wrapper, lastName, firstName.
		/// </summary>
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("contactId", Convert.ToString(contactId));
			if (data != null) 
			{
				xmlWriter.WriteStartElement(null, "data", null);
				data.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			xmlWriter.WriteElementString("lastName", lastName);
			xmlWriter.WriteElementString("firstName", firstName);
		}
		/// <summary>
		/// data is created only when the "data" element text is non-empty; otherwise it keeps its
		/// previous value.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			contactId = GetElementAsInt(sXML, "contactId");
			string sData = GetElement(sXML, "data");
			if(sData != "")
			{
				data = new ContactNumber();
				data.DeserializeProperties(sData);
			}
			lastName = GetElement(sXML, "lastName");
			firstName = GetElement(sXML, "firstName");
		}
		#endregion

	}

	//class FavoriteFeature
	//
	public class FavoriteFeature : XMLObject
	{
		#region Members

		/// <summary>
		/// Feature entry of a favorite, with scalar fields plus an optional array of attributes.
		/// </summary>
		public int id;
		public string fnu;
		public string address;
		public int location;
		public FavoriteAttribute[] attributeList;
		#endregion

		#region Operators

		public static bool operator ==(FavoriteFeature lhs, FavoriteFeature rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(FavoriteFeature lhs, FavoriteFeature rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as FavoriteFeature == null) return false;
			if (!base.Equals(obj)) return false;
			FavoriteFeature rhs = (FavoriteFeature)obj;
			if (id != rhs.id) return false;
			if (fnu != rhs.fnu) return false;
			if (address != rhs.address) return false;
			if (location != rhs.location) return false;
			// Treats one null and one non-null list as unequal. Two null lists pass on to the end
			// and compare equal.
			if (attributeList == null && rhs.attributeList != null || attributeList != null && rhs.attributeList == null) return false;
			if (attributeList != null && rhs.attributeList != null) 
			{
				// When both lists exist, lengths must match and elements are compared pairwise by
				// index with FavoriteAttribute's !=. Order matters: [a,b] is not equal to [b,a].
				if (attributeList.Length != rhs.attributeList.Length) return false;
				for (int iattributeList = 0; iattributeList < attributeList.Length; iattributeList++)
				{
					if (attributeList[iattributeList] != rhs.attributeList[iattributeList]) return false;
				}
			}
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		/// <summary>
		/// The attribute list goes into one "attributeList" element with one "attribute" child per
		/// non-null entry. Null entries are skipped, so a list of three with one null writes only
		/// two children.
		/// </summary>
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("id", Convert.ToString(id));
			xmlWriter.WriteElementString("fnu", fnu);
			xmlWriter.WriteElementString("address", address);
			xmlWriter.WriteElementString("location", Convert.ToString(location));
			if(attributeList != null) 
			{
				xmlWriter.WriteStartElement(null, "attributeList" , null);
				foreach (FavoriteAttribute xmlItem in attributeList) 
				{
					if (xmlItem != null) 
					{
						xmlWriter.WriteStartElement(null, "attribute", null);
						xmlItem.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
		}
		/// <summary>
		/// Reads the scalar fields by name, then collects each "attribute" child of the
		/// "attributeList" section into a temporary ArrayList before copying it into a typed array.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			string sItem = "";
			ArrayList itemArray = new ArrayList();
			int pos = 0;
			id = GetElementAsInt(sXML, "id");
			fnu = GetElement(sXML, "fnu");
			address = GetElement(sXML, "address");
			location = GetElementAsInt(sXML, "location");
			pos = 0;
			itemArray.Clear();
			string attributeListSubXml = GetElement(sXML, "attributeList");
			// Every call is given the same pos by reference, so repeated calls step through
			// successive "attribute" elements. The first empty string ends the loop.
			sItem = GetElement(attributeListSubXml, "attribute", ref pos);
			while(sItem != "")
			{
				FavoriteAttribute xmlItem = new FavoriteAttribute();
				xmlItem.DeserializeProperties(sItem);
				itemArray.Add(xmlItem);
				sItem = GetElement(attributeListSubXml, "attribute", ref pos);
			}
			// The array is assigned only when at least one item was read. An empty or missing list
			// therefore leaves attributeList as it was (null on a fresh object) rather than
			// creating a zero-length array.
			if(itemArray.Count > 0) 
			{
				attributeList = new FavoriteAttribute [itemArray.Count];
				for(int i = 0; i < itemArray.Count; i++)
					attributeList[i] = (FavoriteAttribute)itemArray[i];
			}
		}
		#endregion

	}

	//class FavoriteSystemNumber
	//
	public class FavoriteSystemNumber : XMLObject
	{
		#region Members

		/// <summary>
		/// Container for an optional one-touch button and an optional busy indicator; either, both
		/// or neither may be present.
		/// </summary>
		public OneTouchButton oneTouchButton;
		public BusyIndicator busyIndicator;
		#endregion

		#region Operators

		public static bool operator ==(FavoriteSystemNumber lhs, FavoriteSystemNumber rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(FavoriteSystemNumber lhs, FavoriteSystemNumber rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as FavoriteSystemNumber == null) return false;
			if (!base.Equals(obj)) return false;
			FavoriteSystemNumber rhs = (FavoriteSystemNumber)obj;
			if (oneTouchButton != rhs.oneTouchButton) return false;
			if (busyIndicator != rhs.busyIndicator) return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		/// <summary>
		/// Each part is written in its own named wrapper only when non-null. The wrapper names
		/// "oneTouchButton" and "busyIndicator" are the keys DeserializeProperties uses.
		/// </summary>
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			if (oneTouchButton != null) 
			{
				xmlWriter.WriteStartElement(null, "oneTouchButton", null);
				oneTouchButton.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			if (busyIndicator != null) 
			{
				xmlWriter.WriteStartElement(null, "busyIndicator", null);
				busyIndicator.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}
		/// <summary>
		/// The two parts are read independently, so an absent busyIndicator does not stop
		/// oneTouchButton from being rebuilt, and the reverse also holds.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			string sOneTouchButton = GetElement(sXML, "oneTouchButton");
			if(sOneTouchButton != "")
			{
				oneTouchButton = new OneTouchButton();
				oneTouchButton.DeserializeProperties(sOneTouchButton);
			}
			string sBusyIndicator = GetElement(sXML, "busyIndicator");
			if(sBusyIndicator != "")
			{
				busyIndicator = new BusyIndicator();
				busyIndicator.DeserializeProperties(sBusyIndicator);
			}
		}
		#endregion

	}

	//class OneTouchButton
	//
	public class OneTouchButton : XMLObject
	{
		#region Members

		/// <summary>
		/// A single one-touch button. This type is reused by the add and change requests, by
		/// FavoriteSystemNumber and by the list-updated event.
		/// </summary>
		public int buttonId;
		public int buttonLocation;
		public string address;
		public string label;
		public bool readOnly;
		#endregion

		#region Operators

		public static bool operator ==(OneTouchButton lhs, OneTouchButton rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(OneTouchButton lhs, OneTouchButton rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as OneTouchButton == null) return false;
			if (!base.Equals(obj)) return false;
			OneTouchButton rhs = (OneTouchButton)obj;
			if (buttonId != rhs.buttonId) return false;
			if (buttonLocation != rhs.buttonLocation) return false;
			if (address != rhs.address) return false;
			if (label != rhs.label) return false;
			if (readOnly != rhs.readOnly) return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("buttonId", Convert.ToString(buttonId));
			xmlWriter.WriteElementString("buttonLocation", Convert.ToString(buttonLocation));
			xmlWriter.WriteElementString("address", address);
			xmlWriter.WriteElementString("label", label);
			// readOnly goes through the inherited WriteBoolElement helper rather than
			// WriteElementString, paired with GetElementAsBool on read.
			WriteBoolElement(xmlWriter, "readOnly", readOnly);
		}
		public override void DeserializeProperties(string sXML)
		{
			buttonId = GetElementAsInt(sXML, "buttonId");
			buttonLocation = GetElementAsInt(sXML, "buttonLocation");
			address = GetElement(sXML, "address");
			label = GetElement(sXML, "label");
			readOnly = GetElementAsBool(sXML, "readOnly");
		}
		#endregion

	}

	//class OneTouchButtonListUpdatedEvent
	//
	public class OneTouchButtonListUpdatedEvent : BaseMessage
	{
		#region Members

		/// <summary>
		/// The full list of buttons carried by the event; it is null when the event holds no
		/// buttons.
		/// </summary>
		public OneTouchButton[] updatedOneTouchList;
		#endregion

		#region Operators

		public static bool operator ==(OneTouchButtonListUpdatedEvent lhs, OneTouchButtonListUpdatedEvent rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(OneTouchButtonListUpdatedEvent lhs, OneTouchButtonListUpdatedEvent rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as OneTouchButtonListUpdatedEvent == null) return false;
			if (!base.Equals(obj)) return false;
			OneTouchButtonListUpdatedEvent rhs = (OneTouchButtonListUpdatedEvent)obj;
			// The null and length rules match FavoriteFeature.Equals. Two events are equal only if
			// both lists are null, or both have the same length with field-equal buttons at each
			// index.
			if (updatedOneTouchList == null && rhs.updatedOneTouchList != null || updatedOneTouchList != null && rhs.updatedOneTouchList == null) return false;
			if (updatedOneTouchList != null && rhs.updatedOneTouchList != null) 
			{
				if (updatedOneTouchList.Length != rhs.updatedOneTouchList.Length) return false;
				for (int iupdatedOneTouchList = 0; iupdatedOneTouchList < updatedOneTouchList.Length; iupdatedOneTouchList++)
				{
					if (updatedOneTouchList[iupdatedOneTouchList] != rhs.updatedOneTouchList[iupdatedOneTouchList]) return false;
				}
			}
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		/// <summary>
		/// The list wrapper is "updatedOneTouchList", and each non-null button goes in a child
		/// named "oneTouchButtons". A null entry is skipped, which shifts the positions of later
		/// buttons once the event is read back.
		/// </summary>
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			if(updatedOneTouchList != null) 
			{
				xmlWriter.WriteStartElement(null, "updatedOneTouchList" , null);
				foreach (OneTouchButton xmlItem in updatedOneTouchList) 
				{
					if (xmlItem != null) 
					{
						xmlWriter.WriteStartElement(null, "oneTouchButtons", null);
						xmlItem.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
		}
		/// <summary>
		/// Walks the "oneTouchButtons" children of the "updatedOneTouchList" section with a shared
		/// position cursor. The child name must stay identical to the one SerializeProperties
		/// writes, or no items are found.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			string sItem = "";
			ArrayList itemArray = new ArrayList();
			int pos = 0;
			pos = 0;
			itemArray.Clear();
			string updatedOneTouchListSubXml = GetElement(sXML, "updatedOneTouchList");
			sItem = GetElement(updatedOneTouchListSubXml, "oneTouchButtons", ref pos);
			while(sItem != "")
			{
				OneTouchButton xmlItem = new OneTouchButton();
				xmlItem.DeserializeProperties(sItem);
				itemArray.Add(xmlItem);
				sItem = GetElement(updatedOneTouchListSubXml, "oneTouchButtons", ref pos);
			}
			// When no buttons were found, updatedOneTouchList is not assigned, so an empty list on
			// the wire reads back as null rather than a zero-length array.
			if(itemArray.Count > 0) 
			{
				updatedOneTouchList = new OneTouchButton [itemArray.Count];
				for(int i = 0; i < itemArray.Count; i++)
					updatedOneTouchList[i] = (OneTouchButton)itemArray[i];
			}
		}
		#endregion

	}

	//class UpdateLabelRequest
	//
	public class UpdateLabelRequest : BaseRequest
	{
		#region Members

		/// <summary>
		/// Identifies the button whose label changes, as a nested PersonalButtonId object;
		/// buttonLabel is the new text.
		/// </summary>
		public PersonalButtonId buttonId;
		public string buttonLabel;
		#endregion

		#region Operators

		public static bool operator ==(UpdateLabelRequest lhs, UpdateLabelRequest rhs)
		{
			if ((object)lhs == null && (object)rhs == null) return true;
			if ((object)lhs == null || (object)rhs == null) return false;
			return lhs.Equals(rhs);
		}
		public static bool operator !=(UpdateLabelRequest lhs, UpdateLabelRequest rhs)
		{
			return !(lhs == rhs);
		}
		public override bool Equals(object obj) 
		{
			if (obj as UpdateLabelRequest == null) return false;
			if (!base.Equals(obj)) return false;
			UpdateLabelRequest rhs = (UpdateLabelRequest)obj;
			if (buttonId != rhs.buttonId) return false;
			if (buttonLabel != rhs.buttonLabel) return false;
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

	    #region Methods for Transport Communication

		/// <summary>
		/// buttonId is written in a "buttonId" wrapper only when non-null, while buttonLabel is
		/// always written.
		/// </summary>
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			if (buttonId != null) 
			{
				xmlWriter.WriteStartElement(null, "buttonId", null);
				buttonId.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			xmlWriter.WriteElementString("buttonLabel", buttonLabel);
		}
		/// <summary>
		/// buttonId is rebuilt only when its element text is non-empty; buttonLabel is read
		/// unconditionally.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			string sButtonId = GetElement(sXML, "buttonId");
			if(sButtonId != "")
			{
				buttonId = new PersonalButtonId();
				buttonId.DeserializeProperties(sButtonId);
			}
			buttonLabel = GetElement(sXML, "buttonLabel");
		}
		#endregion

	}

#endregion

}
