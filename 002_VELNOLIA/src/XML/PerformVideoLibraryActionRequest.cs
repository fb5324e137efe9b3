/*
 * Request naming one VideoLibraryAction value in systemAction. It is written as a systemAction
 * element holding the action's name, and read back by mapping that name to the enum. Equality
 * compares the action after the base data.
 */
namespace VELNOLIA.XML
{
	using System.Xml;

	public class PerformVideoLibraryActionRequest : BaseRequest
	{
		public VideoLibraryAction.TYPE systemAction;

		public static bool operator==( PerformVideoLibraryActionRequest lhs, 
			PerformVideoLibraryActionRequest rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( PerformVideoLibraryActionRequest lhs, 
			PerformVideoLibraryActionRequest rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as PerformVideoLibraryActionRequest) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			PerformVideoLibraryActionRequest objA = (PerformVideoLibraryActionRequest) obj;

			if( this.systemAction != objA.systemAction )
				return false;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}


		public override void SerializeProperties( XmlTextWriter xmlWriter )			
		{
			// The action is sent by name from VideoLibraryAction.GetNameFromType, so a receiver
			// must map it with GetTypeFromName using the same names.
			xmlWriter.WriteElementString( "systemAction", 
                VideoLibraryAction.GetNameFromType( this.systemAction ) );
		}

		public override void DeserializeProperties( string sXML )
		{						
			this.systemAction = VideoLibraryAction.GetTypeFromName( 
                GetElement( sXML, "systemAction" ) );
		}
	}
}
