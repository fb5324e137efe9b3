/*
 * Maps the two H263 RTP payload-format values to labels identical to the member names and back,
 * with the empty string and UNDEFINED as the fallbacks in each direction.
 */
namespace VELNOLIA.XML
{
	using System;

	public class H263RTPRFC
	{
		public enum TYPE
		{
			UNDEFINED,
			H263RFC_2190,
			H263RFC_2429,
		};

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.H263RFC_2190:
					return "H263RFC_2190";
				case TYPE.H263RFC_2429:
					return "H263RFC_2429";
			}
			
			return "";
		}

		public static TYPE GetTypeFromName( string sName ) 
		{
			if ( sName.CompareTo( "H263RFC_2190" ) == 0 )
			{
				return TYPE.H263RFC_2190;
			}

			if ( sName.CompareTo("H263RFC_2429") == 0 )
			{
				return TYPE.H263RFC_2429;
			}

			return TYPE.UNDEFINED;
		}
	}
}
