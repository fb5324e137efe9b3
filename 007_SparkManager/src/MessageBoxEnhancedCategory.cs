/*
 * Converts the single enhanced message-box category to and from its name "PowerManager". Every
 * other value gives an empty name, and every other name gives UNDEFINED.
 */
namespace SparkManager
{
using System;

 
		public class MessageBoxEnhancedCategory
		{ 
			public enum TYPE
			{
				UNDEFINED,
				POWERMANAGER
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.POWERMANAGER:
						return "PowerManager";
					
					default:
						return "";
				}
			}

			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("PowerManager") == 0)
				{
					return TYPE.POWERMANAGER;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
