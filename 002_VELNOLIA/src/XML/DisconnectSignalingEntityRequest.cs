/*
 * Request message holding one ipAddress string. It is written as a single ipAddress element and
 * read back from it, and equality requires matching base data and the same ipAddress text.
 */
namespace VELNOLIA.XML
{
	using System.Xml;

	public class DisconnectSignalingEntityRequest : BaseRequest
	{
		public string ipAddress;

		public static bool operator==( DisconnectSignalingEntityRequest lhs, 
			DisconnectSignalingEntityRequest rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( DisconnectSignalingEntityRequest lhs, 
			DisconnectSignalingEntityRequest rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as DisconnectSignalingEntityRequest) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			DisconnectSignalingEntityRequest objA = (DisconnectSignalingEntityRequest) obj;

			// String != compares text, not references, so two separately parsed but identical
			// addresses count as equal; two nulls also match.
			if( this.ipAddress != objA.ipAddress )
				return false;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}


		public override void SerializeProperties( XmlTextWriter xmlWriter )			
		{
			// WriteElementString writes the element with its text; the tag name must match the one
			// read in DeserializeProperties.
			xmlWriter.WriteElementString( "ipAddress", this.ipAddress );
		}

		public override void DeserializeProperties( string sXML )
		{						
			this.ipAddress = GetElement( sXML, "ipAddress" );
		}
	}
}
