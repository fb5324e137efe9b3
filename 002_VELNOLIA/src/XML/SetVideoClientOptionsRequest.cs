/*
 * Request carrying a VideoClientOptions object to apply. Serialization nests the options'
 * properties in a clientOptions element, and deserialization builds a new VideoClientOptions from
 * that element. Equality compares the options in addition to the base data.
 */
namespace VELNOLIA.XML
{
	using System.Xml;

	public class SetVideoClientOptionsRequest : BaseRequest
	{
		public VideoClientOptions clientOptions;

		public static bool operator==( SetVideoClientOptionsRequest lhs, 
			SetVideoClientOptionsRequest rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( SetVideoClientOptionsRequest lhs, 
			SetVideoClientOptionsRequest rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as SetVideoClientOptionsRequest) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			SetVideoClientOptionsRequest objA = (SetVideoClientOptionsRequest) obj;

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
			// clientOptions must be set before serializing, because its SerializeProperties is
			// called with no null check.
			xmlWriter.WriteStartElement( null, "clientOptions", null );
			this.clientOptions.SerializeProperties( xmlWriter );
			xmlWriter.WriteEndElement();	
		}

		public override void DeserializeProperties( string sXML )
		{						
			string sElement;

			sElement = GetElement( sXML, "clientOptions" ); 
			// An empty clientOptions element string leaves clientOptions unchanged, so it stays
			// null on a new instance.
			if( sElement != "" )
			{
				this.clientOptions = new VideoClientOptions();
				this.clientOptions.DeserializeProperties( sElement );
			}			
		}
	}
}
