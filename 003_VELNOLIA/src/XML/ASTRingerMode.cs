/*
 * Converts the ringer mode between TYPE and the strings "on" and "off". UNDEFINED maps to an empty
 * string, and any other name maps back to UNDEFINED.
 */
using System;

namespace VELNOLIA.XML
{
	public class ASTRingerMode
	{
		public enum TYPE {
			UNDEFINED,
			ON,
			OFF,
		};
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
			case TYPE.ON:	return "on";
			case TYPE.OFF:	return "off";
			}
			return "";
		}
		public static TYPE GetTypeFromName( string sName )
		{
			if( sName.CompareTo( "on" ) == 0 )		{return TYPE.ON;}
			if( sName.CompareTo( "off" ) == 0 )		{return TYPE.OFF;}
			return TYPE.UNDEFINED;
		}
	} // End of class ASTRingerMode
}
