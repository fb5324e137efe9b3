/*
 * Converts the three packetization-mode members to and from lower-case text such as
 * "single_nal_unit". UNDEFINED is written as an empty string, and unknown text reads as UNDEFINED.
 */
using System;
using System.Web;

namespace SparkManager
{
    public class H264Packetization
    {
        public enum TYPE : int
        {
            UNDEFINED = 0,
            SINGLE_NAL_UNIT,
            NON_INTERLEAVED,
            INTERLEAVED
        }

        public static string GetNameFromType(
            H264Packetization.TYPE eType)
        {
            TYPE type = eType;

            switch (type)
            {
                case TYPE.SINGLE_NAL_UNIT :
                    return ("single_nal_unit");

                case TYPE.NON_INTERLEAVED :
                    return ("non_interleaved");

                case TYPE.INTERLEAVED :
                    return ("interleaved");

                default :
                    return ("");
            }

        }

        /// <summary>
        /// CompareTo compares whole strings, so "interleaved" cannot match inside "non_interleaved"
        /// and the order of the checks does not matter. A capitalised "Interleaved" matches
        /// nothing.
        /// </summary>
        public static H264Packetization.TYPE GetTypeFromName(
            string sName)
        {
            if (sName.CompareTo("single_nal_unit") == 0)
                return (H264Packetization.TYPE.SINGLE_NAL_UNIT);
            if (sName.CompareTo("non_interleaved") == 0)
                return (H264Packetization.TYPE.NON_INTERLEAVED);
            if (sName.CompareTo("interleaved") == 0)
                return (H264Packetization.TYPE.INTERLEAVED);
            
            return (H264Packetization.TYPE.UNDEFINED);
        }
        
    }
}
