/*
 * Converts echo-cancellation state values to lower-case, space-separated labels and back with two
 * static lookups; unlisted values give the empty string and unmatched labels give UNDEFINED.
 */
namespace VELNOLIA.XML
{
	using System;

	public class EchoCancellationState
	{     
		public enum TYPE
		{
			UNDEFINED,
			ADAPTING,
			DOUBLE_TALK,
			NEAR_END,
			UNTRAINED,
		};

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.ADAPTING:
					return "adapting";
				case TYPE.DOUBLE_TALK:
					return "double talk";
				case TYPE.NEAR_END:
					return "near end";
				case TYPE.UNTRAINED:
					return "untrained";
			}

			return "";
		}

		/// <summary>
		/// Labels must match exactly, including the space, so "double_talk" or "Double Talk"
		/// returns UNDEFINED, and a null sName throws.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo( "adapting" ) == 0 ) 
			{
				return TYPE.ADAPTING;
			}

			if ( sName.CompareTo( "double talk" ) == 0 ) 
			{
				return TYPE.DOUBLE_TALK;
			}

			if ( sName.CompareTo( "near end" ) == 0 ) 
			{
				return TYPE.NEAR_END;
			}

			if ( sName.CompareTo( "untrained" ) == 0 ) 
			{
				return TYPE.UNTRAINED;
			}

			return TYPE.UNDEFINED;
		}
	}
}
