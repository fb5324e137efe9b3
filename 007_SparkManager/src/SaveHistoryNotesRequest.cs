/* SparkManager/Android/client/SaveHistoryNotesRequest.cs
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Save History Notes Request class.
    /// The URL for the request is: POST /saveHistoryNotesRequest
    /// </summary>
    public class SaveHistoryNotesRequest : BaseRequest
    {
        /// <summary>
        /// callHistoryId
        /// value of callHistoryId field previously received in 
        /// any CallHistoryEntryEvent
        /// </summary>
        public int callHistoryId;

        /// <summary>
        /// notes
        /// Notes text provided by user
        /// </summary>
        public String notes;

        /// <summary>
        /// Reference null checks via object keep this operator from calling itself. Two nulls are
        /// equal, one null is not.
        /// </summary>
        public static bool operator ==( SaveHistoryNotesRequest lhs, SaveHistoryNotesRequest rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( SaveHistoryNotesRequest lhs, SaveHistoryNotesRequest rhs )
        {
            return !( lhs == rhs );
        }

        /// <summary>
        /// After base.Equals, compares callHistoryId and then notes. Either difference makes the
        /// requests unequal.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( ( obj as SaveHistoryNotesRequest ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            SaveHistoryNotesRequest temp = (SaveHistoryNotesRequest)obj;
            if ( callHistoryId != temp.callHistoryId )
            {
                return ( false );
            }
            // Ordinal string comparison. A null note and an empty note are unequal.
            if ( notes != temp.notes )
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
        /// Both fields are always written, callHistoryId first. For example, id 7 with notes "call
        /// back" yields callHistoryId "7" then notes "call back".
        /// </summary>
        public override void SerializeProperties( XmlTextWriter xmlWriter )
        {
            xmlWriter.WriteElementString( "callHistoryId", Convert.ToString( callHistoryId ) );
            xmlWriter.WriteElementString( "notes", notes );
        }

        /// <summary>
        /// Neither read records whether its element was present. A missing callHistoryId gets
        /// whatever GetElementAsInt returns for it.
        /// </summary>
        public override void DeserializeProperties( String sXML )
        {
            callHistoryId = GetElementAsInt( sXML, "callHistoryId" );
            notes = GetElement( sXML, "notes" );
        }
    }
}
