/*
 * Maps the flag values READ, PRIVATE and URGENT to and from the lowercase names read, private and
 * urgent, using UNDEFINED and an empty string for the no-match case.
 */
using System;

namespace SparkManager
{
    public class VMMMessageFlagType
    {
        public enum TYPE
        {
            UNDEFINED = 0,
            READ,
            PRIVATE,
            URGENT
        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.READ:
                    return "read";
                case TYPE.PRIVATE:
                    return "private";
                case TYPE.URGENT:
                    return "urgent";                    
                default:
                    return "";
            }
        }

        /// <summary>
        /// The whole string must match with the same case, so URGENT returns UNDEFINED; a null name
        /// throws at the first comparison.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            // convert name to type
            if (sName.CompareTo("read") == 0)
            {
                return TYPE.READ;
            }
            if (sName.CompareTo("private") == 0)
            {
                return TYPE.PRIVATE;
            }
            if (sName.CompareTo("urgent") == 0)
            {
                return TYPE.URGENT;
            }
            return TYPE.UNDEFINED;
        }
    }
}
