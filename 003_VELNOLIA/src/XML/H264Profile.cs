/*
 * Converts the three H264 profile values to lower-case labels and back, with the empty string and
 * UNDEFINED as the fallbacks.
 */
namespace VELNOLIA.XML
{
	using System;

	public class H264Profile
	{
		public enum TYPE
		{
			UNDEFINED,
			BASELINE,
			MAIN,
			EXTENDED,
		};

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.BASELINE:
					return "baseline";
				case TYPE.MAIN:
					return "main";
				case TYPE.EXTENDED:
					return "extended";
			}
			
			return "";
		}

		/// <summary>
		/// Matching is exact and case-sensitive, so "Main" returns UNDEFINED.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo( "baseline" ) == 0 )
			{
				return TYPE.BASELINE;
			}

			if ( sName.CompareTo( "main" ) == 0 )
			{
				return TYPE.MAIN;
			}

			if ( sName.CompareTo( "extended" ) == 0 )
			{
				return TYPE.EXTENDED;
			}
		
			return TYPE.UNDEFINED;
		}
	}
}
