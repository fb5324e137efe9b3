/*
 * Translates video idle reasons between TYPE and Pascal-case names such as "LocalStop". The match
 * is case-sensitive, so "localstop" gives UNDEFINED, and UNDEFINED and other unnamed values map to
 * an empty string.
 */
using System;

namespace VELNOLIA.XML
{
	public class VideoIdleReason
	{
		public enum TYPE {
			UNDEFINED,
			LOCALSTOP,
			REMOTESTOP,
			NOBANDWIDTH,
		};
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
			case TYPE.LOCALSTOP:			return "LocalStop";
			case TYPE.REMOTESTOP:			return "RemoteStop";
			case TYPE.NOBANDWIDTH:			return "NoBandwidth";
			}
			return "";
		}
		public static TYPE GetTypeFromName( string sName )
		{
			if( sName.CompareTo( "LocalStop" ) == 0 )		{return TYPE.LOCALSTOP;}
			if( sName.CompareTo( "RemoteStop" ) == 0 )		{return TYPE.REMOTESTOP;}
			if( sName.CompareTo( "NoBandwidth" ) == 0 )		{return TYPE.NOBANDWIDTH;}
			return TYPE.UNDEFINED;
		}
	} // End of class VideoIdleReason
}
