/* SparkManager/Android/client/GetCallHistoryEntriesResponse.cs
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Get Call History Entries Response message.
    /// </summary>
    public class GetCallHistoryEntriesResponse : BaseResponse
    {
        /// <summary>
        /// callHistoryList
        /// List by time of new call history entries for the signed in user
        /// </summary>
        public CallHistoryList callHistoryList;

        /// <summary>
        /// Object casts make the null checks reference comparisons, so this operator does not
        /// recurse. Only two live objects reach Equals.
        /// </summary>
        public static bool operator ==( GetCallHistoryEntriesResponse lhs, GetCallHistoryEntriesResponse rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( GetCallHistoryEntriesResponse lhs, GetCallHistoryEntriesResponse rhs )
        {
            return !( lhs == rhs );
        }

        /// <summary>
        /// After base.Equals, callHistoryList is compared with the != defined for CallHistoryList,
        /// so that type decides what counts as the same list.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( ( obj as GetCallHistoryEntriesResponse ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            GetCallHistoryEntriesResponse temp = (GetCallHistoryEntriesResponse)obj;
            if ( callHistoryList != temp.callHistoryList )
            {
                return ( false );
            }
            return ( true );
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The list's own fields go inside a callHistoryList wrapper element. A null list writes
        /// nothing, not even an empty wrapper.
        /// </summary>
        public override void SerializeProperties( XmlTextWriter xmlWriter )
        {
            if ( callHistoryList != null )
            {
                xmlWriter.WriteStartElement( null, "callHistoryList", null );
                callHistoryList.SerializeProperties( xmlWriter );
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// A CallHistoryList is created and filled from the wrapper's inner text only when that
        /// text is non-empty. A missing element leaves callHistoryList unchanged.
        /// </summary>
        public override void DeserializeProperties( String sXML )
        {
            String sElementText = "";

            sElementText = GetElement( sXML, "callHistoryList" );
            if ( sElementText != "" )
            {
                callHistoryList = new CallHistoryList();
                callHistoryList.DeserializeProperties( sElementText );
            }
        }
    }
}
