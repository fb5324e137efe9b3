/*
 * Event message announcing an added UserAddress, written as a nested userAddress element and
 * rebuilt from that element's inner text; equality checks the address after the base comparison.
 */
using System;

namespace SparkManager
{
	public class UserAddressAddedEvent : BaseMessage
	{
		public UserAddress userAddress ;
	
	     public static bool operator==(UserAddressAddedEvent lhs,UserAddressAddedEvent rhs)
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
	
		public static bool operator!=(UserAddressAddedEvent lhs,UserAddressAddedEvent rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  if( (obj as UserAddressAddedEvent) == (UserAddressAddedEvent) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				UserAddressAddedEvent e = (UserAddressAddedEvent) obj;
	
				// Uses the != operator of UserAddress, so its meaning of equality decides the
				// result.
				if (userAddress != e.userAddress) return false;
	
				return true;
		}

		public override int GetHashCode()
		{
				// The address is left out of the hash, which comes from the base alone.
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
				// Add userAddress
				if (userAddress != null)
				{
					// No element is written for a null address.
					xmlWriter.WriteStartElement(null, "userAddress", null);
					userAddress.SerializeProperties(xmlWriter);
					xmlWriter.WriteEndElement();
				}
		}
	
		public override void DeserializeProperties( string sXML )
		{
				// For userAddress... 
				string sxyzuserAddress = GetElement( sXML, "userAddress" );
				
				// When GetElement returns an empty string the existing userAddress is left in
				// place.
				if (sxyzuserAddress != "")
				{
					userAddress = new UserAddress();
					userAddress.DeserializeProperties(sxyzuserAddress);
				}
		}
	}
}
