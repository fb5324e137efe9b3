/*
 * Names the button layouts of a message box and parses those names back into TYPE. Each of the ten
 * named values has one string, and both methods use the same strings, so they are inverses for
 * those values. Several names are camel-case, such as "continueCancel", while others, such as
 * "okcancel", are all lower-case.
 */
using System;

namespace VELNOLIA.XML
{
	public class MessageBoxType
	{
		public enum TYPE {
			UNDEFINED,
			OK,
			OKCANCEL,
			YESNO,
			NONE,
			LOGOFF,
			CONTINUECANCEL,
			INACTIVELOGIN,
			EMERGCALLINPROG,
			CONTINUELOGOFF,
			DEFAULTCANCEL,
		};
		/// <summary>
		/// UNDEFINED, and any integer cast outside the named values, returns an empty string.
		/// </summary>
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
			case TYPE.OK:			return "ok";
			case TYPE.OKCANCEL:		return "okcancel";
			case TYPE.YESNO:		return "yesno";
			case TYPE.NONE:			return "none";
			case TYPE.LOGOFF:		return "logoff";
			case TYPE.CONTINUECANCEL:	return "continueCancel";
			case TYPE.INACTIVELOGIN:	return "inactivelogin";
			case TYPE.EMERGCALLINPROG:	return "emergcallinprog";
			case TYPE.CONTINUELOGOFF:	return "continueLogoff";
			case TYPE.DEFAULTCANCEL:	return "defaultCancel";
			}
			return "";
		}
		/// <summary>
		/// The comparison is case-sensitive, so "continuecancel" or "OkCancel" returns UNDEFINED,
		/// and the mixed casing of the names must be matched exactly. sName must not be null.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if( sName.CompareTo( "ok" ) == 0 )			{return TYPE.OK;}
			if( sName.CompareTo( "okcancel" ) == 0 )	{return TYPE.OKCANCEL;}
			if( sName.CompareTo( "yesno" ) == 0 )		{return TYPE.YESNO;}
			if( sName.CompareTo( "none" ) == 0 )		{return TYPE.NONE;}
			if( sName.CompareTo( "logoff" ) == 0 )		{return TYPE.LOGOFF;}
			if( sName.CompareTo( "continueCancel" ) == 0 )	{return TYPE.CONTINUECANCEL;}
			if( sName.CompareTo( "inactivelogin" ) == 0 )	{return TYPE.INACTIVELOGIN;}
			if( sName.CompareTo( "emergcallinprog" ) == 0 )	{return TYPE.EMERGCALLINPROG;}
			if( sName.CompareTo( "continueLogoff" ) == 0 )	{return TYPE.CONTINUELOGOFF;}
			if( sName.CompareTo( "defaultCancel" ) == 0 )	{return TYPE.DEFAULTCANCEL;}
			return TYPE.UNDEFINED;
		}
	}

}
