/*
 * Converts the three profile members to the lower-case names "baseline", "main" and "extended" and
 * back again. UNDEFINED is written as an empty string.
 */
using System;
using System.Web;

namespace SparkManager
{
    public class H264Profile
    {
        public enum TYPE : int
        {
            UNDEFINED = 0,
            BASELINE,
            MAIN,
            EXTENDED
        }

        public static string GetNameFromType(
            H264Profile.TYPE eType)
        {
            TYPE type = eType;

            switch (type)
            {
                case TYPE.BASELINE :
                    return ("baseline");

                case TYPE.MAIN :
                    return ("main");

                case TYPE.EXTENDED :
                    return ("extended");

                default :
                    return ("");
            }

        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "Main" returns UNDEFINED, and a null name
        /// throws from CompareTo.
        /// </summary>
        public static H264Profile.TYPE GetTypeFromName(
            string sName)
        {
            if (sName.CompareTo("baseline") == 0)
                return (H264Profile.TYPE.BASELINE);
            if (sName.CompareTo("main") == 0)
                return (H264Profile.TYPE.MAIN);
            if (sName.CompareTo("extended") == 0)
                return (H264Profile.TYPE.EXTENDED);
                
            return (H264Profile.TYPE.UNDEFINED);
        }
        
    }
}
