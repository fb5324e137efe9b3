/*
 * Maps each echo cancellation state to a lowercase text name and back, so the state can travel as
 * element text. UNDEFINED has no name, and any unmatched text turns into UNDEFINED.
 */
using System;

namespace SparkManager
{
	public class EchoCancellationState
	{
		public enum TYPE
		{
			UNDEFINED	= 0,
			ADAPTING	= 1,
			DOUBLE_TALK	= 2,
			NEAR_END	= 3,
			UNTRAINED	= 4
		}

		#region Enum Helpers

		static public String GetNameFromType(TYPE eType)
		{
			switch (eType)
			{
				case TYPE.ADAPTING:		return "adapting"	;
				case TYPE.DOUBLE_TALK:	return "double talk";
				case TYPE.NEAR_END:		return "near end"	;
				case TYPE.UNTRAINED:	return "untrained"	;

				default:				return ""		;
			}
		}

		/// <summary>
		/// sName must not be null. Matching is case-sensitive, so "Adapting" gives UNDEFINED.
		/// </summary>
		static public TYPE GetTypeFromName(String sName)
		{
			if (sName.CompareTo("adapting") == 0)		return TYPE.ADAPTING	;
			if (sName.CompareTo("double talk") == 0)		return TYPE.DOUBLE_TALK	;
			if (sName.CompareTo("near end") == 0)		return TYPE.NEAR_END	;
			if (sName.CompareTo("untrained") == 0)		return TYPE.UNTRAINED	;

			return TYPE.UNDEFINED;
		}

		#endregion
	}
}
