/*
 * A request carrying four independent flags that pick which stored histories to clear. Each flag
 * is written as a boolean element and read back by name. Equality requires the base request to
 * compare equal and all four flags to match.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class ClearPhoneHistoryRequest : BaseRequest
	{
		//
		//	ClearPhoneHistoryRequest
		//
		public bool callHistory;
		public bool webHistory;
		public bool userSettingsHistory;
		public bool contactsHistory;

		//
		//	==
		//
		static public bool operator == (ClearPhoneHistoryRequest lhs, ClearPhoneHistoryRequest rhs)
		{
			// The object casts give a reference null check without recursing into this operator.
			if((object) lhs == null && (object) rhs == null)
				return(true);

			if((object) lhs == null || (object) rhs == null)
				return(false);

			return(lhs.Equals(rhs));
		}	//	==

		//
		//	!=
		//
		static public bool operator != (ClearPhoneHistoryRequest lhs, ClearPhoneHistoryRequest rhs)
		{
			return(!(lhs == rhs));
		}	//	!=

		//
		//	Equals
		//
		public override bool Equals(object obj)
		{
			ClearPhoneHistoryRequest rhs;

			rhs = obj as ClearPhoneHistoryRequest;

			if(rhs == (ClearPhoneHistoryRequest) null)
				return(false);

			// Base request state is compared before the flags.
			if(base.Equals(obj) == false)
				return(false);

			ClearPhoneHistoryRequest c = (ClearPhoneHistoryRequest) obj;

			if(this.callHistory != c.callHistory) return false;
			if(this.webHistory != c.webHistory) return false;
			if(this.userSettingsHistory != c.userSettingsHistory) return false;
			if(this.contactsHistory != c.contactsHistory) return false;
		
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
			// All four flags are always written, false values included, so every element is
			// present in the output.
			base.WriteBoolElement (xmlWriter, "callHistory", this.callHistory);
			base.WriteBoolElement (xmlWriter, "webHistory", this.webHistory);
			base.WriteBoolElement (xmlWriter, "userSettingsHistory", this.userSettingsHistory);
			base.WriteBoolElement (xmlWriter, "contactsHistory", this.contactsHistory);
		}	//	SerializeProperties

		//
		//	DeserializeProperties
		//
		public override void DeserializeProperties(string sXML)
		{
			// None of the flags has a "specified" companion. A missing element therefore can't be
			// told apart from whatever value GetElementAsBool yields for it.
			this.callHistory = base.GetElementAsBool(sXML, "callHistory");
			this.webHistory = base.GetElementAsBool(sXML, "webHistory");
			this.userSettingsHistory = base.GetElementAsBool(sXML, "userSettingsHistory");
			this.contactsHistory = base.GetElementAsBool(sXML, "contactsHistory");
		}	//	DeserializeProperties

	}	//	ClearPhoneHistoryRequest
}
