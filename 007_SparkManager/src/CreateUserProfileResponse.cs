/*
 * Response message carrying a profile id with a presence flag and a profile name; the flag decides
 * whether the id is written, and reading restores it from whether the id was found.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class CreateUserProfileResponse : BaseResponse
	{
		public int profileId ;
		/// <summary>
		/// Tracks whether profileId holds a real value, since an int field cannot be null.
		/// </summary>
		public System.Boolean profileIdSpecified;
		public string profileName;
	
	     public static bool operator==(CreateUserProfileResponse lhs,CreateUserProfileResponse rhs)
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
	
		public static bool operator!=(CreateUserProfileResponse lhs,CreateUserProfileResponse rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  if( (obj as CreateUserProfileResponse) == (CreateUserProfileResponse) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				CreateUserProfileResponse e = (CreateUserProfileResponse) obj;
	
				if (profileId != e.profileId) return false;
				if (profileIdSpecified != e.profileIdSpecified) return false;
				if (profileName != e.profileName) return false;
	
				return true;
		}

		public override int GetHashCode()
		{
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
				// With the flag false no profileId element is written, while profileName is always
				// written.
				if (profileIdSpecified)
				{
					xmlWriter.WriteElementString( "profileId", Convert.ToString( profileId ) );
				}
				xmlWriter.WriteElementString( "profileName", profileName );
		}
	
		public override void DeserializeProperties( string sXML )
		{
				// Starts false and is set through the ref argument of GetElementAsInt, then copied
				// into profileIdSpecified.
				bool profile_IdSet = false;
				profileId = GetElementAsInt(sXML, "profileId", ref profile_IdSet);
				profileIdSpecified = profile_IdSet;
				profileName = GetElement(sXML, "profileName");
		}
	}
}
