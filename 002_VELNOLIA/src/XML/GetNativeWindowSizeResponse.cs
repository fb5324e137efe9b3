/*
 * Reply holding one VideoWindow for the native window size. Serialization wraps its properties in
 * a windowSize element, and deserialization builds a new VideoWindow from that element's content.
 * Equality compares the window in addition to the base data.
 */
namespace VELNOLIA.XML
{
	using System.Xml; 

	public class GetNativeWindowSizeResponse : BaseResponse
	{
		public VideoWindow windowSize;

		public static bool operator==( GetNativeWindowSizeResponse lhs, 
			                           GetNativeWindowSizeResponse rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( GetNativeWindowSizeResponse lhs, 
			                           GetNativeWindowSizeResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as GetNativeWindowSizeResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			GetNativeWindowSizeResponse objA = (GetNativeWindowSizeResponse) obj;

			if( this.windowSize != objA.windowSize )
				return false;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public override void SerializeProperties( XmlTextWriter xmlWriter )			
		{
			// windowSize must be set before this is called, since its SerializeProperties is
			// invoked directly.
			xmlWriter.WriteStartElement( null, "windowSize", null );
			this.windowSize.SerializeProperties( xmlWriter );
			xmlWriter.WriteEndElement();	
		}

		public override void DeserializeProperties( string sXML )
		{						
			string sElement;
			 
			sElement = GetElement( sXML, "windowSize" );
			// An empty windowSize element string leaves the field unchanged instead of creating an
			// empty VideoWindow.
			if( sElement != "" )
			{
				this.windowSize = new VideoWindow();					
				this.windowSize.DeserializeProperties( sElement );
			}
		}
	}
}
