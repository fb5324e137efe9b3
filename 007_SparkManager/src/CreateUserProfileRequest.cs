/*
 * Request message wrapping an optional UserProfile, serialized as a nested userProfile element
 * whose contents the profile writes itself, and read back by handing that element's inner text to
 * a new profile.
 */
using System;

namespace SparkManager
{
	public class CreateUserProfileRequest : BaseRequest
	{
		public UserProfile userProfile ;
	
	     public static bool operator==(CreateUserProfileRequest lhs,CreateUserProfileRequest rhs)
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
	
		public static bool operator!=(CreateUserProfileRequest lhs,CreateUserProfileRequest rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  if( (obj as CreateUserProfileRequest) == (CreateUserProfileRequest) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				CreateUserProfileRequest e = (CreateUserProfileRequest) obj;
	
				// Compares the nested profiles with the != operator as UserProfile defines it,
				// after the base comparison has passed.
				if (userProfile != e.userProfile) return false;
	
				return true;
		}

		public override int GetHashCode()
		{
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
				// Add userProfile
				if (userProfile != null)
				{
					// A null profile writes no element at all, so nothing about it reaches the
					// XML.
					xmlWriter.WriteStartElement(null, "userProfile", null);
					userProfile.SerializeProperties(xmlWriter);
					xmlWriter.WriteEndElement();
				}
		}
	
		public override void DeserializeProperties( string sXML )
		{
				// For userProfile... 
				string sxyzuserProfile = GetElement( sXML, "userProfile" );
				
				// An empty result leaves userProfile as it was instead of clearing it to null.
				if (sxyzuserProfile != "")
				{
					userProfile = new UserProfile();
					userProfile.DeserializeProperties(sxyzuserProfile);
				}
		}
	}
}
