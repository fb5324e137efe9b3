/*
 * Request carrying a local and a remote VideoWindow. Each non-null window is written as its own
 * element wrapping the window's properties, and each element found on reading creates a new
 * VideoWindow. Equality compares both windows after the base data.
 */
namespace VELNOLIA.XML
{
	using System.Xml;

	public class SetVideoWindowRequest : BaseRequest
	{
		public VideoWindow localWindow;
		public VideoWindow remoteWindow;

		public static bool operator==( SetVideoWindowRequest lhs, SetVideoWindowRequest rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( SetVideoWindowRequest lhs, SetVideoWindowRequest rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as SetVideoWindowRequest) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			SetVideoWindowRequest objA = (SetVideoWindowRequest) obj;

			if( this.localWindow != objA.localWindow )
				return false;

			if( this.remoteWindow != objA.remoteWindow )
				return false;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public override void SerializeProperties( XmlTextWriter xmlWriter )			
		{
			// a null window is left unchanged: it is not written
			if( this.localWindow != null )
			{
				xmlWriter.WriteStartElement( null, "localWindow", null );
				this.localWindow.SerializeProperties( xmlWriter );
				xmlWriter.WriteEndElement();
			}

			if( this.remoteWindow != null )
			{
				xmlWriter.WriteStartElement( null, "remoteWindow", null );
				this.remoteWindow.SerializeProperties( xmlWriter );
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties( string sXML )
		{						
			string sElement;
			
			// Each window is read independently, so XML with only a remoteWindow element fills
			// remoteWindow and leaves localWindow as it was.
			sElement = GetElement( sXML, "localWindow" );
			if( sElement != "" )
			{
				// A new VideoWindow replaces any earlier localWindow rather than updating it, and
				// reads its own fields from the element's content.
				this.localWindow = new VideoWindow();					
				this.localWindow.DeserializeProperties( sElement );
			}

			// The same empty-string test applies to remoteWindow: no element, no new object.
			sElement = GetElement( sXML, "remoteWindow" );
			if( sElement != "" )
			{
				this.remoteWindow = new VideoWindow();					
				this.remoteWindow.DeserializeProperties( sElement );
			}
		}
	}
}
