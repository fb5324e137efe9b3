/*
 * Reply wrapping one AspectRatio. It is written as a ratio element that contains the ratio's own
 * properties, and read back by handing that element's content to a new AspectRatio. Equality adds
 * a comparison of the ratio to the base check.
 */
namespace VELNOLIA.XML
{
	using System.Xml; 

	public class GetAspectRatioResponse : BaseResponse
	{
		public AspectRatio ratio;

		public static bool operator==( GetAspectRatioResponse lhs, 
			                           GetAspectRatioResponse rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( GetAspectRatioResponse lhs, 
			                           GetAspectRatioResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as GetAspectRatioResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			GetAspectRatioResponse objA = (GetAspectRatioResponse) obj;

			if( this.ratio != objA.ratio )
				return false;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public override void SerializeProperties( XmlTextWriter xmlWriter )			
		{
			// A null ratio writes nothing, so the reader finds no ratio element and leaves the
			// field as it was.
			if( this.ratio != null )
			{
				xmlWriter.WriteStartElement( null, "ratio", null );
				this.ratio.SerializeProperties( xmlWriter );
				xmlWriter.WriteEndElement();	
			}
		}

		public override void DeserializeProperties( string sXML )
		{						
			string sElement;
			 
			sElement = GetElement( sXML, "ratio" );
			// An empty element string is treated as absent, so no AspectRatio object is created.
			if( sElement != "" )
			{
				this.ratio = new AspectRatio();					
				this.ratio.DeserializeProperties( sElement );
			}
		}
	}
}
