/*
 * Converts feature-source kinds to and from their text names. The AUTMSGWT name is the same
 * "aut-msg-wt" string used by ASTFeatureButtonType, but the two enums are separate types.
 */
namespace SparkManager
{
using System;

 
		public class FeatureSource
		{ 
			public enum TYPE
			{
				UNDEFINED,
				AVAYACMFNU,
				AUTMSGWT
			}

			public static string GetNameFromType(TYPE eType)
			{
				switch (eType)
				{
					case TYPE.AVAYACMFNU:
						return "galdevia-cm-fnu";
					
					case TYPE.AUTMSGWT:
						return "aut-msg-wt";
					
					default:
						return "";
				}
			}

			public static TYPE GetTypeFromName(string sName)
			{
				if (sName.CompareTo("galdevia-cm-fnu") == 0)
				{
					return TYPE.AVAYACMFNU;
				}
				else if (sName.CompareTo("aut-msg-wt") == 0)
				{
					return TYPE.AUTMSGWT;
				}
				else return TYPE.UNDEFINED;
			}
			
		} 


}
