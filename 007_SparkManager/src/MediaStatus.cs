/*
 * Converts media status members to and from camel-case names such as "localPrompting". UNDEFINED
 * is written as an empty string and is returned for any unrecognised text.
 */
using System;
using System.Web;

namespace SparkManager
{
    public class MediaStatus
    {
        /// <summary>
        /// Values run from ACTIVE = 1 to REMOTEMUTE = 5, whereas MediaStates gives the same
        /// "active" text the value 2.
        /// </summary>
        public enum TYPE : int
        {
            UNDEFINED = 0,
            ACTIVE,
            LOCALPROMPTING,
            REMOTEPROMPTING,
            LOCALMUTE,
            REMOTEMUTE
        }

        public static string GetNameFromType(
            MediaStatus.TYPE eType)
        {
            TYPE type = eType;

            switch (type)
            {
                case TYPE.ACTIVE :
                    return ("active");

                case TYPE.LOCALPROMPTING :
                    return ("localPrompting");

                case TYPE.REMOTEPROMPTING :
                    return ("remotePrompting");

                case TYPE.LOCALMUTE :
                    return ("localMute");

                case TYPE.REMOTEMUTE :
                    return ("remoteMute");

                default :
                    return ("");
            }

        }

        /// <summary>
        /// The comparison keeps case, so the camel-case names must match exactly: "localPrompting"
        /// gives LOCALPROMPTING = 2, but "localprompting" or "LocalPrompting" gives UNDEFINED.
        /// </summary>
        public static MediaStatus.TYPE GetTypeFromName(
            string sName)
        {
            if (sName.CompareTo("active") == 0)
                return (MediaStatus.TYPE.ACTIVE);
            if (sName.CompareTo("localPrompting") == 0)
                return (MediaStatus.TYPE.LOCALPROMPTING);
            if (sName.CompareTo("remotePrompting") == 0)
                return (MediaStatus.TYPE.REMOTEPROMPTING);
            if (sName.CompareTo("localMute") == 0)
                return (MediaStatus.TYPE.LOCALMUTE);
            if (sName.CompareTo("remoteMute") == 0)
                return (MediaStatus.TYPE.REMOTEMUTE);

            return (MediaStatus.TYPE.UNDEFINED);
        }
        
    }
}
