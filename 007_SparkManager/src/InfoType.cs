/*
 * Maps the TYPE enum to and from lowercase text names such as media_control. UNDEFINED has no name
 * and becomes an empty string. Any unrecognized name, including the empty one, maps back to
 * UNDEFINED, so every other member survives a round trip.
 */
using System;

namespace SparkManager
{
    public class InfoType
    {
        public enum TYPE
        {
            UNDEFINED = 0,
            UNKNOWN,
            MEDIA_CONTROL,
            SPARK_XML,
            IPTML
        };

        public static String GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.UNKNOWN:
                    return "unknown";
                case TYPE.MEDIA_CONTROL:
                    return "media_control";
                case TYPE.SPARK_XML:
                    return "spark_xml";
                case TYPE.IPTML:
                    return "iptml";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Matching uses String.CompareTo, which is case-sensitive, so Spark_XML gives UNDEFINED; a
        /// null sName throws.
        /// </summary>
        public static TYPE GetTypeFromName(String sName)
        {
            // convert name to type
            if (sName.CompareTo("unknown") == 0)
            {
                return TYPE.UNKNOWN;
            }
            if (sName.CompareTo("media_control") == 0)
            {
                return TYPE.MEDIA_CONTROL;
            }
            if (sName.CompareTo("spark_xml") == 0)
            {
                return TYPE.SPARK_XML;
            }
            if (sName.CompareTo("iptml") == 0)
            {
                return TYPE.IPTML;
            }
            return TYPE.UNDEFINED;
        }
    }
}
