/*
 * Converts between the access-control policy enum and the camelCase strings "blockAll", "allowAll"
 * and "allowList", one method per direction; each named value except UNDEFINED round-trips through
 * both methods.
 */
namespace SparkManager
{
    using System;

    public class AccessControlPolicyType
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.BLOCKALL:
                    return "blockAll";

                case TYPE.ALLOWALL:
                    return "allowAll";

                case TYPE.ALLOWLIST:
                    return "allowList";
            }
            // Reached for UNDEFINED and for any integer cast to TYPE that has no member; the
            // caller gets "" rather than an exception.
            return "";
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("blockAll") == 0)
            {
                return TYPE.BLOCKALL;
            }
            if (sName.CompareTo("allowAll") == 0)
            {
                return TYPE.ALLOWALL;
            }
            if (sName.CompareTo("allowList") == 0)
            {
                return TYPE.ALLOWLIST;
            }
            // Matching is case-sensitive, so "AllowAll" or "" yields UNDEFINED; a null sName
            // throws, because CompareTo is called on it.
            return TYPE.UNDEFINED;
        }

        public enum TYPE
        {
            UNDEFINED,
            BLOCKALL,
            ALLOWALL,
            ALLOWLIST
        }
    }
}
