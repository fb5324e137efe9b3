/*
 * Carries an address and a port as a request message. Two requests are equal when their base data
 * and both values match. The values are written as child elements named address and port, and
 * DeserializeProperties reads them back from those same element names.
 */
namespace VELNOLIA.XML
{
	using System.Xml;

	public class ConnectSignalingEntityRequest : BaseRequest
	{
		public string address;
		public int port;


		/// <summary>
		/// Casting to object makes the null checks compare references instead of calling this
		/// operator again; two nulls are equal, and one null alone is not.
		/// </summary>
		public static bool operator==( ConnectSignalingEntityRequest lhs, 
			ConnectSignalingEntityRequest rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( ConnectSignalingEntityRequest lhs, 
			ConnectSignalingEntityRequest rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as ConnectSignalingEntityRequest) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			ConnectSignalingEntityRequest objA = (ConnectSignalingEntityRequest) obj;

			if( this.address != objA.address )
				return false;

			if( this.port != objA.port )
				return false;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}


		public override void SerializeProperties( XmlTextWriter xmlWriter )			
		{
			xmlWriter.WriteElementString( "address", this.address );
			xmlWriter.WriteElementString( "port", System.Convert.ToString( this.port ) );
		}

		public override void DeserializeProperties( string sXML )
		{						
			this.address = GetElement( sXML, "address" );
			this.port = GetElementAsInt( sXML, "port" );
		}
	}
}
