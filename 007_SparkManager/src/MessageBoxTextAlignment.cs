/*
 * Converts the three text alignment TYPE values to the names alignLeft, alignCenter and alignRight
 * and back again. UNDEFINED is the result when nothing matches and is itself written as an empty
 * string.
 */
using System;
using Logger;

namespace SparkManager
{
    public class MessageBoxTextAlignment
    {
        public enum TYPE
        {
            /// <summary>
            /// The trailing comma after ALIGNRIGHT is allowed by C# and adds no member, so the
            /// values run from 0 to 3.
            /// </summary>
            UNDEFINED = 0,
            ALIGNLEFT,
            ALIGNCENTER,
            ALIGNRIGHT,

        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.ALIGNLEFT:
                    return "alignLeft";
                case TYPE.ALIGNCENTER:
                    return "alignCenter";
                case TYPE.ALIGNRIGHT:
                    return "alignRight";
                default:
                    return "";
            }
        }

        public static TYPE GetTypeFromName(String sName)
        {
            // convert name to type
            if (sName.CompareTo("alignLeft") == 0)
            {
                return TYPE.ALIGNLEFT;
            }
            if (sName.CompareTo("alignCenter") == 0)
            {
                return TYPE.ALIGNCENTER;
            }
            if (sName.CompareTo("alignRight") == 0)
            {
                return TYPE.ALIGNRIGHT;
            }
            return TYPE.UNDEFINED;
        }
    }
}
