/*
 * Maps redirect reasons between TYPE and their strings, in both directions. The strings mix cases:
 * some are upper-case abbreviations, some are lower-case with hyphens, and "Transfer" is
 * capitalised. Each one must be matched exactly.
 */
using System;

namespace VELNOLIA.XML
{
	public class RedirectReason
	{
		public enum TYPE {
			UNDEFINED,
			CFI,
			CFB,
			CFNR,
			PICKUP,
			SAC,
			COVERBUSY,
			COVERNOREPLY,
			BRIDGEON,
			VDN,
			TRANSFER,
		};
		/// <summary>
		/// Values without a case, including UNDEFINED, give an empty string.
		/// </summary>
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
			case TYPE.CFI:			return "CFI";
			case TYPE.CFB:			return "CFB";
			case TYPE.CFNR:			return "CFNR";
			case TYPE.PICKUP:		return "pickup";
			case TYPE.SAC:			return "SAC";
			case TYPE.COVERBUSY:	return "cover-busy";
			case TYPE.COVERNOREPLY:	return "cover-no-reply";
			case TYPE.BRIDGEON:		return "bridge-on";
			case TYPE.VDN:			return "VDN";
			case TYPE.TRANSFER:		return "Transfer";
			}
			return "";
		}
		/// <summary>
		/// Tests each name in turn with a case-sensitive comparison, so "transfer" or "cfi" gives
		/// UNDEFINED, while "Transfer" gives TRANSFER. A null sName throws before any test.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if( sName.CompareTo( "CFI" ) == 0 )				{return TYPE.CFI;}
			if( sName.CompareTo( "CFB" ) == 0 )				{return TYPE.CFB;}
			if( sName.CompareTo( "CFNR" ) == 0 )			{return TYPE.CFNR;}
			if( sName.CompareTo( "pickup" ) == 0 )			{return TYPE.PICKUP;}
			if( sName.CompareTo( "SAC" ) == 0 )				{return TYPE.SAC;}
			if( sName.CompareTo( "cover-busy" ) == 0 )		{return TYPE.COVERBUSY;}
			if( sName.CompareTo( "cover-no-reply" ) == 0 )	{return TYPE.COVERNOREPLY;}
			if( sName.CompareTo( "bridge-on" ) == 0 )		{return TYPE.BRIDGEON;}
			if( sName.CompareTo( "VDN" ) == 0 )				{return TYPE.VDN;}
			if( sName.CompareTo( "Transfer" ) == 0 )		{return TYPE.TRANSFER;}
			return TYPE.UNDEFINED;
		}
	} // End of class RedirectReason
}
