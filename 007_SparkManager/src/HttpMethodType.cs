/*
 * Maps the HTTP methods GET and POST to their upper-case names and back. UNDEFINED writes as an
 * empty string, and any other text, including "get", reads back as UNDEFINED.
 */
using System;

namespace SparkManager
{
	public class HttpMethodType
	{
		public enum TYPE
		{
			UNDEFINED = 0,
			GET = 1,
			POST = 2,
		}

		#region Enum Helpers

		static public String GetNameFromType(TYPE eType)
		{
			switch (eType)
			{
				case TYPE.GET:		return "GET"	;
				case TYPE.POST:		return "POST"	;

				default:			return ""		;
			}
		}

		static public TYPE GetTypeFromName(String sName)
		{
			if (sName.CompareTo("GET") == 0)	return TYPE.GET		;
			if (sName.CompareTo("POST") == 0)	return TYPE.POST	;

			return TYPE.UNDEFINED;
		}

		#endregion
	}
}
