/*
 * Converts the timer state enumeration to and from its lowercase names, running and stopped.
 * UNDEFINED maps to an empty string, and any other name maps back to UNDEFINED.
 */
using System;

namespace SparkManager
{
    /// <summary>
    /// Bit of a hack to get around lack of type-safe enums
    /// </summary>
    public class TimerState
    {

        public enum TYPE
        {
            UNDEFINED = 0,
            RUNNING,
            STOPPED,
        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.RUNNING:
                    return "running";
                case TYPE.STOPPED:
                    return "stopped";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Matching is case-sensitive, so Running returns UNDEFINED, and a null name throws at
        /// CompareTo.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            if (sName.CompareTo("running") == 0)
            {
                return TYPE.RUNNING;
            }
            else if (sName.CompareTo("stopped") == 0)
            {
                return TYPE.STOPPED;
            }

            return TYPE.UNDEFINED;
        }
    }
}
