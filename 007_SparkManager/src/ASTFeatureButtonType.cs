/*
 * Maps the feature-button kinds to their text names and back. The two static methods are inverses
 * for every defined member, and UNDEFINED covers any value or name that matches none of them.
 */
namespace SparkManager
{
using System;

 
		public class ASTFeatureButtonType
		{ 
			/// <summary>
			/// UNDEFINED is member 0, so a default or zero-initialised TYPE field reads as
			/// UNDEFINED until it is set.
			/// </summary>
			public enum TYPE
			{
				UNDEFINED,
				CALLAPPR,
				BRDGAPPR,
				AUTMSGWT,
				FNU,
				AUTODIAL
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.CALLAPPR:
						return "call-appr";
					
					case TYPE.BRDGAPPR:
						return "brdg-appr";
					
					case TYPE.AUTMSGWT:
						return "aut-msg-wt";
					
					case TYPE.FNU:
						return "FNU";
					
					case TYPE.AUTODIAL:
						return "autodial";
					
					default:
						return "";
				}
			}

			/// <summary>
			/// Names are tested in order by exact, case-sensitive match. For example, "Autodial"
			/// gives UNDEFINED, and a null sName throws because CompareTo is called on it.
			/// </summary>
			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("call-appr") == 0)
				{
					return TYPE.CALLAPPR;
				}
				else if (sName.CompareTo("brdg-appr") == 0)
				{
					return TYPE.BRDGAPPR;
				}
				else if (sName.CompareTo("aut-msg-wt") == 0)
				{
					return TYPE.AUTMSGWT;
				}
				else if (sName.CompareTo("FNU") == 0)
				{
					return TYPE.FNU;
				}
				else if (sName.CompareTo("autodial") == 0)
				{
					return TYPE.AUTODIAL;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
