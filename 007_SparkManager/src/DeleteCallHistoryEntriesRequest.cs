/* SparkManager/Android/client/DeleteCallHistoryEntriesRequest.cs
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Xml.Serialization;

using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Delete Call History Entries Request class.
    /// The URL for the request is: POST /deleteCallHistoryEntriesRequest
    /// </summary>
    public class DeleteCallHistoryEntriesRequest : BaseRequest
    {
        /// <summary>
        /// historyId
        /// The identifier of the call history entry previously received in 
        /// a CallHistoryEntryEvent message
        /// </summary>
        public int[] historyId;

        /// <summary>
        /// numberToDelete
        /// Delete all call history entries if 0
        /// Default is 0
        /// </summary>
        public int numberToDelete;

        /// <summary>
        /// Decides whether numberToDelete is written at all. While it is false, no numberToDelete
        /// element is sent, whatever numberToDelete holds. Deserializing sets it from what
        /// GetElementAsInt reports.
        /// </summary>
        public bool numberToDeleteSpecified;

        /// <summary>
        /// Reference checks through object avoid recursion. Two nulls are equal, one null is not,
        /// and two live objects go on to Equals.
        /// </summary>
        public static bool operator ==( DeleteCallHistoryEntriesRequest lhs, DeleteCallHistoryEntriesRequest rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( DeleteCallHistoryEntriesRequest lhs, DeleteCallHistoryEntriesRequest rhs )
        {
            return !( lhs == rhs );
        }

        public override bool Equals( object obj )
        {
            if ( ( obj as DeleteCallHistoryEntriesRequest ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            DeleteCallHistoryEntriesRequest temp = (DeleteCallHistoryEntriesRequest)obj;
            // A null historyId and an empty one are unequal, although both serialize to nothing.
            if ( ( ( historyId == null ) && ( temp.historyId != null ) ) || ( ( historyId != null ) && ( temp.historyId == null ) ) )
            {
                return ( false );
            }
            if ( ( historyId != null ) && ( temp.historyId != null ) )
            {
                if ( historyId.Length != temp.historyId.Length )
                {
                    return ( false );
                }
                // Arrays must match position by position, so the same ids in a different order are
                // unequal.
                for ( int i = 0; i < historyId.Length; i++ )
                {
                    if ( historyId[i] != temp.historyId[i] )
                    {
                        return ( false );
                    }
                }
            }
            // Both numberToDelete and its flag are compared. With the flag false on both sides,
            // numberToDelete values 0 and 5 still make the requests unequal, though both would
            // serialize identically.
            if ( numberToDelete != temp.numberToDelete )
            {
                return ( false );
            }
            if ( numberToDeleteSpecified != temp.numberToDeleteSpecified )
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
        /// historyId entries come first, one element each, then numberToDelete only when flagged.
        /// For example, historyId {3} with numberToDelete 0 and the flag set yields historyId "3"
        /// then numberToDelete "0".
        /// </summary>
        public override void SerializeProperties( XmlTextWriter xmlWriter )
        {
            if ( historyId != null )
            {
                foreach ( int _historyId in historyId )
                {
                    xmlWriter.WriteElementString( "historyId", Convert.ToString( _historyId ) );
                }
            }
            if ( numberToDeleteSpecified )
            {
                xmlWriter.WriteElementString( "numberToDelete", Convert.ToString( numberToDelete ) );
            }
        }

        /// <summary>
        /// Collects repeated historyId elements into an array, then reads numberToDelete along with
        /// whether it was present. Convert.ToInt32 throws on non-numeric or out-of-range id text.
        /// </summary>
        public override void DeserializeProperties( String sXML )
        {
            int i;
            String sElementText = "";
            ArrayList elements = new ArrayList();
            bool bSpecified = false;

            // i starts at 0 and is passed by reference, so each GetElement call continues from
            // where the last left off. The loop stops at the first empty result.
            i = 0;
            elements.Clear();
            sElementText = GetElement( sXML, "historyId", ref i );
            while ( sElementText != "" )
            {
                int element = Convert.ToInt32( sElementText );
                elements.Add( element );
                sElementText = GetElement( sXML, "historyId", ref i );
            }
            // If no historyId element is found, the field keeps its previous value rather than
            // being reset.
            if ( elements.Count > 0 )
            {
                historyId = new int[elements.Count];
                for ( int j = 0; j < elements.Count; j++ )
                {
                    // The boxed ints in the ArrayList must be unboxed as int exactly.
                    historyId[j] = (int)elements[j];
                }
            }
            // bSpecified is passed by reference, and its resulting value becomes
            // numberToDeleteSpecified, so the flag follows what GetElementAsInt reports for this
            // element.
            numberToDelete = GetElementAsInt( sXML, "numberToDelete", ref bSpecified );
            numberToDeleteSpecified = bSpecified;
        }
    }
}
