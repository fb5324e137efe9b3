/*
 * Converts the two members to and from text identical to their member names, "H263RFC_2190" and
 * "H263RFC_2429". UNDEFINED and any unlisted value map to an empty string, and any other text maps
 * back to UNDEFINED.
 */
using System;
using System.Web;

namespace SparkManager
{
    public class H263RTPRFC
    {
        public enum TYPE : int
        {
            UNDEFINED = 0,
            H263RFC_2190,
            H263RFC_2429
        }

        public static string GetNameFromType(
            H263RTPRFC.TYPE eType)
        {
            TYPE type = eType;

            switch (type)
            {
                case TYPE.H263RFC_2190 :
                    return ("H263RFC_2190");

                case TYPE.H263RFC_2429 :
                    return ("H263RFC_2429");

                default :
                    return ("");
            }

        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "h263rfc_2190" gives UNDEFINED.
        /// </summary>
        public static H263RTPRFC.TYPE GetTypeFromName(
            string sName)
        {
            if (sName.CompareTo("H263RFC_2190") == 0)
                return (H263RTPRFC.TYPE.H263RFC_2190);
            if (sName.CompareTo("H263RFC_2429") == 0)
                return (H263RTPRFC.TYPE.H263RFC_2429);

            return (H263RTPRFC.TYPE.UNDEFINED);
        }
        
    }
}
