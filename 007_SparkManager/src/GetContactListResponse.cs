/*
 * A contact list returned to the caller, with an optional flag saying whether the request's limit
 * cut the list short. Contacts go inside a list wrapper, one contact element per non-null entry,
 * and are read back by scanning only that wrapper. limitedByRequest follows the same
 * value-plus-specified pattern as the request's limit. Equality checks the base state, compares
 * each contact by value, then compares both flags.
 */
using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
	public class GetContactListResponse : BaseResponse
	{
		//
		//	GetContactListResponse
		//
		public Contact[] list;
		/// <summary>
		/// Written only when limitedByRequestSpecified is true; otherwise it is left out of the
		/// XML.
		/// </summary>
		public bool limitedByRequest;
		public bool limitedByRequestSpecified;

		//
		//	==
		//
		static public bool operator == (GetContactListResponse lhs, GetContactListResponse rhs)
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
		static public bool operator != (GetContactListResponse lhs, GetContactListResponse rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			GetContactListResponse rhs;

			rhs = obj as GetContactListResponse;

			if(rhs == (GetContactListResponse) null)
				return(false);

			if(base.Equals(obj) == false)
				return(false);

			GetContactListResponse c = (GetContactListResponse) obj;

			// A null list and a non-null list differ, even when the non-null one is empty.
			if((this.list == null && c.list != null) || (this.list != null && c.list == null)) return false;
			if(this.list != null && c.list != null)
			{
				if(this.list.Length != c.list.Length) return false;
				for(int i = 0; i < this.list.Length; i++)
					if(this.list[i] != c.list[i]) return false;
			}
			if(this.limitedByRequest != c.limitedByRequest) return false;
			if(this.limitedByRequestSpecified != c.limitedByRequestSpecified) return false;
		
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
			// A null list writes nothing, an empty list writes an empty wrapper, and null contacts
			// are skipped.
			if(this.list != null)
			{
				xmlWriter.WriteStartElement((string)null, "list", (string)null);
				for(int i = 0; i < list.Length; i++)
				{
					if(this.list[i] != (Contact) null)
					{
						xmlWriter.WriteStartElement((string)null, "contact", (string)null);
						this.list[i].SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement ();
					}
				}
				xmlWriter.WriteEndElement ();
			}
			if(this.limitedByRequestSpecified == true)
				base.WriteBoolElement (xmlWriter, "limitedByRequest", this.limitedByRequest);
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			string sItem = "";
			ArrayList lItems = new ArrayList();
			bool bActualValue = false;

			int nIndex = 0;
			lItems.Clear();
			// Contacts are searched only within the list wrapper's text.
			string listXML = base.GetElement(sXML, "list");
			sItem = base.GetElement(listXML, "contact", ref nIndex);
			// Stops at the first empty result; nIndex carries the scan position between calls.
			while(sItem != "")
			{
				Contact list1 = new Contact();
				list1.DeserializeProperties(sItem);
				Contact sReturnItem = list1;
				lItems.Add(sReturnItem);
				sItem = base.GetElement(listXML, "contact", ref nIndex);
			}

			// With no contacts found, list keeps its old value (null on a fresh object), so an
			// empty array doesn't round-trip as empty.
			if(lItems.Count > 0)
			{
				this.list = new Contact[lItems.Count];
				for(int i = 0; i < lItems.Count; i++)
					this.list[i] = (Contact)lItems[i];
			}
			// The ref argument's result becomes limitedByRequestSpecified, pairing the flag with
			// this read.
			this.limitedByRequest = base.GetElementAsBool(sXML, "limitedByRequest", ref bActualValue);
			this.limitedByRequestSpecified = bActualValue;
		}	//	DeserializeProperties

	}	//	GetContactListResponse
}
