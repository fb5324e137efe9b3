/*
 * Lists the message kinds normal, chat and groupchat and converts between them and their lowercase
 * XML names. UNDEFINED becomes an empty string, and an empty or unknown name becomes UNDEFINED.
 */
using System;

namespace oneXCOutlookIntegrator.API
{
    public class InstantMessageType
    {
        public enum TYPE
        {
            UNDEFINED = 0,
            NORMAL = 1,
            CHAT = 2,
            GROUPCHAT = 3
        }

        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.NORMAL:
                    return "normal";
                case TYPE.CHAT:
                    return "chat";
                case TYPE.GROUPCHAT:
                    return "groupchat";
                default:
                    return "";
            }
        }

        public static TYPE GetTypeFromName(string sName)
        {
            // CompareTo is invoked on sName itself, so a null name throws. Matching is exact, so
            // "Chat" yields UNDEFINED.
            if (sName.CompareTo("normal") == 0) return TYPE.NORMAL;
            if (sName.CompareTo("chat") == 0) return TYPE.CHAT;
            if (sName.CompareTo("groupchat") == 0) return TYPE.GROUPCHAT;

            return TYPE.UNDEFINED;
        }
    }
}
