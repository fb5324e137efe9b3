/*
 * Converts transport types to and from their lowercase names. UNDEFINED covers anything unmatched.
 */
namespace SparkManager
{
using System;

 
		public class TransportType
		{ 
			public enum TYPE
			{
				UNDEFINED,
				UDP,
				TCP,
				TLS,
				AUTO
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.UDP:
						return "udp";
					
					case TYPE.TCP:
						return "tcp";
					
					case TYPE.TLS:
						return "tls";
					
					case TYPE.AUTO:
						return "auto";
					
					default:
						return "";
				}
			}

			/// <summary>
			/// Only lowercase names match, so "TCP" returns UNDEFINED rather than TCP.
			/// </summary>
			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("udp") == 0)
				{
					return TYPE.UDP;
				}
				else if (sName.CompareTo("tcp") == 0)
				{
					return TYPE.TCP;
				}
				else if (sName.CompareTo("tls") == 0)
				{
					return TYPE.TLS;
				}
				else if (sName.CompareTo("auto") == 0)
				{
					return TYPE.AUTO;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
