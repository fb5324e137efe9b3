/*
 * Maps the contact source enumeration to lowercase names and back. A switch handles enum to name,
 * and a chain of exact string comparisons handles name to enum. UNDEFINED and any value outside
 * the list map to an empty string, and an empty string maps back to UNDEFINED, so each listed
 * value survives a round trip.
 */
using System;

namespace SparkManager
{
    /// <summary>
    /// Bit of a hack to get around lack of type-safe enums
    /// </summary>
    public class ContactDataSource
    {

        /// <summary>
        /// UNDEFINED is fixed at 0, the default for an unset field; the rest number upward from 1
        /// in declaration order, so LOTUS is 7.
        /// </summary>
        public enum TYPE
        {
            UNDEFINED = 0,
            LOCAL,
            REMOTE,
            PPM,
            PORTAL,
            LDAP,
            OUTLOOK,
            LOTUS
        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.LOCAL:
                    return "local";
                case TYPE.REMOTE:
                    return "remote";
                case TYPE.PPM:
                    return "ppm";
                case TYPE.PORTAL:
                    return "portal";
                case TYPE.LDAP:
                    return "ldap";
                case TYPE.OUTLOOK:
                    return "outlook";
                case TYPE.LOTUS:
                    return "lotus";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Matching is case-sensitive, so Local yields UNDEFINED. A null sName throws
        /// NullReferenceException at the first CompareTo call.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            if (sName.CompareTo("local") == 0)
            {
                return TYPE.LOCAL;
            }
            else if (sName.CompareTo("remote") == 0)
            {
                return TYPE.REMOTE;
            }
            else if (sName.CompareTo("ppm") == 0)
            {
                return TYPE.PPM;
            }
            else if (sName.CompareTo("portal") == 0)
            {
                return TYPE.PORTAL;
            }
            else if (sName.CompareTo("ldap") == 0)
            {
                return TYPE.LDAP;
            }
            else if (sName.CompareTo("outlook") == 0)
            {
                return TYPE.OUTLOOK;
            }
            else if (sName.CompareTo("lotus") == 0)
            {
                return TYPE.LOTUS;
            }

            return TYPE.UNDEFINED;
        }
    }
}
