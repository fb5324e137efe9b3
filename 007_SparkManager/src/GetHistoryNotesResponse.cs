/* SparkManager/Android/client/GetHistoryNotesResponse.cs
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Get History Notes Response message.
    /// </summary>
    public class GetHistoryNotesResponse : BaseResponse
    {
        /// <summary>
        /// notes
        /// Notes for the history item
        /// </summary>
        public String notes;

        /// <summary>
        /// Casting to object keeps the null tests as reference checks. Two nulls compare equal, a
        /// single null unequal.
        /// </summary>
        public static bool operator ==( GetHistoryNotesResponse lhs, GetHistoryNotesResponse rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( GetHistoryNotesResponse lhs, GetHistoryNotesResponse rhs )
        {
            return !( lhs == rhs );
        }

        /// <summary>
        /// notes uses string !=, which compares values ordinally and case-sensitively. Two null
        /// notes are equal, while null and "" are not.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( ( obj as GetHistoryNotesResponse ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            GetHistoryNotesResponse temp = (GetHistoryNotesResponse)obj;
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
        /// notes becomes the text of a notes element, and the writer escapes characters such as
        /// &lt; and &amp; in that text.
        /// </summary>
        public override void SerializeProperties( XmlTextWriter xmlWriter )
        {
            xmlWriter.WriteElementString( "notes", notes );
        }

        /// <summary>
        /// notes takes whatever GetElement returns, with no presence check.
        /// </summary>
        public override void DeserializeProperties( String sXML )
        {
            notes = GetElement( sXML, "notes" );
        }
    }
}
