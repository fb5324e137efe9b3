/*
 * Describes the other party on a call: a name, a far-end address and extension, and a contact id
 * and key. name, farEndAddress and contactId are always written. farEndExtension and contactKey
 * are left out when null, yet all five fields are read back by name either way. Equality compares
 * all five fields after the base check.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class RemoteUser : XMLObject
	{
		//
		//	RemoteUser
		//
		public string name;
		public string farEndAddress;
		public string farEndExtension;
		/// <summary>
		/// Always serialized, so 0 is written explicitly rather than left out.
		/// </summary>
		public int contactId;
		public string contactKey;

		//
		//	==
		//
		static public bool operator == (RemoteUser lhs, RemoteUser rhs)
		{
			if((object) lhs == null && (object) rhs == null)
				return(true);

			if((object) lhs == null || (object) rhs == null)
				return(false);

			return(lhs.Equals((object)rhs));
		}	//	==

		//
		//	!=
		//
		static public bool operator != (RemoteUser lhs, RemoteUser rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			RemoteUser rhs;

			rhs = obj as RemoteUser;

			if(rhs == (RemoteUser) null)
				return(false);

			if(base.Equals(obj) == false)
				return(false);

			RemoteUser c = (RemoteUser) obj;

			if(this.name != c.name) return false;
			if(this.farEndAddress != c.farEndAddress) return false;
			if(this.farEndExtension != c.farEndExtension) return false;
			if(this.contactId != c.contactId) return false;
			if(this.contactKey != c.contactKey) return false;
		
			return true;
		}	//	Equals	

		//
		//	GetHashCode
		//
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}	//	GetHashCode
	
		//
		//	SerializeProperties
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("name", this.name);
			xmlWriter.WriteElementString("farEndAddress", this.farEndAddress);
			// A null extension writes no element.
			if(this.farEndExtension != null)
				xmlWriter.WriteElementString("farEndExtension", this.farEndExtension);
			xmlWriter.WriteElementString ("contactId", System.Convert.ToString (this.contactId));
			// Same optional handling as farEndExtension: nothing is written while contactKey is
			// null.
			if(this.contactKey != null)
				xmlWriter.WriteElementString("contactKey", this.contactKey);
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			this.name = base.GetElement(sXML, "name");
			this.farEndAddress = base.GetElement(sXML, "farEndAddress");
			// Read even when it was omitted on write, so a null extension comes back as whatever
			// GetElement gives for a missing element.
			this.farEndExtension = base.GetElement(sXML, "farEndExtension");
			this.contactId = base.GetElementAsInt(sXML, "contactId");
			this.contactKey = base.GetElement(sXML, "contactKey");
		}	//	DeserializeProperties

	}	//	RemoteUser
}
