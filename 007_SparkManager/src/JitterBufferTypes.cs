/*
 * Converts jitter buffer modes between the enum and the strings "jbNone", "jbStatic" and
 * "jbDynamic"; the three named values round-trip and UNDEFINED maps to "".
 */
namespace SparkManager
{
    using System;

    public class JitterBufferTypes
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.JBNONE:
                    return "jbNone";

                case TYPE.JBSTATIC:
                    return "jbStatic";

                case TYPE.JBDYNAMIC:
                    return "jbDynamic";
            }
            return "";
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("jbNone") == 0)
            {
                return TYPE.JBNONE;
            }
            if (sName.CompareTo("jbStatic") == 0)
            {
                return TYPE.JBSTATIC;
            }
            if (sName.CompareTo("jbDynamic") == 0)
            {
                return TYPE.JBDYNAMIC;
            }
            // Unknown, differently cased or empty names give UNDEFINED; a null name throws on
            // CompareTo.
            return TYPE.UNDEFINED;
        }

        public enum TYPE
        {
            /// <summary>
            /// UNDEFINED is 0, so an unassigned field of this type reads as UNDEFINED, not JBNONE.
            /// </summary>
            UNDEFINED,
            JBNONE,
            JBSTATIC,
            JBDYNAMIC
        }
    }
}
