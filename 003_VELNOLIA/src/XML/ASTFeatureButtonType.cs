/*
 * Translates feature-button kinds between the TYPE enum and their text names, in both directions.
 * GetNameFromType and GetTypeFromName use the same five strings, so a name produced by one is read
 * back to the same value by the other.
 */
using System;

namespace VELNOLIA.XML
{
	public class ASTFeatureButtonType
	{
		public enum TYPE {
			UNDEFINED,
			CALLAPPR,
			BRDGAPPR,
			AUTMSGWT,
			FNU,
			AUTODIAL,
		};
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
			case TYPE.CALLAPPR:	return "call-appr";
			case TYPE.BRDGAPPR:	return "brdg-appr";
			case TYPE.AUTMSGWT:	return "aut-msg-wt";
			case TYPE.FNU:		return "FNU";
			case TYPE.AUTODIAL:	return "autodial";
			}
			return "";
		}
		/// <summary>
		/// The match is case-sensitive, so "fnu" gives UNDEFINED rather than FNU. sName must not be
		/// null, because CompareTo is called on it.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if( sName.CompareTo( "call-appr" ) == 0 )	{return TYPE.CALLAPPR;}
			if( sName.CompareTo( "brdg-appr" ) == 0 )	{return TYPE.BRDGAPPR;}
			if( sName.CompareTo( "aut-msg-wt" ) == 0 )	{return TYPE.AUTMSGWT;}
			if( sName.CompareTo( "FNU" ) == 0 )			{return TYPE.FNU;}
			if( sName.CompareTo( "autodial" ) == 0 )	{return TYPE.AUTODIAL;}
			return TYPE.UNDEFINED;
		}
	} // End of class ASTFeatureButtonType
}
