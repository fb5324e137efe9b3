/*
 * Converts media state values to lower-case labels and back through two static lookups. UNKNOWN
 * has its own label, so only UNDEFINED and unmatched input use the empty-string and UNDEFINED
 * fallbacks.
 */
namespace VELNOLIA.XML
{
	using System;

	public class MediaStates
	{
		public enum TYPE
		{
			UNDEFINED,
			IDLE,
			ACTIVE,
			MUTED,
			UNKNOWN,
		};

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.IDLE:
					return "idle";
				case TYPE.ACTIVE:
					return "active";
				case TYPE.MUTED:
					return "muted";
				case TYPE.UNKNOWN:
					return "unknown";
			}
			
			return "";
		}

		/// <summary>
		/// Upper-case input such as "IDLE" does not match and returns UNDEFINED.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo( "idle" ) == 0 ) 
			{
				return TYPE.IDLE;
			}

			if ( sName.CompareTo("active") == 0 ) 
			{
				return TYPE.ACTIVE;
			}

			if ( sName.CompareTo("muted") == 0 ) 
			{
				return TYPE.MUTED;
			}

			if ( sName.CompareTo("unknown") == 0 ) 
			{
				return TYPE.UNKNOWN;
			}

			return TYPE.UNDEFINED;
		}
	}
}
