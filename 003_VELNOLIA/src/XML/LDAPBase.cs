/*
 * Five classes each pair an enum with two static converters that map its values to fixed text
 * names and back. GetNameFromType returns an empty string for UNDEFINED or any unlisted value, and
 * GetTypeFromName returns UNDEFINED for any text it does not match. Each name must be spelled the
 * same way in both methods, so a new enum member needs a case in each.
 */
using System;

#pragma warning disable 1591

namespace VELNOLIA.XML
{
	public class LDAPBindOptions
	{
		public enum TYPE
		{
			/// <summary>
			/// UNDEFINED is zero, so an unset or default TYPE field converts to an empty name.
			/// </summary>
			UNDEFINED = 0,
			SIMPLE,
			GSSBIND,
		}

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.SIMPLE:
					return "simple";
				case TYPE.GSSBIND:
					return "GSSBind";
				default:
					// An empty name read back through GetTypeFromName gives UNDEFINED, so
					// UNDEFINED survives a round trip.
					return "";
			}
		}

		public static TYPE GetTypeFromName( string sName )
		{
			// Matching is case-sensitive: "Simple" yields UNDEFINED, not SIMPLE. A null sName
			// throws NullReferenceException, because CompareTo is called on it.
			if ( sName.CompareTo( "simple" ) == 0 )
				return TYPE.SIMPLE;
			else if ( sName.CompareTo( "GSSBind" ) == 0 )
				return TYPE.GSSBIND;
			else
				return TYPE.UNDEFINED;
		}
	}

	public class DirectoryType
	{
		public enum TYPE
		{
			UNDEFINED = 0,
			ACTIVEDIRECTORY,
			DOMINO,
			NOVELL,
		}

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.ACTIVEDIRECTORY:
					return "ActiveDirectory";
				case TYPE.DOMINO:
					return "Domino";
				case TYPE.NOVELL:
					return "Novell";
				default:
					return "";
			}
		}

		public static TYPE GetTypeFromName( string sName )
		{
			// The same exact-spelling rule applies here: "activedirectory" yields UNDEFINED.
			if ( sName.CompareTo( "ActiveDirectory" ) == 0 )
				return TYPE.ACTIVEDIRECTORY;
			else if ( sName.CompareTo( "Domino" ) == 0 )
				return TYPE.DOMINO;
			else if ( sName.CompareTo( "Novell" ) == 0 )
				return TYPE.NOVELL;
			else
				return TYPE.UNDEFINED;
		}
	}

	public class AccessControlType
	{
		public enum TYPE
		{
			UNDEFINED = 0,
			PRESENCE,
			IM,
			VOICE,
			VIDEO,
		}

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.PRESENCE:
					return "presence";
				case TYPE.IM:
					return "im";
				case TYPE.VOICE:
					return "voice";
				case TYPE.VIDEO:
					return "video";
				default:
					return "";
			}
		}

		public static TYPE GetTypeFromName( string sName )
		{
			// The names are all lower case, so "IM" or "Voice" yields UNDEFINED.
			if ( sName.CompareTo( "presence" ) == 0 )
				return TYPE.PRESENCE;
			else if ( sName.CompareTo( "im" ) == 0 )
				return TYPE.IM;
			else if ( sName.CompareTo( "voice" ) == 0 )
				return TYPE.VOICE;
			else if ( sName.CompareTo( "video" ) == 0 )
				return TYPE.VIDEO;
			else
				return TYPE.UNDEFINED;
		}
	}

	public class AccessControlPolicyType
	{
		public enum TYPE
		{
			UNDEFINED = 0,
			BLOCKALL,
			ALLOWALL,
			ALLOWLIST,
		}

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.BLOCKALL:
					return "blockAll";
				case TYPE.ALLOWALL:
					return "allowAll";
				case TYPE.ALLOWLIST:
					return "allowList";
				default:
					return "";
			}
		}

		public static TYPE GetTypeFromName( string sName )
		{
			// These names use camel case, so "blockall" does not match BLOCKALL.
			if ( sName.CompareTo( "blockAll" ) == 0 )
				return TYPE.BLOCKALL;
			else if ( sName.CompareTo( "allowAll" ) == 0 )
				return TYPE.ALLOWALL;
			else if ( sName.CompareTo( "allowList" ) == 0 )
				return TYPE.ALLOWLIST;
			else
				return TYPE.UNDEFINED;
		}
	}

	public class JitterBufferTypes
	{
		public enum TYPE
		{
			UNDEFINED = 0,
			JBNONE,
			JBSTATIC,
			JBDYNAMIC,
		}

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.JBNONE:
					return "jbNone";
				case TYPE.JBSTATIC:
					return "jbStatic";
				case TYPE.JBDYNAMIC:
					return "jbDynamic";
				default:
					return "";
			}
		}

		public static TYPE GetTypeFromName( string sName )
		{
			// JBNONE is its own named value, "jbNone", and is distinct from UNDEFINED, which has
			// no name.
			if ( sName.CompareTo( "jbNone" ) == 0 )
				return TYPE.JBNONE;
			else if ( sName.CompareTo( "jbStatic" ) == 0 )
				return TYPE.JBSTATIC;
			else if ( sName.CompareTo( "jbDynamic" ) == 0 )
				return TYPE.JBDYNAMIC;
			else
				return TYPE.UNDEFINED;
		}
	}
}
#pragma warning restore 1591
