/* SparkManager/Android/client/CallHistoryEntryEvent.cs
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Call History Entry Event class.
    /// Send when a new call history entry is created.
    /// </summary>
    public class CallHistoryEntryEvent : BaseMessage
    {
        /// <summary>
        /// callHistoryEntry
        /// New call history entry details
        /// </summary>
        public CallHistoryData callHistoryEntry;

        /// <summary>
        /// Casting to object keeps the null checks as plain reference comparisons, so this operator
        /// does not recurse. Two nulls give true, a single null gives false.
        /// </summary>
        public static bool operator ==( CallHistoryEntryEvent lhs, CallHistoryEntryEvent rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( CallHistoryEntryEvent lhs, CallHistoryEntryEvent rhs )
        {
            return !( lhs == rhs );
        }

        /// <summary>
        /// After the type check and the inherited comparison through base.Equals, callHistoryEntry
        /// is compared with the != that applies to CallHistoryData. What counts as a match
        /// therefore depends on that type.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( ( obj as CallHistoryEntryEvent ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            CallHistoryEntryEvent temp = (CallHistoryEntryEvent)obj;
            if ( callHistoryEntry != temp.callHistoryEntry )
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
        /// The entry's own fields are written inside a callHistoryEntry wrapper element. A null
        /// entry writes neither the wrapper nor any content.
        /// </summary>
        public override void SerializeProperties( XmlTextWriter xmlWriter )
        {
            if ( callHistoryEntry != null )
            {
                xmlWriter.WriteStartElement( null, "callHistoryEntry", null );
                callHistoryEntry.SerializeProperties( xmlWriter );
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// A new CallHistoryData is built and filled from the inner text only when GetElement
        /// returns non-empty text. Otherwise callHistoryEntry keeps its current value.
        /// </summary>
        public override void DeserializeProperties( String sXML )
        {
            String sElementText = "";

            sElementText = GetElement( sXML, "callHistoryEntry" );
            if ( sElementText != "" )
            {
                callHistoryEntry = new CallHistoryData();
                callHistoryEntry.DeserializeProperties( sElementText );
            }
        }
    }
}
