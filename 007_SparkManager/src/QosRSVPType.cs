/*
 * Maps the two QoS RSVP types to lowercase names and back. The name for GAURANTEED is
 * "gauranteed", and only that exact text reads back as it; anything else gives UNDEFINED.
 */
using System;

namespace SparkManager
{
	public class QosRSVPType
	{
		public enum TYPE
		{
			UNDEFINED = 0,
			CONTROLLED = 1,
			GAURANTEED = 2,
		}

		#region Enum Helpers

		static public String GetNameFromType(TYPE eType)
		{
			switch (eType)
			{
				case TYPE.CONTROLLED:		return "controlled"	;
				case TYPE.GAURANTEED:		return "gauranteed"	;

				default:					return ""			;
			}
		}

		static public TYPE GetTypeFromName(String sName)
		{
			if (sName.CompareTo("controlled") == 0)	return TYPE.CONTROLLED	;
			if (sName.CompareTo("gauranteed") == 0)	return TYPE.GAURANTEED	;

			return TYPE.UNDEFINED;
		}

		#endregion
	}
}
