/*
 * Converts the result of a message box between TYPE and a lower-case name. Each of the twelve
 * named values has one string, so GetTypeFromName reverses GetNameFromType for all of them, while
 * UNDEFINED has no string of its own. Some names, such as "ok", "none" and "logoff", are also used
 * by MessageBoxType, but the two enums are separate, and a string must be parsed with the matching
 * class.
 */
using System;

namespace VELNOLIA.XML
{
	public class MessageBoxResult
	{
		public enum TYPE {
			UNDEFINED,
			OK,
			CANCEL,
			YES,
			NO,
			TIMEOUT,
			NONE,
			LOGOFF,
			LOGIN,
			CONTINUE,
			EMERG,
			ENDCALL,
			DEFAULT,
		};
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
			case TYPE.OK:		return "ok";
			case TYPE.CANCEL:	return "cancel";
			case TYPE.YES:		return "yes";
			case TYPE.NO:		return "no";
			case TYPE.TIMEOUT:	return "timeout";
			case TYPE.NONE:		return "none";
			case TYPE.LOGOFF:	return "logoff";
			case TYPE.LOGIN:	return "login";
			case TYPE.CONTINUE:		return "continue";
			case TYPE.EMERG:		return "emerg";
			case TYPE.ENDCALL:		return "endcall";
			case TYPE.DEFAULT:	return "default";
			}
			return "";
		}
		/// <summary>
		/// A name like "OK" fails the case-sensitive test and yields UNDEFINED, not OK. "none"
		/// yields NONE, which is a real result and not the same as UNDEFINED.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if( sName.CompareTo( "ok" ) == 0 )		{return TYPE.OK;}
			if( sName.CompareTo( "cancel" ) == 0 )	{return TYPE.CANCEL;}
			if( sName.CompareTo( "yes" ) == 0 )		{return TYPE.YES;}
			if( sName.CompareTo( "no" ) == 0 )		{return TYPE.NO;}
			if( sName.CompareTo( "timeout" ) == 0 )	{return TYPE.TIMEOUT;}
			if( sName.CompareTo( "none" ) == 0 )	{return TYPE.NONE;}
			if( sName.CompareTo( "logoff" ) == 0 )	{return TYPE.LOGOFF;}
			if( sName.CompareTo( "login" ) == 0 )	{return TYPE.LOGIN;}
			if( sName.CompareTo( "continue" ) == 0 )	{return TYPE.CONTINUE;}
			if( sName.CompareTo( "emerg" ) == 0 )	{return TYPE.EMERG;}
			if( sName.CompareTo( "endcall" ) == 0 )	{return TYPE.ENDCALL;}
			if( sName.CompareTo( "default" ) == 0 )	{return TYPE.DEFAULT;}
			return TYPE.UNDEFINED;
		}
	}

}
