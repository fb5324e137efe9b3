/*
 * Reply with a log file path and a log level. Both are written as text elements, the level as a
 * name through LogLevels.GetNameFromType, and read back from the same element names. Equality
 * needs matching base data, file string and level.
 */
namespace VELNOLIA.XML
{
	using System.Xml;

	public class GetLoggingDetailsResponse : BaseResponse
	{
		public string logFile;
		public LogLevels.TYPE logLevel;


		public static bool operator==( GetLoggingDetailsResponse lhs, 
			GetLoggingDetailsResponse rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( GetLoggingDetailsResponse lhs, 
			GetLoggingDetailsResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			if( (obj as GetLoggingDetailsResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			GetLoggingDetailsResponse objA = (GetLoggingDetailsResponse) obj;

			if( this.logFile != objA.logFile )
				return false;

			if( this.logLevel != objA.logLevel )
				return false;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public override void SerializeProperties( XmlTextWriter xmlWriter )			
		{
			xmlWriter.WriteElementString( "logFile", this.logFile );
			// The level travels as its name, not its numeric value, and DeserializeProperties maps
			// it back through GetTypeFromName; both calls must agree on the names.
			xmlWriter.WriteElementString( "logLevel", 
                LogLevels.GetNameFromType( this.logLevel ) );
		}

		public override void DeserializeProperties( string sXML )
		{						
			this.logFile = GetElement( sXML, "logFile" );
			this.logLevel = LogLevels.GetTypeFromName( 
                GetElement( sXML, "logLevel" ) );
		}
	}
}
