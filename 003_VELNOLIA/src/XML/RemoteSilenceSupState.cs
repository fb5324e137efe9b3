/*
 * Converts the remote silence-suppression state to "unknown", "yes" or "no" and back. UNDEFINED is
 * written as the empty string, and any other text, such as "true", reads back as UNDEFINED.
 */
namespace VELNOLIA.XML
{
	using System;

	public class RemoteSilenceSupState
	{
		public enum TYPE
		{
			UNDEFINED,
			UNKNOWN,
			YES,
			NO,
		};
	
		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.UNKNOWN:
					return "unknown";
				case TYPE.YES:
					return "yes";
				case TYPE.NO:
					return "no";
			}

			return "";
		}

		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo( "unknown" ) == 0 ) 
			{
				return TYPE.UNKNOWN;
			}

			if (sName.CompareTo ( "yes" ) == 0 ) 
			{
				return TYPE.YES;
			}

			if ( sName.CompareTo( "no" ) == 0 ) 
			{
				return TYPE.NO;
			}

			return TYPE.UNDEFINED;
		}
	}
}
