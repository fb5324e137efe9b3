/*
 * Maps media type values to lower-case labels such as "audio" or "im" and back. Labels and members
 * correspond one to one, apart from UNDEFINED, which has no label.
 */
namespace VELNOLIA.XML
{
	using System;

	public class MediaType
	{
		public enum TYPE
		{
			UNDEFINED,
			AUDIO,
			VIDEO,
			CONTROL,
			APPLICATION,
			IM,
		};

		/// <summary>
		/// Integers cast to TYPE outside the listed members fall through to the empty string, the
		/// same as UNDEFINED.
		/// </summary>
		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.AUDIO:
					return "audio";
				case TYPE.VIDEO:
					return "video";
				case TYPE.CONTROL:
					return "control";
				case TYPE.APPLICATION:
					return "application";
				case TYPE.IM:
					return "im";
			}

			return "";
		}

		/// <summary>
		/// Matching is exact and case-sensitive: "IM" or "Audio" returns UNDEFINED, and a null
		/// sName throws before any test.
		/// </summary>
		public static TYPE GetTypeFromName( string sName ) 
		{
			if ( sName.CompareTo("audio") == 0 )
			{
				return TYPE.AUDIO;
			}

			if ( sName.CompareTo("video") == 0 )
			{
				return TYPE.VIDEO;
			}

			if ( sName.CompareTo("control") == 0 )
			{
				return TYPE.CONTROL;
			}

			if ( sName.CompareTo("application") == 0 )
			{
				return TYPE.APPLICATION;
			}

			if ( sName.CompareTo("im") == 0 )
			{
				return TYPE.IM;
			}

			return TYPE.UNDEFINED;
		}
	}
}
