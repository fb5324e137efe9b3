/*
 * Converts feature-set availability to and from its two text names. Unknown input maps to
 * UNDEFINED or to an empty name.
 */
namespace SparkManager
{
using System;

 
		public class FeatureSetAvailability
		{ 
			public enum TYPE
			{
				UNDEFINED,
				FSUNAVAILABLE,
				FSAVAILABLE
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.FSUNAVAILABLE:
						return "FS-Unavailable";
					
					case TYPE.FSAVAILABLE:
						return "FS-Available";
					
					default:
						return "";
				}
			}

			/// <summary>
			/// Names use mixed case with a hyphen, so "fs-available" gives UNDEFINED.
			/// </summary>
			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("FS-Unavailable") == 0)
				{
					return TYPE.FSUNAVAILABLE;
				}
				else if (sName.CompareTo("FS-Available") == 0)
				{
					return TYPE.FSAVAILABLE;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
