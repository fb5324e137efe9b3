/*
 * Maps each RemoteSilenceSupState value to "unknown", "yes" or "no" and back. UNKNOWN and
 * UNDEFINED stay distinct: UNDEFINED writes as an empty string, while UNKNOWN has its own name.
 */
using System;

namespace SparkManager
{
	public class RemoteSilenceSupState
	{
		public enum TYPE
		{
			UNDEFINED	 = 0,
			UNKNOWN		 = 1,
			YES			 = 2,
			NO			 = 3
		}

		#region Enum Helpers

		static public String GetNameFromType(TYPE eType)
		{
			switch (eType)
			{
				case TYPE.UNKNOWN:			return "unknown"	;
				case TYPE.YES:				return "yes"		;
				case TYPE.NO:				return "no"			;

				default:					return ""			;
			}
		}

		static public TYPE GetTypeFromName(String sName)
		{
			if (sName.CompareTo("unknown") == 0)		return TYPE.UNKNOWN	;
			if (sName.CompareTo("yes") == 0)		return TYPE.YES		;
			if (sName.CompareTo("no") == 0)		return TYPE.NO		;

			return TYPE.UNDEFINED;
		}

		#endregion
	}
}
