/*
 * Converts the four H263 annex members to and from text names, for example H263ANNEXF to
 * "H263AnnexF". UNDEFINED is written as an empty string, and any name that does not match exactly,
 * including one that differs only in case, reads back as UNDEFINED.
 */
using System;
using System.Web;

namespace SparkManager
{
    public class H263Annexes
    {
        /// <summary>
        /// Values follow declaration order rather than the letters, so H263ANNEXT = 3 and
        /// H263ANNEXJ = 4.
        /// </summary>
        public enum TYPE : int
        {
            UNDEFINED = 0,
            H263ANNEXF,
            H263ANNEXI,
            H263ANNEXT,
            H263ANNEXJ
        }

        public static string GetNameFromType(
            H263Annexes.TYPE eType)
        {
            TYPE type = eType;

            switch (type)
            {
                case TYPE.H263ANNEXF :
                    return ("H263AnnexF");

                case TYPE.H263ANNEXI :
                    return ("H263AnnexI");

                case TYPE.H263ANNEXT :
                    return ("H263AnnexT");

                case TYPE.H263ANNEXJ :
                    return ("H263AnnexJ");

                default :
                    return ("");
            }

        }

        /// <summary>
        /// Calls CompareTo on the name, so a null name throws instead of returning UNDEFINED.
        /// </summary>
        public static H263Annexes.TYPE GetTypeFromName(
            string sName)
        {
            if (sName.CompareTo("H263AnnexF") == 0)
                return (H263Annexes.TYPE.H263ANNEXF);
            if (sName.CompareTo("H263AnnexI") == 0)
                return (H263Annexes.TYPE.H263ANNEXI);
            if (sName.CompareTo("H263AnnexT") == 0)
                return (H263Annexes.TYPE.H263ANNEXT);
            if (sName.CompareTo("H263AnnexJ") == 0)
                return (H263Annexes.TYPE.H263ANNEXJ);

            return (H263Annexes.TYPE.UNDEFINED);
        }
        
    }
}
