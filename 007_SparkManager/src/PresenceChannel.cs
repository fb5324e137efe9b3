/*
 * Maps each presence channel enum value to a fixed display name and back. The two static methods
 * are inverses: every TYPE value, including UNDEFINED through the empty string, survives a trip
 * through GetNameFromType and then GetTypeFromName.
 */
using System;

namespace SparkManager
{
    public class PresenceChannel
    {
        public enum TYPE
        {
            UNDEFINED,
            APPLICATION ,
            ENTERPRISEIM ,
            IM ,
            SOCIALNETWORK ,
            VIDEO ,
            VOICE ,
            ALL
            
        };

        /// <summary>
        /// UNDEFINED has no case of its own, so it falls through to the empty string.
        /// </summary>
        public static string GetNameFromType(TYPE eType)
        {

            switch (eType)   // switch on TYPE
            {

                case TYPE.APPLICATION:
                    return "Application";
                case TYPE.ENTERPRISEIM:
                    return "EnterpriseIM";
                case TYPE.IM:
                    return "IM";
                case TYPE.SOCIALNETWORK:
                    return "SocialNetwork";
                case TYPE.VIDEO:
                    return "Video";
                case TYPE.VOICE:
                    return "Voice";
                case TYPE.ALL:
                    return "All";
                default:
                    break;
            }

            return "";
        }

        /// <summary>
        /// Matching uses CompareTo, which is case-sensitive and culture-aware, so "video" or any
        /// unlisted text returns UNDEFINED. sName must not be null, because CompareTo is called on
        /// it.
        /// </summary>
        public static TYPE GetTypeFromName(string sName)
        {

            if (sName.CompareTo("Application") == 0)
                return TYPE.APPLICATION;
            if (sName.CompareTo("EnterpriseIM") == 0)
                return TYPE.ENTERPRISEIM;
            if (sName.CompareTo("IM") == 0)
                return TYPE.IM;
            if (sName.CompareTo("SocialNetwork") == 0)
                return TYPE.SOCIALNETWORK;
            if (sName.CompareTo("Video") == 0)
                return TYPE.VIDEO;
            if (sName.CompareTo("Voice") == 0)
                return TYPE.VOICE;
            if (sName.CompareTo("All") == 0)
                return TYPE.ALL;

            return TYPE.UNDEFINED;
        }
    }
}
