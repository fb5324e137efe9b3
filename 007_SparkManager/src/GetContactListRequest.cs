/*
 * A contact-list request with an optional limit. The limit is paired with limitSpecified: the
 * limit element is written only when the flag is true. On reading, the flag is set from the value
 * the reader reports through its ref argument.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class GetContactListRequest : BaseRequest
	{
		//
		//	GetContactListRequest
		//
		public int limit;
		/// <summary>
		/// Must be true for limit to be sent. Equals compares both fields, so requests with
		/// limitSpecified false but limits of 5 and 10 still compare unequal.
		/// </summary>
		public bool limitSpecified;

		//
		//	==
		//
		static public bool operator == (GetContactListRequest lhs, GetContactListRequest rhs)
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
		static public bool operator != (GetContactListRequest lhs, GetContactListRequest rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			GetContactListRequest rhs;

			rhs = obj as GetContactListRequest;

			if(rhs == (GetContactListRequest) null)
				return(false);

			if(base.Equals(obj) == false)
				return(false);

			GetContactListRequest c = (GetContactListRequest) obj;

			if(this.limit != c.limit) return false;
			if(this.limitSpecified != c.limitSpecified) return false;
		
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
			if(this.limitSpecified == true)
				xmlWriter.WriteElementString ("limit", System.Convert.ToString (this.limit));
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			bool bActualValue = false;

			// bActualValue starts false and is set by the ref overload before it becomes
			// limitSpecified. A request sent with limitSpecified false and limit 5 omits the limit
			// element, so the 5 is not carried across.
			this.limit = base.GetElementAsInt(sXML, "limit", ref bActualValue);
			this.limitSpecified = bActualValue;
		}	//	DeserializeProperties

	}	//	GetContactListRequest
}
