/* SparkManager/Android/client/CallHistoryEntriesDeletedEvent.cs
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Xml.Serialization;

using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Call History Entries Deleted Event class.
    ///  Sent to specify which call history entries have been deleted (due to a call to 
    /// deleteCallHistoryEntriesRequest, or some other reason determined by the 
    /// system).
    /// </summary>
    public class CallHistoryEntriesDeletedEvent : BaseMessage
    {
        /// <summary>
        /// historyId
        /// The identifier of the call history entry previously received in 
        /// a CallHistoryEntryEvent message
        /// </summary>
        public int[] historyId;

        /// <summary>
        /// The null tests cast to object so they compare references instead of re-entering this
        /// operator. Two nulls are equal and a single null is not. Only two live objects reach
        /// Equals.
        /// </summary>
        public static bool operator ==( CallHistoryEntriesDeletedEvent lhs, CallHistoryEntriesDeletedEvent rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( CallHistoryEntriesDeletedEvent lhs, CallHistoryEntriesDeletedEvent rhs )
        {
            return !( lhs == rhs );
        }

        /// <summary>
        /// The as-cast test runs through the overloaded == with a null right side, which its
        /// reference checks settle without calling back into Equals. Inherited state is checked
        /// through base.Equals before historyId is compared.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( ( obj as CallHistoryEntriesDeletedEvent ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            CallHistoryEntriesDeletedEvent temp = (CallHistoryEntriesDeletedEvent)obj;
            // A null array and an empty array count as different here, even though both serialize
            // to no historyId elements at all.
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
                // Order matters. {1,2} and {2,1} have the same length but differ at index 0, so
                // they are unequal.
                for ( int i = 0; i < historyId.Length; i++ )
                {
                    if ( historyId[i] != temp.historyId[i] )
                    {
                        return ( false );
                    }
                }
            }
            return ( true );
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes one historyId element per entry, in array order. For example, {4,9} becomes two
        /// historyId elements with text "4" then "9". A null or empty array writes nothing.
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
        }

        /// <summary>
        /// Rebuilds historyId from every historyId element in sXML. Each text is parsed with
        /// Convert.ToInt32, so non-numeric text throws FormatException and values beyond the int
        /// range throw OverflowException.
        /// </summary>
        public override void DeserializeProperties( String sXML )
        {
            int i;
            String sElementText = "";
            ArrayList elements = new ArrayList();

            // i starts at 0 and is handed to each GetElement call by reference, so the search
            // position carries from one lookup to the next. The loop ends at the first empty
            // string returned.
            i = 0;
            elements.Clear();
            sElementText = GetElement( sXML, "historyId", ref i );
            while ( sElementText != "" )
            {
                int element = Convert.ToInt32( sElementText );
                elements.Add( element );
                sElementText = GetElement( sXML, "historyId", ref i );
            }
            // When no element is found the field is left as it was. That is null on a fresh
            // object, but an older array survives if the object is reused.
            if ( elements.Count > 0 )
            {
                historyId = new int[elements.Count];
                for ( int j = 0; j < elements.Count; j++ )
                {
                    // The ArrayList holds boxed ints, so this unboxing cast must name int exactly.
                    historyId[j] = (int)elements[j];
                }
            }
        }
    }
}
