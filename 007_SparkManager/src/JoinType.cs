/*
 * Converts the two ways of joining calls to and from their lowercase text names, with UNDEFINED as
 * the fallback.
 */
namespace SparkManager
{
using System;

 
		public class JoinType
		{ 
			public enum TYPE
			{
				UNDEFINED,
				BRIDGE,
				SINGLESTEPCONFERENCE
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.BRIDGE:
						return "bridge";
					
					case TYPE.SINGLESTEPCONFERENCE:
						return "single-step-conference";
					
					default:
						return "";
				}
			}

			/// <summary>
			/// Only the exact hyphenated form matches: "single-step-conference" gives
			/// SINGLESTEPCONFERENCE, while "SingleStepConference" gives UNDEFINED.
			/// </summary>
			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("bridge") == 0)
				{
					return TYPE.BRIDGE;
				}
				else if (sName.CompareTo("single-step-conference") == 0)
				{
					return TYPE.SINGLESTEPCONFERENCE;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
