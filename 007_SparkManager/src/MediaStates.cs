/*
 * Converts media state members to and from lower-case names. UNDEFINED is written as an empty
 * string and is returned for any unrecognised text.
 */
using System;
using System.Web;

namespace SparkManager
{
    public class MediaStates
    {
        /// <summary>
        /// UNKNOWN = 4 is a real value with its own name, "unknown", distinct from UNDEFINED = 0,
        /// which has no name and marks text that matched nothing.
        /// </summary>
        public enum TYPE : int
        {
            UNDEFINED = 0,
            IDLE,
            ACTIVE,
            MUTED,
            UNKNOWN
        }

        public static string GetNameFromType(
            MediaStates.TYPE eType)
        {
            TYPE type = eType;

            switch (type)
            {
                case TYPE.IDLE :
                    return ("idle");

                case TYPE.ACTIVE :
                    return ("active");

                case TYPE.MUTED :
                    return ("muted");

                case TYPE.UNKNOWN :
                    return ("unknown");

                default :
                    return ("");
            }

        }

        /// <summary>
        /// Here "active" yields ACTIVE = 2, while the same text in MediaStatus yields its ACTIVE =
        /// 1, so the integers of the two enums cannot be used in place of each other.
        /// </summary>
        public static MediaStates.TYPE GetTypeFromName(
            string sName)
        {
            if (sName.CompareTo("idle") == 0)
                return (MediaStates.TYPE.IDLE);
            if (sName.CompareTo("active") == 0)
                return (MediaStates.TYPE.ACTIVE);
            if (sName.CompareTo("muted") == 0)
                return (MediaStates.TYPE.MUTED);
            if (sName.CompareTo("unknown") == 0)
                return (MediaStates.TYPE.UNKNOWN);

            return (MediaStates.TYPE.UNDEFINED);
        }
        
    }
}
