/*
 * Response message returning a UserProfile in its data field, written as a nested data element and
 * rebuilt from that element's inner text when read.
 */
using System;

namespace SparkManager
{
	public class GetProfileInformationResponse : BaseResponse
	{
		public UserProfile data;
	
	     public static bool operator==(GetProfileInformationResponse lhs,GetProfileInformationResponse rhs)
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
	
		public static bool operator!=(GetProfileInformationResponse lhs,GetProfileInformationResponse rhs)
		{
				return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
		  if( (obj as GetProfileInformationResponse) == (GetProfileInformationResponse) null )
		  {
				return false;
		  }

				if ( !base.Equals(obj)) return false;
				GetProfileInformationResponse e = (GetProfileInformationResponse) obj;
	
				// The profiles are compared with UserProfile's own != operator once the base
				// comparison has passed.
				if (data != e.data) return false;
	
				return true;
		}

		public override int GetHashCode()
		{
				return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
				// Add data
				if (data != null)
				{
					// Only a non-null profile produces a data element; a null one leaves no trace
					// in the XML.
					xmlWriter.WriteStartElement(null, "data", null);
					data.SerializeProperties(xmlWriter);
					xmlWriter.WriteEndElement();
				}
		}
	
		public override void DeserializeProperties( string sXML )
		{
				// For data... 
				string sxyzdata = GetElement( sXML, "data" );
				
				// If GetElement returns an empty string, data keeps its previous value instead of
				// being reset.
				if (sxyzdata != "")
				{
					data = new UserProfile();
					data.DeserializeProperties(sxyzdata);
				}
		}
	}
}
