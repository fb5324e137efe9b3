/*
 * Defines a request that names a presence target by an optional contactId, a userId string and an
 * optional expires value. contactId and expires use Specified flags: each is written only when its
 * flag is set, and on read the flag records whether the element was present. userId is left out
 * when null. Equals compares the base state and then every field, including both flags.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{	
	public class GetPresenceRequest:BaseRequest
	{
		public int contactId;
		public bool contactIdSpecified;
		public string userId;
		public int expires;
		public bool expiresSpecified;

		public static bool operator == (GetPresenceRequest lhs, GetPresenceRequest rhs) 
		{
			if((object)lhs == null)
			{
				if((object)rhs == null)
					return true ;
				else
					return false ;
			}
			if((object)rhs == null)
				return false ;
			return lhs.Equals(rhs) ;
		}
		public static bool operator != (GetPresenceRequest lhs, GetPresenceRequest rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if((obj as GetPresenceRequest) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			GetPresenceRequest compare = (GetPresenceRequest)obj;
			// A value and its flag are compared separately, so contactId 0 with the flag cleared
			// differs from contactId 0 with the flag set.
			if(contactId != compare.contactId)
				return false ;
			if(contactIdSpecified != compare.contactIdSpecified)
				return false ;
			if(userId != compare.userId)
				return false ;
			if(expires != compare.expires)
				return false ;
			if(expiresSpecified != compare.expiresSpecified)
				return false ;
			return true ;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode() ;
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			if(contactIdSpecified)
				xmlWriter.WriteElementString("contactId",Convert.ToString(contactId));

			if(userId != null)
				xmlWriter.WriteElementString("userId",userId);
			if(expiresSpecified)
				xmlWriter.WriteElementString("expires",Convert.ToString(expires));
		}

		/// <summary>
		/// Both optional reads share elementFoundFlag, so each Specified field is copied from it
		/// immediately after its own read.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			bool elementFoundFlag = false;
			contactId = GetElementAsInt(sXML,"contactId",ref elementFoundFlag);
			contactIdSpecified = elementFoundFlag;
			userId = GetElement(sXML,"userId");
			expires = GetElementAsInt(sXML,"expires",ref elementFoundFlag);
			expiresSpecified = elementFoundFlag;
			return ;
		}

	}
}
