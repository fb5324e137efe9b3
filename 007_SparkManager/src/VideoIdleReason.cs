/*
 * Converts the idle reasons to and from the Pascal-case names LocalStop, RemoteStop and
 * NoBandwidth. It returns an empty string for UNDEFINED and UNDEFINED for any unknown name.
 */
using System;

namespace SparkManager
{
    public class VideoIdleReason
    {
        /// <summary>
        /// Values run from 0 to 3 in declaration order.
        /// </summary>
        public enum TYPE
        {
            UNDEFINED = 0,
            LOCALSTOP,
            REMOTESTOP,
            NOBANDWIDTH
        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.LOCALSTOP:
                    return "LocalStop";
                case TYPE.REMOTESTOP:
                    return "RemoteStop";
                case TYPE.NOBANDWIDTH:
                    return "NoBandwidth";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Case matters: LocalStop maps to LOCALSTOP, but localstop or LOCALSTOP maps to UNDEFINED.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            // convert name to type
            if (sName.CompareTo("LocalStop") == 0)
            {
                return TYPE.LOCALSTOP;
            }
            if (sName.CompareTo("RemoteStop") == 0)
            {
                return TYPE.REMOTESTOP;
            }
            if (sName.CompareTo("NoBandwidth") == 0)
            {
                return TYPE.NOBANDWIDTH;
            }
            return TYPE.UNDEFINED;
        }
    }
}
