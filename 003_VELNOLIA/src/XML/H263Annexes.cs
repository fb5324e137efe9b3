/*
 * Converts the four H263 annex values to labels such as "H263AnnexF" and back. The two methods
 * invert each other for every member except UNDEFINED, which is written as the empty string.
 */
namespace VELNOLIA.XML
{
	using System;

	public class H263Annexes
	{
		public enum TYPE
		{
			UNDEFINED,
			H263ANNEXF,
			H263ANNEXI,
			H263ANNEXT,
			H263ANNEXJ,
		};

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.H263ANNEXF:
					return "H263AnnexF";
				case TYPE.H263ANNEXI:
					return "H263AnnexI";
				case TYPE.H263ANNEXT:
					return "H263AnnexT";
				case TYPE.H263ANNEXJ:
					return "H263AnnexJ";
			}
			
			return "";
		}

		/// <summary>
		/// Only the full label is recognised, so "F" or "AnnexF" returns UNDEFINED.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo( "H263AnnexF" ) == 0 )
			{
				return TYPE.H263ANNEXF;
			}

			if ( sName.CompareTo( "H263AnnexI" ) == 0 )
			{
				return TYPE.H263ANNEXI;
			}

			if ( sName.CompareTo( "H263AnnexT" ) == 0 )
			{
				return TYPE.H263ANNEXT;
			}

			if ( sName.CompareTo( "H263AnnexJ" ) == 0 )
			{
				return TYPE.H263ANNEXJ;
			}

			return TYPE.UNDEFINED;
		}
	}
}
