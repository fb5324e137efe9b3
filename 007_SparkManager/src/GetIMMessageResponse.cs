/* SparkManager/Android/client/GetIMMessageResponse.cs
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Xml.Serialization;

using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Get IM Message Response class.
    /// 
    /// </summary>
    public class GetIMMessageResponse : BaseResponse
    {
        /// <summary>
        /// connectionId
        /// 
        /// </summary>
        public int connectionId;

        /// <summary>
        /// messages
        /// 
        /// </summary>
        public IMMessage[] messages;

        /// <summary>
        /// Object casts make the null checks compare references, avoiding recursion. Only two
        /// non-null instances go on to Equals.
        /// </summary>
        public static bool operator ==( GetIMMessageResponse lhs, GetIMMessageResponse rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( GetIMMessageResponse lhs, GetIMMessageResponse rhs )
        {
            return !( lhs == rhs );
        }

        /// <summary>
        /// Compares base state, then connectionId, then messages by null-ness, length and each
        /// element. The first difference returns false.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( ( obj as GetIMMessageResponse ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            GetIMMessageResponse temp = (GetIMMessageResponse)obj;
            if ( connectionId != temp.connectionId )
            {
                return ( false );
            }
            // A null messages array and an empty one are unequal, though both serialize to no
            // messages elements.
            if ( ( ( messages == null ) && ( temp.messages != null ) ) || ( ( messages != null ) && ( temp.messages == null ) ) )
            {
                return ( false );
            }
            if ( ( messages != null ) && ( temp.messages != null ) )
            {
                if ( messages.Length != temp.messages.Length )
                {
                    return ( false );
                }
                // Pairs are compared in order with the != declared for IMMessage, so the same
                // messages in a different order make the responses unequal.
                for ( int i = 0; i < messages.Length; i++ )
                {
                    if ( messages[i] != temp.messages[i] )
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
        /// connectionId is always written, even when it is 0. Each message's fields go inside its
        /// own messages wrapper element.
        /// </summary>
        public override void SerializeProperties( XmlTextWriter xmlWriter )
        {
            xmlWriter.WriteElementString( "connectionId", Convert.ToString( connectionId ) );
            if ( messages != null )
            {
                foreach ( IMMessage _messages in messages )
                {
                    // Null entries are skipped. {m1, null, m2} therefore writes two messages
                    // elements and reads back as a two-entry array, which fails the length check
                    // against the original.
                    if ( _messages != null )
                    {
                        xmlWriter.WriteStartElement( null, "messages", null );
                        _messages.SerializeProperties( xmlWriter );
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Reads connectionId, then rebuilds messages from each messages element found in sXML, in
        /// the order GetElement returns them.
        /// </summary>
        public override void DeserializeProperties( String sXML )
        {
            int i;
            String sElementText = "";
            ArrayList elements = new ArrayList();

            connectionId = GetElementAsInt( sXML, "connectionId" );
            // i starts at 0 and is passed by reference, so each GetElement call continues the
            // search. The loop ends at the first empty string.
            i = 0;
            elements.Clear();
            sElementText = GetElement( sXML, "messages", ref i );
            while ( sElementText != "" )
            {
                // Each match gets a fresh IMMessage, filled from that element's inner text.
                IMMessage element = new IMMessage();
                element.DeserializeProperties( sElementText );
                elements.Add( element );
                sElementText = GetElement( sXML, "messages", ref i );
            }
            // With no messages elements, the messages field keeps whatever it held before.
            if ( elements.Count > 0 )
            {
                messages = new IMMessage[elements.Count];
                for ( int j = 0; j < elements.Count; j++ )
                {
                    messages[j] = (IMMessage)elements[j];
                }
            }
        }
    }
}
