/*
 * Returns one optional contact. The contact is written as a nested contact element only when it is
 * non-null. On reading, it is rebuilt only when that element's content is non-empty, so a null
 * contact round-trips as null. Equality checks the base response and then compares the contact
 * through the != operator.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class GetContactResponse : BaseResponse
	{
		//
		//	GetContactResponse
		//
		public Contact contact;

		//
		//	==
		//
		static public bool operator == (GetContactResponse lhs, GetContactResponse rhs)
		{
			if((object) lhs == null && (object) rhs == null)
				return(true);

			if((object) lhs == null || (object) rhs == null)
				return(false);

			return(lhs.Equals(rhs));
		}	//	==

		//
		//	!=
		//
		static public bool operator != (GetContactResponse lhs, GetContactResponse rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			GetContactResponse rhs;

			rhs = obj as GetContactResponse;

			if(rhs == (GetContactResponse) null)
				return(false);

			if(base.Equals(obj) == false)
				return(false);

			GetContactResponse c = (GetContactResponse) obj;

			if(this.contact != c.contact) return false;
		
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
			// A null contact writes no element at all, not an empty one.
			if(this.contact != (Contact) null)
			{
				xmlWriter.WriteStartElement((string)null, "contact", (string)null);
				this.contact.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement ();
			}
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			string element = base.GetElement(sXML, "contact");
			// An empty result leaves contact unchanged rather than creating an empty Contact.
			if(element != "")
			{
				this.contact = new Contact ();
				this.contact.DeserializeProperties(element);
			}
		}	//	DeserializeProperties

	}	//	GetContactResponse
}
