/*
 * Maps message flags between TYPE and "read", "private" or "urgent". Each call handles one flag,
 * and any other name gives UNDEFINED.
 */
using System;

namespace VELNOLIA.XML
{
	public class VMMMessageFlagType
	{
		public enum TYPE {
			UNDEFINED,
			READ,
			PRIVATE,
			URGENT,
		};
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
			case TYPE.READ:			return "read";
			case TYPE.PRIVATE:		return "private";
			case TYPE.URGENT:		return "urgent";
			}
			return "";
		}
		/// <summary>
		/// sName must be non-null, and its case must match exactly.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if( sName.CompareTo( "read" ) == 0 )			{return TYPE.READ;}
			if( sName.CompareTo( "private" ) == 0 )			{return TYPE.PRIVATE;}
			if( sName.CompareTo( "urgent" ) == 0 )			{return TYPE.URGENT;}
			return TYPE.UNDEFINED;
		}
	}

}
