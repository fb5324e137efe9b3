/*
 * Reply carrying one VideoClientOptions object, nested inside a clientOptions element when written
 * and rebuilt from that element when read. Equality adds a comparison of the options to the base
 * check.
 */
namespace VELNOLIA.XML
{
	using System.Xml;

	public class GetVideoClientOptionsResponse : BaseResponse
	{
		public VideoClientOptions clientOptions;

		public static bool operator==( GetVideoClientOptionsResponse lhs, 
			GetVideoClientOptionsResponse rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( GetVideoClientOptionsResponse lhs, 
			GetVideoClientOptionsResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as GetVideoClientOptionsResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			GetVideoClientOptionsResponse objA = (GetVideoClientOptionsResponse) obj;

			if( this.clientOptions != objA.clientOptions )
				return false;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public override void SerializeProperties( XmlTextWriter xmlWriter )			
		{
			// A null clientOptions writes no element; on reading, the missing element leaves
			// clientOptions unchanged, so a null field reads back as null only if the receiving
			// object started with null.
			if( this.clientOptions != null )
			{
				xmlWriter.WriteStartElement( null, "clientOptions", null );
				this.clientOptions.SerializeProperties( xmlWriter );
				xmlWriter.WriteEndElement();	
			}
		}

		public override void DeserializeProperties( string sXML )
		{						
			string sElement;

			sElement = GetElement( sXML, "clientOptions" ); 
			if( sElement != "" )
			{
				// A new object replaces any previous clientOptions rather than updating it in
				// place.
				this.clientOptions = new VideoClientOptions();
				this.clientOptions.DeserializeProperties( sElement );
			}			
		}    
	}
}
