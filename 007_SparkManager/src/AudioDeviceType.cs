/* SparkManager/Android/client/AudioDeviceType.cs
 *
 * Description: Supporting type class specified in XSD
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SparkManager
{
    public class AudioDeviceType
    {
        /// <summary>
        /// Maps each named TYPE member to its lowercase wire name. UNDEFINED, and any integer cast
        /// to TYPE that is outside the named members, falls through to an empty string.
        /// </summary>
        public static string GetNameFromType( TYPE eType )
        {
            switch ( (TYPE)eType )
            {
                case TYPE.PLAYBACK: return "playback";
                case TYPE.MICROPHONE: return "microphone";
                case TYPE.RINGER: return "ringer";
            }
            return ( "" );
        }

        /// <summary>
        /// Reverses GetNameFromType using an exact, case-sensitive match against the three names,
        /// so "Playback" or " ringer" gives UNDEFINED. sName must not be null, because CompareTo is
        /// called on it.
        /// </summary>
        public static TYPE GetTypeFromName( string sName )
        {
            if ( sName.CompareTo( "playback" ) == 0 )
            {
                return TYPE.PLAYBACK;
            }
            if ( sName.CompareTo( "microphone" ) == 0 )
            {
                return TYPE.MICROPHONE;
            }
            if ( sName.CompareTo( "ringer" ) == 0 )
            {
                return TYPE.RINGER;
            }
            return TYPE.UNDEFINED;
        }

        public enum TYPE
        {
            /// <summary>
            /// UNDEFINED is listed first, so it is 0, which is the value a TYPE field holds before
            /// anything is assigned to it.
            /// </summary>
            UNDEFINED,
            PLAYBACK,
            MICROPHONE,
            RINGER,
        }
    }
}
