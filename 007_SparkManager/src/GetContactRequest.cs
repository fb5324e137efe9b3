/*
 * Asks for a single contact by id, with a details flag. Both fields are always written and are
 * read back by element name. Equality compares them after the base request comparison.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class GetContactRequest : BaseRequest
	{
		//
		//	GetContactRequest
		//
		public int id;
		/// <summary>
		/// Always serialized, false included, since it has no "specified" companion.
		/// </summary>
		public bool details;

		//
		//	==
		//
		static public bool operator == (GetContactRequest lhs, GetContactRequest rhs)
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
		static public bool operator != (GetContactRequest lhs, GetContactRequest rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			GetContactRequest rhs;

			rhs = obj as GetContactRequest;

			if(rhs == (GetContactRequest) null)
				return(false);

			if(base.Equals(obj) == false)
				return(false);

			GetContactRequest c = (GetContactRequest) obj;

			if(this.id != c.id) return false;
			if(this.details != c.details) return false;
		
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
			// id is always written, so 0 is sent as a real value rather than omitted.
			xmlWriter.WriteElementString ("id", System.Convert.ToString (this.id));
			base.WriteBoolElement (xmlWriter, "details", this.details);
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			// Neither element is checked for presence; whatever GetElementAsInt returns for a
			// missing id is stored as is.
			this.id = base.GetElementAsInt(sXML, "id");
			this.details = base.GetElementAsBool(sXML, "details");
		}	//	DeserializeProperties

	}	//	GetContactRequest
}
