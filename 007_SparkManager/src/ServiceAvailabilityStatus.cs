/*
 * Translates availability states between the TYPE enum and lowercase names. The four named states
 * round-trip unchanged, while UNDEFINED is written as an empty string and any unmatched name reads
 * back as UNDEFINED.
 */
using System;

namespace SparkManager
{
    public class ServiceAvailabilityStatus
    {
        /// <summary>
        /// By declaration order the values are UNAVAILABLE 1, ACQUIRING 2, PROBATION 3 and
        /// AVAILABLE 4.
        /// </summary>
        public enum TYPE
        {
            UNDEFINED = 0,
            UNAVAILABLE,
            ACQUIRING,
            PROBATION,
            AVAILABLE
        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.UNAVAILABLE:
                    return "unavailable";
                case TYPE.ACQUIRING:
                    return "acquiring";
                case TYPE.PROBATION:
                    return "probation";
                case TYPE.AVAILABLE:
                    return "available";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive: available gives AVAILABLE, but Available gives
        /// UNDEFINED.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            // convert name to type
            if (sName.CompareTo("unavailable") == 0)
            {
                return TYPE.UNAVAILABLE;
            }
            if (sName.CompareTo("acquiring") == 0)
            {
                return TYPE.ACQUIRING;
            }
            if (sName.CompareTo("probation") == 0)
            {
                return TYPE.PROBATION;
            }
            if (sName.CompareTo("available") == 0)
            {
                return TYPE.AVAILABLE;
            }
            return TYPE.UNDEFINED;
        }
    }
}
