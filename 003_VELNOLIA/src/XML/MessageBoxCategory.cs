/*
 * Maps message box categories to "local" and "status" and back. Anything else becomes UNDEFINED or
 * an empty string.
 */
using System;

namespace VELNOLIA.XML
{
	public class MessageBoxCategory
	{
		public enum TYPE {
			UNDEFINED,
			LOCAL,
			STATUS,
		};
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
			case TYPE.LOCAL:			return "local";
			case TYPE.STATUS:			return "status";
			}
			return "";
		}
		/// <summary>
		/// "Local" or "STATUS" is not matched, because the comparison is case-sensitive.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if( sName.CompareTo( "local" ) == 0 )			{return TYPE.LOCAL;}
			if( sName.CompareTo( "status" ) == 0 )			{return TYPE.STATUS;}
			return TYPE.UNDEFINED;
		}
	}

}
