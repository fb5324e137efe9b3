/*
 * Translates media actions between TYPE and their lower-case names. A name written by
 * GetNameFromType is parsed back to the same value by GetTypeFromName.
 */
using System;

namespace VELNOLIA.XML
{
	public class MediaAction
	{
		public enum TYPE {
			UNDEFINED,
			UPDATE,
			START,
			STOP,
			MUTE,
			UNMUTE,
		};
		/// <summary>
		/// Any value without a case, such as UNDEFINED or an integer cast outside the enum's range,
		/// returns an empty string.
		/// </summary>
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
			case TYPE.UPDATE:	return "update";
			case TYPE.START:	return "start";
			case TYPE.STOP:		return "stop";
			case TYPE.MUTE:		return "mute";
			case TYPE.UNMUTE:	return "unmute";
			}
			return "";
		}
		/// <summary>
		/// Checks the names one at a time in declaration order, and the first exact, case-sensitive
		/// match wins.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if( sName.CompareTo( "update" ) == 0 )		{return TYPE.UPDATE;}
			if( sName.CompareTo( "start" ) == 0 )		{return TYPE.START;}
			if( sName.CompareTo( "stop" ) == 0 )		{return TYPE.STOP;}
			if( sName.CompareTo( "mute" ) == 0 )		{return TYPE.MUTE;}
			if( sName.CompareTo( "unmute" ) == 0 )		{return TYPE.UNMUTE;}
			return TYPE.UNDEFINED;
		}
	} // End of class MediaAction
}
