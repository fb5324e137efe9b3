/* SparkManager/Android/client/GetHistoryNotesRequest.cs
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Get History Notes Request class.
    /// The URL for the request is: POST /getHistoryNotesRequest
    /// </summary>
    public class GetHistoryNotesRequest : BaseRequest
    {
        /// <summary>
        /// callHistoryId
        /// value of callHistoryId field previously received in 
        /// any CallHistoryEntryEvent
        /// </summary>
        public int callHistoryId;

        /// <summary>
        /// Reference null checks via object avoid recursion. Two nulls are equal, one null is not.
        /// </summary>
        public static bool operator ==( GetHistoryNotesRequest lhs, GetHistoryNotesRequest rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( GetHistoryNotesRequest lhs, GetHistoryNotesRequest rhs )
        {
            return !( lhs == rhs );
        }

        /// <summary>
        /// callHistoryId is the only field of this class compared after base.Equals.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( ( obj as GetHistoryNotesRequest ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            GetHistoryNotesRequest temp = (GetHistoryNotesRequest)obj;
            if ( callHistoryId != temp.callHistoryId )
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
        /// callHistoryId is always written, even when it is 0, because an int field has no absent
        /// state here. For example, 42 becomes element text "42".
        /// </summary>
        public override void SerializeProperties( XmlTextWriter xmlWriter )
        {
            xmlWriter.WriteElementString( "callHistoryId", Convert.ToString( callHistoryId ) );
        }

        /// <summary>
        /// Uses the GetElementAsInt overload without a presence flag, so nothing records whether
        /// callHistoryId was actually in the XML.
        /// </summary>
        public override void DeserializeProperties( String sXML )
        {
            callHistoryId = GetElementAsInt( sXML, "callHistoryId" );
        }
    }
}
