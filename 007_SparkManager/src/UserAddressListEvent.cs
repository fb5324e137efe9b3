/*
 * Event message carrying an array of UserAddress objects, each written as a repeated userAddresses
 * element with no wrapper and read back in order through a shared cursor into an array.
 */
using System;

namespace SparkManager
{
	public class UserAddressListEvent : BaseMessage
	{
		public UserAddress[] userAddresses ;
	
	     public static bool operator==(UserAddressListEvent lhs,UserAddressListEvent rhs)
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
	
		public static bool operator!=(UserAddressListEvent lhs,UserAddressListEvent rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  if( (obj as UserAddressListEvent) == (UserAddressListEvent) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				UserAddressListEvent e = (UserAddressListEvent) obj;
	
				// A null array equals only another null, so null and empty arrays differ.
				if ( ( userAddresses == null && e.userAddresses != null ) ||
					( userAddresses != null && e.userAddresses == null ) )
				{
					return false;
				}
	
				if (userAddresses != null && e.userAddresses != null)
				{
					if ( userAddresses.Length != e.userAddresses.Length ) return false;
					
					for( int i = 0; i < userAddresses.Length ; i++ )
					{
						// Comparison is by position with UserAddress's != operator, so reordered
						// addresses are unequal.
						if ( userAddresses[i] != e.userAddresses[i] )
							return false;
					}
				}
	
				return true;
		}

		public override int GetHashCode()
		{
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
				// Add userAddresses
				if (userAddresses != null)
				{
					foreach( UserAddress elt in userAddresses )
					{
					    // Null items are skipped: three items with a null in the middle write two
					    // elements and read back as length two.
					    if ( elt == null) continue;
					    xmlWriter.WriteStartElement(null, "userAddresses", null);
					    elt.SerializeProperties(xmlWriter);
					    xmlWriter.WriteEndElement();
					}
				}
		}
	
		public override void DeserializeProperties( string sXML )
		{
				int at;
				string txt="";
	
				System.Collections.ArrayList Listuser_Addresseses = new System.Collections.ArrayList();
				at = 0;
				Listuser_Addresseses.Clear();
				
				// For userAddresses... 
				txt = GetElement( sXML, "userAddresses", ref at );
				// GetElement takes the cursor at by reference, and the loop ends at the first
				// empty result.
				while (txt != "")
				{
					UserAddress obj = new UserAddress();
					obj.DeserializeProperties(txt);
	
					Listuser_Addresseses.Add(obj);
	
					txt = GetElement( sXML, "userAddresses", ref at );
				}
				
				// With no matches the field keeps its old value rather than becoming null or
				// empty.
				if ( Listuser_Addresseses.Count > 0 )
				{
					userAddresses = new UserAddress[Listuser_Addresseses.Count];
					for( int ii = 0; ii < Listuser_Addresseses.Count; ii++ )
					{
							userAddresses[ii] = (UserAddress) Listuser_Addresseses[ii];
					}
				}
		}
	}
}
