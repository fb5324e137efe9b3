/*
 * Translates between the two TYPE members and their camel-case names audioPushTransmit and
 * audioPushReceive, with UNDEFINED standing for no match in either direction.
 */
using System;

namespace SparkManager
{
    public class InterruptScreenType
    {
        public enum TYPE
        {
            UNDEFINED = 0,
            AUDIOPUSHTRANSMIT,
            AUDIOPUSHRECEIVE
        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.AUDIOPUSHTRANSMIT:
                    return "audioPushTransmit";
                case TYPE.AUDIOPUSHRECEIVE:
                    return "audioPushReceive";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Comparison is case-sensitive, so audiopushtransmit does not match and returns UNDEFINED;
        /// sName must not be null.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            // convert name to type
            if (sName.CompareTo("audioPushTransmit") == 0)
            {
                return TYPE.AUDIOPUSHTRANSMIT;
            }
            if (sName.CompareTo("audioPushReceive") == 0)
            {
                return TYPE.AUDIOPUSHRECEIVE;
            }
            return TYPE.UNDEFINED;
        }
    }
}
