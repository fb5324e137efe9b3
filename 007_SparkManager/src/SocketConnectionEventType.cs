/*
 * Converts socket connection events to and from their capitalised names. Unknown values give an
 * empty name, and unknown names give UNDEFINED.
 */
namespace SparkManager
{
using System;

 
		public class SocketConnectionEventType
		{ 
			public enum TYPE
			{
				UNDEFINED,
				CONNECTED,
				CONNECTING,
				CONNECTTIMEOUT,
				DISCONNECTED
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.CONNECTED:
						return "CONNECTED";
					
					case TYPE.CONNECTING:
						return "CONNECTING";
					
					case TYPE.CONNECTTIMEOUT:
						return "CONNECTTIMEOUT";
					
					case TYPE.DISCONNECTED:
						return "DISCONNECTED";
					
					default:
						return "";
				}
			}

			/// <summary>
			/// The match is exact and capitalised: "CONNECTTIMEOUT" gives CONNECTTIMEOUT (3), while
			/// "ConnectTimeout" gives UNDEFINED (0).
			/// </summary>
			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("CONNECTED") == 0)
				{
					return TYPE.CONNECTED;
				}
				else if (sName.CompareTo("CONNECTING") == 0)
				{
					return TYPE.CONNECTING;
				}
				else if (sName.CompareTo("CONNECTTIMEOUT") == 0)
				{
					return TYPE.CONNECTTIMEOUT;
				}
				else if (sName.CompareTo("DISCONNECTED") == 0)
				{
					return TYPE.DISCONNECTED;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
