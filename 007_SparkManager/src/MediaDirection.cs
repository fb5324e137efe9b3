/*
 * Maps the RX, TX and BOTH directions to the lowercase names "rx", "tx" and "both" and back.
 * UNDEFINED writes as an empty string, and unmatched text such as "RX" reads back as UNDEFINED.
 */
using System;

namespace SparkManager
{
	public class MediaDirection
	{
		public enum TYPE
		{
			UNDEFINED	 = 0,
			RX           = 1,
			TX           = 2,
			BOTH         = 3
		}

		#region Enum Helpers

		static public String GetNameFromType(TYPE eType)
		{
			switch (eType)
			{
				case TYPE.RX:			return "rx"		;
				case TYPE.TX:			return "tx"		;
				case TYPE.BOTH:			return "both"	;

				default:				return ""		;
			}
		}

		static public TYPE GetTypeFromName(String sName)
		{
			if (sName.CompareTo("rx") == 0)		return TYPE.RX  ;
			if (sName.CompareTo("tx") == 0)		return TYPE.TX  ;
			if (sName.CompareTo("both") == 0)	return TYPE.BOTH;

			return TYPE.UNDEFINED;
		}

		#endregion
	}
}
