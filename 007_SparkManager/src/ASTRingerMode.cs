/*
 * Converts the ringer on/off mode to and from the lowercase names "on" and "off". An unknown name
 * gives UNDEFINED, and an unknown value gives an empty name.
 */
namespace SparkManager
{
using System;

 
		public class ASTRingerMode
		{ 
			public enum TYPE
			{
				UNDEFINED,
				ON,
				OFF
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.ON:
						return "on";
					
					case TYPE.OFF:
						return "off";
					
					default:
						return "";
				}
			}

			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("on") == 0)
				{
					return TYPE.ON;
				}
				else if (sName.CompareTo("off") == 0)
				{
					return TYPE.OFF;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
