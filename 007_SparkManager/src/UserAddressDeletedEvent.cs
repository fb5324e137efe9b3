/*
 * Event message identifying a deleted address by its string userAddressId, which goes to and from
 * a single XML element and must match for two events to be equal.
 */
using System;

namespace SparkManager
{
	public class UserAddressDeletedEvent : BaseMessage
	{
		public string userAddressId;
		
	     public static bool operator==(UserAddressDeletedEvent lhs,UserAddressDeletedEvent rhs)
		{
		  if( (Object) lhs == null && (Object) rhs == null )
		  {
				return true;
		  }

				if( (Object) lhs == null || (Object) rhs == null )
		  {
				return false;
		  }
		
		  //fall back to standard comparison check
				return lhs.Equals(rhs);
		}
	
		public static bool operator!=(UserAddressDeletedEvent lhs,UserAddressDeletedEvent rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  if( (obj as UserAddressDeletedEvent) == (UserAddressDeletedEvent) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				UserAddressDeletedEvent e = (UserAddressDeletedEvent) obj;
	
				// String != compares contents, so ids built separately but spelled the same count
				// as equal.
				if (userAddressId != e.userAddressId) return false;
	
				return true;
		}

		public override int GetHashCode()
		{
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString( "userAddressId", userAddressId );
		}
	
		public override void DeserializeProperties( string sXML )
		{
			// The id is always overwritten with the read result, so no earlier value remains.
			userAddressId = GetElement(sXML, "userAddressId");
		}
	}
}
