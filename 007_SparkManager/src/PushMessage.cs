/*
 * Converts PushMessage.TYPE to and from upper-case names that match the member identifiers, such
 * as DISPLAY and PHONEXML. GetNameFromType returns an empty string for UNDEFINED or any other
 * unlisted value. GetTypeFromName returns UNDEFINED for any string that is not exactly one of the
 * seven names.
 */
using System;

namespace SparkManager
{
    public class PushMessage
    {
        /// <summary>
        /// Numbered by declaration order, DISPLAY is 1 and PHONEXML is 7.
        /// </summary>
        public enum TYPE
        {
            UNDEFINED = 0,
            DISPLAY,
            TOPLINE,
            AUDIO,
            TRANSMIT,
            RECEIVE,
            SUBSCRIBE,
            PHONEXML
        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.DISPLAY:
                    return "DISPLAY";
                case TYPE.TOPLINE:
                    return "TOPLINE";
                case TYPE.AUDIO:
                    return "AUDIO";
                case TYPE.TRANSMIT:
                    return "TRANSMIT";
                case TYPE.RECEIVE:
                    return "RECEIVE";
                case TYPE.SUBSCRIBE:
                    return "SUBSCRIBE";
                case TYPE.PHONEXML:
                    return "PHONEXML";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The test is case-sensitive, so display or Display gives UNDEFINED rather than DISPLAY;
        /// the name must also be non-null, since CompareTo is called on it.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            // convert name to type
            if (sName.CompareTo("DISPLAY") == 0)
            {
                return TYPE.DISPLAY;
            }
            if (sName.CompareTo("TOPLINE") == 0)
            {
                return TYPE.TOPLINE;
            }
            if (sName.CompareTo("AUDIO") == 0)
            {
                return TYPE.AUDIO;
            }
            if (sName.CompareTo("TRANSMIT") == 0)
            {
                return TYPE.TRANSMIT;
            }
            if (sName.CompareTo("RECEIVE") == 0)
            {
                return TYPE.RECEIVE;
            }
            if (sName.CompareTo("SUBSCRIBE") == 0)
            {
                return TYPE.SUBSCRIBE;
            }
            if (sName.CompareTo("PHONEXML") == 0)
            {
                return TYPE.PHONEXML;
            }
            return TYPE.UNDEFINED;
        }
    }
}
