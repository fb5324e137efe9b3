/*
 * Converts the two priority values NORMAL and BARGIN to and from names spelled the same as the
 * members, in upper case. Anything else maps to an empty string or to UNDEFINED.
 */
using System;

namespace SparkManager
{
    public class PushPriorityType
    {
        public enum TYPE
        {
            UNDEFINED = 0,
            NORMAL,
            BARGIN
        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.NORMAL:
                    return "NORMAL";
                case TYPE.BARGIN:
                    return "BARGIN";
                default:
                    return "";
            }
        }

        public static TYPE GetTypeFromName(String sName)
        {
            // convert name to type
            if (sName.CompareTo("NORMAL") == 0)
            {
                return TYPE.NORMAL;
            }
            // Must be spelled BARGIN exactly; any other spelling returns UNDEFINED.
            if (sName.CompareTo("BARGIN") == 0)
            {
                return TYPE.BARGIN;
            }
            return TYPE.UNDEFINED;
        }
    }
}
