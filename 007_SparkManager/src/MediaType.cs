/*
 * Maps each media type to a lowercase name and back, so a value can be stored as element text.
 */
using System;

namespace SparkManager
{
	public class MediaType
	{
		public enum TYPE
		{
			UNDEFINED	 = 0,
			AUDIO        = 1,
			VIDEO        = 2,
			CONTROL      = 3,
			APPLICATION  = 4,
			IM			 = 5
		}

		#region Enum Helpers

		/// <summary>
		/// Casting an integer outside 0 to 5 to TYPE also reaches the default and gives an empty
		/// string.
		/// </summary>
		static public String GetNameFromType(TYPE eType)
		{
			switch (eType)
			{
				case TYPE.AUDIO:			return "audio"		;
				case TYPE.VIDEO:			return "video"		;
				case TYPE.CONTROL:			return "control"	;
				case TYPE.APPLICATION:		return "application";
				case TYPE.IM:				return "im"			;

				default:					return ""			;
			}
		}

		/// <summary>
		/// sName must not be null. "Video" or "" returns UNDEFINED, which writes back as "".
		/// </summary>
		static public TYPE GetTypeFromName(String sName)
		{
			if (sName.CompareTo("audio") == 0)			return TYPE.AUDIO      ;
			if (sName.CompareTo("video") == 0)			return TYPE.VIDEO      ;
			if (sName.CompareTo("control") == 0)		return TYPE.CONTROL    ;
			if (sName.CompareTo("application") == 0)	return TYPE.APPLICATION;
			if (sName.CompareTo("im") == 0)				return TYPE.IM		   ;

			return TYPE.UNDEFINED;
		}

		#endregion
	}
}
