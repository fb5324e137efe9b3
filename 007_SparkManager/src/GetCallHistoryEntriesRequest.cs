/* SparkManager/Android/client/GetCallHistoryEntriesRequest.cs
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;


namespace SparkManager
{
    /// <summary>
    /// Get Call History Entries Request class.
    /// The URL for the request is: POST /getCallHistoryEntriesRequest
    /// </summary>
    public class GetCallHistoryEntriesRequest : BaseRequest
    {
        /// <summary>
        /// Null checks via object compare references, avoiding recursion. Two nulls are equal and
        /// one null is not.
        /// </summary>
        public static bool operator ==( GetCallHistoryEntriesRequest lhs, GetCallHistoryEntriesRequest rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( GetCallHistoryEntriesRequest lhs, GetCallHistoryEntriesRequest rhs )
        {
            return !( lhs == rhs );
        }

        /// <summary>
        /// No fields of its own, so two instances are equal exactly when base.Equals says so.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( ( obj as GetCallHistoryEntriesRequest ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            GetCallHistoryEntriesRequest temp = (GetCallHistoryEntriesRequest)obj;
            return ( true );
        }

        /// <summary>
        /// Overridden alongside Equals; it passes through to the base class.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
