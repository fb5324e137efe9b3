/*
 * Converts the three sub-interval frequency values to spaced labels such as "half second" and
 * back. The two methods invert each other for every member except UNDEFINED.
 */
namespace VELNOLIA.XML
{
	using System;

	public class MetricSubFrequency
	{ 
		public enum TYPE
		{
			UNDEFINED,
			HALF_SECOND,
			ONE_SECOND,
			FIVE_SECOND,
		};

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.HALF_SECOND:
					return "half second";
				case TYPE.ONE_SECOND:
					return "one second";
				case TYPE.FIVE_SECOND:
					return "five second";
			}

			return "";
		}

		/// <summary>
		/// Only the exact spaced form matches, so "0.5", "half_second" or "Half second" return
		/// UNDEFINED.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo( "half second" ) == 0 ) 
			{
				return TYPE.HALF_SECOND;
			}

			if ( sName.CompareTo( "one second" ) == 0 ) 
			{
				return TYPE.ONE_SECOND;
			}

			if ( sName.CompareTo( "five second" ) == 0 ) 
			{
				return TYPE.FIVE_SECOND;
			}

			return TYPE.UNDEFINED;
		}
	}
}
