/* SparkManager/Android/client/AudioPushStatusType.cs
 *
 * Description: Supporting type class specified in XSD
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SparkManager
{
    public class AudioPushStatusType
    {
        /// <summary>
        /// Returns "active" or "inactive". UNDEFINED, or any out-of-range value cast to TYPE,
        /// yields an empty string.
        /// </summary>
        public static string GetNameFromType( TYPE eType )
        {
            switch ( (TYPE)eType )
            {
                case TYPE.ACTIVE: return "active";
                case TYPE.INACTIVE: return "inactive";
            }
            return ( "" );
        }

        /// <summary>
        /// Matches exactly and is case-sensitive. Any other text, including "", maps to UNDEFINED.
        /// A null sName throws, because CompareTo is called on it.
        /// </summary>
        public static TYPE GetTypeFromName( string sName )
        {
            if ( sName.CompareTo( "active" ) == 0 )
            {
                return TYPE.ACTIVE;
            }
            if ( sName.CompareTo( "inactive" ) == 0 )
            {
                return TYPE.INACTIVE;
            }
            return TYPE.UNDEFINED;
        }

        public enum TYPE
        {
            /// <summary>
            /// UNDEFINED comes first, so it is 0, the value a fresh field of this type holds.
            /// </summary>
            UNDEFINED,
            ACTIVE,
            INACTIVE,
        }
    }
}
