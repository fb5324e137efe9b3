/*
 * Translates contact number kinds between the TYPE enumeration and lowercase text names.
 * GetNameFromType switches on the value, and GetTypeFromName tests the name against each word in
 * turn, so adding a kind means adding it to both methods with the same text. UNDEFINED and
 * unlisted values map to an empty string, and any unrecognised name, including an empty one, maps
 * to UNDEFINED.
 */
using System;
namespace SparkManager
{
    /// <summary>
    /// Bit of a hack to get around lack of type-safe enums
    /// </summary>
    public class ContactNumberType
    {

        /// <summary>
        /// Starts at UNDEFINED = 0 so that a default-initialized value means unset; WORK is 1 and
        /// OTHER is 10.
        /// </summary>
        public enum TYPE
        {
            UNDEFINED = 0,
            WORK,
            HOME,
            MOBILE,
            HANDLE,
            EMAIL,
            OFFICE,
            ASSISTANT,
            PAGER,
            RTC,
            OTHER
        };

        /// <summary>
        /// OTHER has its own name, other, and stays distinct from UNDEFINED, which falls to the
        /// default branch and yields an empty string.
        /// </summary>
        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.WORK:
                    return "work";
                case TYPE.HOME:
                    return "home";
                case TYPE.MOBILE:
                    return "mobile";
                case TYPE.HANDLE:
                    return "handle";
                case TYPE.EMAIL:
                    return "email";
                case TYPE.OFFICE:
                    return "office";
                case TYPE.ASSISTANT:
                    return "assistant";
                case TYPE.PAGER:
                    return "pager";
                case TYPE.RTC:
                    return "rtc";
                case TYPE.OTHER:
                    return "other";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Comparisons are exact and case-sensitive: mobile matches, but Mobile or a name with
        /// surrounding spaces returns UNDEFINED. A null name throws at the first CompareTo.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            if (sName.CompareTo("work") == 0)
            {
                return TYPE.WORK;
            }
            else if (sName.CompareTo("home") == 0)
            {
                return TYPE.HOME;
            }
            else if (sName.CompareTo("mobile") == 0)
            {
                return TYPE.MOBILE;
            }
            else if (sName.CompareTo("handle") == 0)
            {
                return TYPE.HANDLE;
            }
            else if (sName.CompareTo("email") == 0)
            {
                return TYPE.EMAIL;
            }
            else if (sName.CompareTo("office") == 0)
            {
                return TYPE.OFFICE;
            }
            else if (sName.CompareTo("assistant") == 0)
            {
                return TYPE.ASSISTANT;
            }
            else if (sName.CompareTo("pager") == 0)
            {
                return TYPE.PAGER;
            }
            else if (sName.CompareTo("rtc") == 0)
            {
                return TYPE.RTC;
            }
            else if (sName.CompareTo("other") == 0)
            {
                return TYPE.OTHER;
            }

            return TYPE.UNDEFINED;
        }
    }
}
