/*
 * Pairs each ringer TYPE with its lower-case name, and the two methods are inverses for the four
 * named values. UNDEFINED, and any value without a case, gives an empty string, while any
 * unmatched name gives UNDEFINED.
 */
using System;

namespace VELNOLIA.XML
{
	public class ASTRingerType
	{
		public enum TYPE {
			UNDEFINED,
			NORMAL,
			ABBREVIATED,
			DELAYED,
			NORING,
		};
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
			case TYPE.NORMAL:		return "normal";
			case TYPE.ABBREVIATED:	return "abbreviated";
			case TYPE.DELAYED:		return "delayed";
			case TYPE.NORING:		return "noring";
			}
			return "";
		}
		/// <summary>
		/// The comparison is case-sensitive, and a null sName throws.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if( sName.CompareTo( "normal" ) == 0 )		{return TYPE.NORMAL;}
			if( sName.CompareTo( "abbreviated" ) == 0 )		{return TYPE.ABBREVIATED;}
			if( sName.CompareTo( "delayed" ) == 0 )		{return TYPE.DELAYED;}
			if( sName.CompareTo( "noring" ) == 0 )		{return TYPE.NORING;}
			return TYPE.UNDEFINED;
		}
	} // End of class ASTRingerType
}
