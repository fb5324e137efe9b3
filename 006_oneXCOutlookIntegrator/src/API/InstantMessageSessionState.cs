/*
 * Defines the chat session states and converts them to and from the lowercase names used in the
 * InstantMessage XML. The two methods are inverses for every member except UNDEFINED. UNDEFINED
 * maps to an empty string, and it is also the result for any name that is not recognised.
 */
using System;

namespace oneXCOutlookIntegrator.API
{
    public class InstantMessageSessionState
    {
        public enum TYPE
        {
            UNDEFINED = 0,
            NONE = 1,
            ACTIVE = 2,
            COMPOSING = 3,
            PAUSED = 4,
            GONE = 5
        }

        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.NONE:
                    return "none";
                case TYPE.ACTIVE:
                    return "active";
                case TYPE.COMPOSING:
                    return "composing";
                case TYPE.PAUSED:
                    return "paused";
                case TYPE.GONE:
                    return "gone";
                default:
                    // UNDEFINED, and any integer cast to TYPE that is not a listed member, fall
                    // here and become an empty string.
                    return "";
            }
        }

        public static TYPE GetTypeFromName(string sName)
        {
            // CompareTo is called on the argument, so a null name throws before any match. Only
            // the exact names map to members: "paused" gives PAUSED, while "Paused" gives
            // UNDEFINED.
            if (sName.CompareTo("none") == 0) return TYPE.NONE;
            if (sName.CompareTo("active") == 0) return TYPE.ACTIVE;
            if (sName.CompareTo("composing") == 0) return TYPE.COMPOSING;
            if (sName.CompareTo("paused") == 0) return TYPE.PAUSED;
            if (sName.CompareTo("gone") == 0) return TYPE.GONE;

            return TYPE.UNDEFINED;
        }
    }
}
