/*
 * Converts transport protocols between TYPE and "udp", "tcp" or "tls". Upper-case names such as
 * "TCP" are not matched and give UNDEFINED, and UNDEFINED gives an empty string.
 */
using System;

namespace VELNOLIA.XML
{
	public class TransportType
	{
		public enum TYPE {
			UNDEFINED,
			UDP,
			TCP,
			TLS,
		};
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
			case TYPE.UDP:	return "udp";
			case TYPE.TCP:	return "tcp";
			case TYPE.TLS:	return "tls";
			}
			return "";
		}
		public static TYPE GetTypeFromName( string sName )
		{
			if( sName.CompareTo( "udp" ) == 0 )		{return TYPE.UDP;}
			if( sName.CompareTo( "tcp" ) == 0 )		{return TYPE.TCP;}
			if( sName.CompareTo( "tls" ) == 0 )		{return TYPE.TLS;}
			return TYPE.UNDEFINED;
		}
	} // End of class TransportType
}
