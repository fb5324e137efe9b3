/*
 * Converts media actions to and from their lowercase verb names. Unmatched input gives UNDEFINED
 * or an empty name.
 */
namespace SparkManager
{
using System;

 
		public class MediaAction
		{ 
			/// <summary>
			/// UNDEFINED is 0, so an unset field is UNDEFINED; UPDATE through UNMUTE follow as 1 to
			/// 5.
			/// </summary>
			public enum TYPE
			{
				UNDEFINED,
				UPDATE,
				START,
				STOP,
				MUTE,
				UNMUTE
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.UPDATE:
						return "update";
					
					case TYPE.START:
						return "start";
					
					case TYPE.STOP:
						return "stop";
					
					case TYPE.MUTE:
						return "mute";
					
					case TYPE.UNMUTE:
						return "unmute";
					
					default:
						return "";
				}
			}

			/// <summary>
			/// Each test is a full-string match, so "unmute" never matches "mute" and the order of
			/// the tests does not change the result.
			/// </summary>
			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("update") == 0)
				{
					return TYPE.UPDATE;
				}
				else if (sName.CompareTo("start") == 0)
				{
					return TYPE.START;
				}
				else if (sName.CompareTo("stop") == 0)
				{
					return TYPE.STOP;
				}
				else if (sName.CompareTo("mute") == 0)
				{
					return TYPE.MUTE;
				}
				else if (sName.CompareTo("unmute") == 0)
				{
					return TYPE.UNMUTE;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
