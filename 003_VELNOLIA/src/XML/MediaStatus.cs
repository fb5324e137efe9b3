/*
 * Converts media status values to camel-case labels such as "localPrompting" and back, using two
 * static methods with no shared state. Each listed member round-trips, while UNDEFINED is written
 * as the empty string.
 */
namespace VELNOLIA.XML
{
	using System;

	public class MediaStatus
	{ 
		public enum TYPE
		{
			UNDEFINED,
			ACTIVE,
			LOCALPROMPTING,
			REMOTEPROMPTING,
			LOCALMUTE,
			REMOTEMUTE,
		};
		
		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.ACTIVE:
					return "active";
				case TYPE.LOCALPROMPTING:
					return "localPrompting";
				case TYPE.REMOTEPROMPTING:
					return "remotePrompting";
				case TYPE.LOCALMUTE:
					return "localMute";
				case TYPE.REMOTEMUTE:
					return "remoteMute";
			}
			
			return "";
		}

		/// <summary>
		/// Matching is case-sensitive and whole-string, so the camel case must be exact:
		/// "localprompting" or "local prompting" returns UNDEFINED, and null throws.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo( "active" ) == 0 )
			{
				return TYPE.ACTIVE;
			}

			if ( sName.CompareTo( "localPrompting" ) == 0 )
			{
				return TYPE.LOCALPROMPTING;
			}

			if ( sName.CompareTo( "remotePrompting" ) == 0 )
			{
				return TYPE.REMOTEPROMPTING;
			}

			if ( sName.CompareTo( "localMute" ) == 0 )
			{
				return TYPE.LOCALMUTE;
			}

			if ( sName.CompareTo( "remoteMute" ) == 0 )
			{
				return TYPE.REMOTEMUTE;
			}

			return TYPE.UNDEFINED;
		}
	}
}
