/*
 * Requests instant messages, optionally narrowed by an IMFilter. The filter is nested as a filter
 * element only when it is set, and rebuilt on read only when that element's content is non-empty.
 * Equality checks the base request, then compares filters through IMFilter's operators.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class GetIMMessageRequest : BaseRequest
	{
		//
		//	GetIMMessageRequest
		//
		public IMFilter filter;

		//
		//	==
		//
		static public bool operator == (GetIMMessageRequest lhs, GetIMMessageRequest rhs)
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
		static public bool operator != (GetIMMessageRequest lhs, GetIMMessageRequest rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			GetIMMessageRequest rhs;

			rhs = obj as GetIMMessageRequest;

			if(rhs == (GetIMMessageRequest) null)
				return(false);

			if(base.Equals(obj) == false)
				return(false);

			GetIMMessageRequest c = (GetIMMessageRequest) obj;

			// IMFilter's != goes through its Equals, so two filters match when the base state and
			// all three of their fields match.
			if(this.filter != c.filter) return false;
		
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
			if(this.filter != (IMFilter) null)
			{
				xmlWriter.WriteStartElement((string)null, "filter", (string)null);
				this.filter.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement ();
			}
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			string element = base.GetElement(sXML, "filter");
			// Absent or empty filter content leaves filter as it was, which is null on a new
			// request.
			if(element != "")
			{
				this.filter = new IMFilter ();
				this.filter.DeserializeProperties(element);
			}
		}	//	DeserializeProperties

	}	//	GetIMMessageRequest
}
