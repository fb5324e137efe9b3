/*
 * Converts message-box categories to and from the names "local" and "status", with UNDEFINED for
 * anything else.
 */
namespace SparkManager
{
using System;

 
		public class MessageBoxCategory
		{ 
			public enum TYPE
			{
				UNDEFINED,
				LOCAL,
				STATUS
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.LOCAL:
						return "local";
					
					case TYPE.STATUS:
						return "status";
					
					default:
						return "";
				}
			}

			/// <summary>
			/// Matching is exact and case-sensitive, so "Status" gives UNDEFINED.
			/// </summary>
			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("local") == 0)
				{
					return TYPE.LOCAL;
				}
				else if (sName.CompareTo("status") == 0)
				{
					return TYPE.STATUS;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
