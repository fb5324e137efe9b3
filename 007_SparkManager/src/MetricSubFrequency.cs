/*
 * Maps the three metric sub-frequencies to the names "half second", "one second" and "five second"
 * and back. UNDEFINED is the empty string in both directions.
 */
using System;

namespace SparkManager
{
	public class MetricSubFrequency
	{
		public enum TYPE
		{
			UNDEFINED = 0,
			HALF_SECOND = 1,
			ONE_SECOND = 2,
			FIVE_SECOND = 3,
		}

		#region Enum Helpers

		static public String GetNameFromType(TYPE eType)
		{
			switch (eType)
			{
				case TYPE.HALF_SECOND:		return "half second";
				case TYPE.ONE_SECOND:		return "one second"	;
				case TYPE.FIVE_SECOND:		return "five second"	;

				default:					return ""			;
			}
		}

		static public TYPE GetTypeFromName(String sName)
		{
			// Names must match exactly, space included, so "one_second" returns UNDEFINED.
			if (sName.CompareTo("half second") == 0)		return TYPE.HALF_SECOND	;
			if (sName.CompareTo("one second") == 0)		return TYPE.ONE_SECOND	;
			if (sName.CompareTo("five second") == 0)		return TYPE.FIVE_SECOND	;

			return TYPE.UNDEFINED;
		}

		#endregion
	}
}
