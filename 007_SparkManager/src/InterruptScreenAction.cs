/*
 * Converts the TYPE values TALK, CANCEL and EXIT to and from the names talk, cancel and exit.
 * UNDEFINED, and any value outside the enum, is written as an empty string.
 */
using System;

namespace SparkManager
{
    public class InterruptScreenAction
    {
        public enum TYPE
        {
            UNDEFINED = 0,
            TALK,
            CANCEL,
            EXIT
        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.TALK:
                    return "talk";
                case TYPE.CANCEL:
                    return "cancel";
                case TYPE.EXIT:
                    return "exit";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Any text other than the three exact names, for example Talk or an empty string, yields
        /// UNDEFINED.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            // convert name to type
            if (sName.CompareTo("talk") == 0)
            {
                return TYPE.TALK;
            }
            if (sName.CompareTo("cancel") == 0)
            {
                return TYPE.CANCEL;
            }
            if (sName.CompareTo("exit") == 0)
            {
                return TYPE.EXIT;
            }
            return TYPE.UNDEFINED;
        }
    }
}
