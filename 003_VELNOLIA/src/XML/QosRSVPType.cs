/*
 * Converts the two RSVP service values to labels and back. The label for GAURANTEED is spelled
 * "gauranteed" in both directions, so input must use that spelling to match.
 */
namespace VELNOLIA.XML
{
	using System;

	public class QosRSVPType
	{
		public enum TYPE
		{
			UNDEFINED,
			CONTROLLED,
			GAURANTEED,
		};

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.CONTROLLED:
					return "controlled";
				case TYPE.GAURANTEED:
					return "gauranteed";
			}

			return "";
		}

		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo("controlled") == 0 )
			{
				return TYPE.CONTROLLED;
			}

			if ( sName.CompareTo("gauranteed") == 0 )
			{
				return TYPE.GAURANTEED;
			}

			return TYPE.UNDEFINED;
		}
	}
}
