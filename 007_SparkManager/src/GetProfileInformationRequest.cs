/*
 * Request message holding a single integer profileId that round-trips through an XML element of
 * the same name, with equality layered on the base comparison.
 */
using System;

namespace SparkManager
{
	public class GetProfileInformationRequest : BaseRequest
	{
		public int profileId;
		
	     public static bool operator==(GetProfileInformationRequest lhs,GetProfileInformationRequest rhs)
		{
		  if( (Object) lhs == null && (Object) rhs == null )
		  {
				return true;
		  }

				// Only one side can be null here, so the instances differ; the Object casts avoid
				// recursing into this operator.
				if( (Object) lhs == null || (Object) rhs == null )
		  {
				return false;
		  }
		
		  //fall back to standard comparison check
				return lhs.Equals(rhs);
		}
	
		public static bool operator!=(GetProfileInformationRequest lhs,GetProfileInformationRequest rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  if( (obj as GetProfileInformationRequest) == (GetProfileInformationRequest) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				GetProfileInformationRequest e = (GetProfileInformationRequest) obj;
	
				if (profileId != e.profileId) return false;
	
				return true;
		}

		public override int GetHashCode()
		{
				// The hash is taken from the base alone, so profileId does not affect it.
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString( "profileId", Convert.ToString( profileId ) );
		}
	
		public override void DeserializeProperties( string sXML )
		{
			profileId = GetElementAsInt(sXML, "profileId" );
		}
	}
}
