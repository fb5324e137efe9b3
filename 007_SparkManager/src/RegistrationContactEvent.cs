/*
 * Converts registration-contact events to and from names that are the member names themselves in
 * capitals. UNDEFINED stands for any unmatched value or name.
 */
namespace SparkManager
{
using System;

 
		public class RegistrationContactEvent
		{ 
			/// <summary>
			/// The numbering differs from RegistrationState: UNREGISTERED is 8 here but 3 there. A
			/// value moving between the two enums must therefore go through its name, not a cast.
			/// </summary>
			public enum TYPE
			{
				UNDEFINED,
				REGISTERED,
				CREATED,
				REFRESHED,
				SHORTENED,
				EXPIRED,
				DEACTIVATED,
				PROBATION,
				UNREGISTERED,
				REJECTED
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.REGISTERED:
						return "REGISTERED";
					
					case TYPE.CREATED:
						return "CREATED";
					
					case TYPE.REFRESHED:
						return "REFRESHED";
					
					case TYPE.SHORTENED:
						return "SHORTENED";
					
					case TYPE.EXPIRED:
						return "EXPIRED";
					
					case TYPE.DEACTIVATED:
						return "DEACTIVATED";
					
					case TYPE.PROBATION:
						return "PROBATION";
					
					case TYPE.UNREGISTERED:
						return "UNREGISTERED";
					
					case TYPE.REJECTED:
						return "REJECTED";
					
					default:
						return "";
				}
			}

			/// <summary>
			/// A lowercase "expired" gives UNDEFINED, and a null sName throws when CompareTo is
			/// called on it.
			/// </summary>
			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("REGISTERED") == 0)
				{
					return TYPE.REGISTERED;
				}
				else if (sName.CompareTo("CREATED") == 0)
				{
					return TYPE.CREATED;
				}
				else if (sName.CompareTo("REFRESHED") == 0)
				{
					return TYPE.REFRESHED;
				}
				else if (sName.CompareTo("SHORTENED") == 0)
				{
					return TYPE.SHORTENED;
				}
				else if (sName.CompareTo("EXPIRED") == 0)
				{
					return TYPE.EXPIRED;
				}
				else if (sName.CompareTo("DEACTIVATED") == 0)
				{
					return TYPE.DEACTIVATED;
				}
				else if (sName.CompareTo("PROBATION") == 0)
				{
					return TYPE.PROBATION;
				}
				else if (sName.CompareTo("UNREGISTERED") == 0)
				{
					return TYPE.UNREGISTERED;
				}
				else if (sName.CompareTo("REJECTED") == 0)
				{
					return TYPE.REJECTED;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
