/*
 * Maps each USB device change kind to a lowercase name and back. UNDEFINED writes as an empty
 * string, and any unmatched text reads back as UNDEFINED.
 */
using System;

namespace SparkManager
{
	public class USBDeviceChange
	{
		public enum TYPE
		{
			UNDEFINED	 = 0,
			UNKNOWN		 = 1,
			ADDED        = 2,
			REMOVE       = 3,
			RESUME_FROM_SUSPEND		= 4
		}

		#region Enum Helpers

		static public String GetNameFromType(TYPE eType)
		{
			switch (eType)
			{
				case TYPE.UNKNOWN:			return "unknown"	;
				case TYPE.ADDED:			return "added"		;
				case TYPE.REMOVE:			return "remove"		;
				case TYPE.RESUME_FROM_SUSPEND:	return "resume from suspend";

				default:					return ""			;
			}
		}

		/// <summary>
		/// Matching is exact and case-sensitive, so "resume from suspend" needs its spaces. sName
		/// must not be null.
		/// </summary>
		static public TYPE GetTypeFromName(String sName)
		{
			if (sName.CompareTo("unknown") == 0)		return TYPE.UNKNOWN	;
			if (sName.CompareTo("added") == 0)			return TYPE.ADDED	;
			if (sName.CompareTo("remove") == 0)			return TYPE.REMOVE	;
			if (sName.CompareTo("resume from suspend") == 0)			return TYPE.RESUME_FROM_SUSPEND	;

			return TYPE.UNDEFINED;
		}

		#endregion
	}
}
