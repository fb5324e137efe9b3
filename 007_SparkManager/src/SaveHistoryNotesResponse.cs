/* SparkManager/Android/client/SaveHistoryNotesResponse.cs
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;


namespace SparkManager
{
    /// <summary>
    /// Save History Notes Response message.
    /// </summary>
    public class SaveHistoryNotesResponse : BaseResponse
    {
        /// <summary>
        /// Object casts turn the null checks into reference comparisons, so this operator does not
        /// recurse. Only two live objects reach Equals.
        /// </summary>
        public static bool operator ==( SaveHistoryNotesResponse lhs, SaveHistoryNotesResponse rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( SaveHistoryNotesResponse lhs, SaveHistoryNotesResponse rhs )
        {
            return !( lhs == rhs );
        }

        /// <summary>
        /// There are no fields of its own, so equality rests on the type check and base.Equals.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( ( obj as SaveHistoryNotesResponse ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            SaveHistoryNotesResponse temp = (SaveHistoryNotesResponse)obj;
            return ( true );
        }

        /// <summary>
        /// Overridden together with Equals; it defers to the base class.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
