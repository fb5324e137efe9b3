/*
 * Converts registration states to and from their capitalised names. UNDEFINED is the result for
 * anything unmatched in either direction.
 */
namespace SparkManager
{
using System;

 
		public class RegistrationState
		{ 
			public enum TYPE
			{
				UNDEFINED,
				REGISTEREDACTIVE,
				REGISTEREDINACTIVE,
				UNREGISTERED
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.REGISTEREDACTIVE:
						return "REGISTEREDACTIVE";
					
					case TYPE.REGISTEREDINACTIVE:
						return "REGISTEREDINACTIVE";
					
					case TYPE.UNREGISTERED:
						return "UNREGISTERED";
					
					default:
						return "";
				}
			}

			/// <summary>
			/// The comparisons are exact, so "REGISTEREDACTIVE" matches but "REGISTERED" matches
			/// nothing here and gives UNDEFINED.
			/// </summary>
			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("REGISTEREDACTIVE") == 0)
				{
					return TYPE.REGISTEREDACTIVE;
				}
				else if (sName.CompareTo("REGISTEREDINACTIVE") == 0)
				{
					return TYPE.REGISTEREDINACTIVE;
				}
				else if (sName.CompareTo("UNREGISTERED") == 0)
				{
					return TYPE.UNREGISTERED;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
