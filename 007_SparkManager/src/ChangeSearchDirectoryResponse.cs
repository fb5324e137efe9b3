/*
 * Response message that carries one integer id, written to and read from an XML element named id;
 * two instances are equal when the base comparison passes and their ids match.
 */
using System;

namespace SparkManager
{
	public class ChangeSearchDirectoryResponse : BaseResponse
	{
		public int id;
		
		public static bool operator==(ChangeSearchDirectoryResponse lhs,ChangeSearchDirectoryResponse rhs)
		{
			// Casting to Object compares references, so these null checks do not recurse into this
			// operator.
			if( (Object) lhs == null && (Object) rhs == null )
			{
				return true;
			}
			
			if( (Object) lhs == null || (Object) rhs == null )
			{
				return false;
			}
			
			return lhs.Equals( rhs );
		}
		
		public static bool operator!=(ChangeSearchDirectoryResponse lhs,ChangeSearchDirectoryResponse rhs)
		{
			return !( lhs == rhs );
		}
		
		public override bool Equals(object obj)
		{
			// For a null or other-typed obj both sides are null, the overloaded == returns true,
			// and the method returns false.
			if( (obj as ChangeSearchDirectoryResponse) == (ChangeSearchDirectoryResponse) null )
			{
				return false;
			}
			
			if ( !base.Equals( obj ) )
			{
				return false;
			}
			
			ChangeSearchDirectoryResponse e = (ChangeSearchDirectoryResponse) obj;
			
			if ( id != e.id )
				return false;
				
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties( System.Xml.XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString( "id", System.Convert.ToString( id ) );
		}
		
		public override void DeserializeProperties( string sXML )
		{
			id = GetElementAsInt( sXML, "id" );
		}	
	}
}
