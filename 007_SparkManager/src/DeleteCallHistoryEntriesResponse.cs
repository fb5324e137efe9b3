/* SparkManager/Android/client/DeleteCallHistoryEntriesResponse.cs
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;


namespace SparkManager
{
    /// <summary>
    /// Call History Entries Deleted Response message. May or may not be sent if 
    /// CallHistoryEntriesDeletedEvent is sent.
    /// </summary>
    public class DeleteCallHistoryEntriesResponse : BaseResponse
    {
        /// <summary>
        /// Null checks go through object to compare references and avoid calling this operator
        /// again. Only two non-null objects reach Equals.
        /// </summary>
        public static bool operator ==( DeleteCallHistoryEntriesResponse lhs, DeleteCallHistoryEntriesResponse rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( DeleteCallHistoryEntriesResponse lhs, DeleteCallHistoryEntriesResponse rhs )
        {
            return !( lhs == rhs );
        }

        /// <summary>
        /// The class adds no fields, so equality comes down to the type check plus base.Equals.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( ( obj as DeleteCallHistoryEntriesResponse ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            DeleteCallHistoryEntriesResponse temp = (DeleteCallHistoryEntriesResponse)obj;
            return ( true );
        }

        /// <summary>
        /// Overridden alongside Equals; the hash comes from the base class.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
