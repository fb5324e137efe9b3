/*
 * Signals that the client's appearance state changed, carried as one string. Equality adds that
 * string to the base message comparison. The string travels as an appearanceState element that is
 * written only when set.
 */
using System;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Summary description for ClientAppearanceChangedEvent.
    /// </summary>
    public class ClientAppearanceChangedEvent : BaseMessage
    {
        public string appearanceState;
        public static bool operator == ( ClientAppearanceChangedEvent lhs, ClientAppearanceChangedEvent rhs )
        {
            if( (object)lhs == null && (object)rhs == null ) 
                return true;
            if( (object)lhs == null || (object)rhs == null ) 
                return false;
            return lhs.Equals( rhs );
        }
        public static bool operator != ( ClientAppearanceChangedEvent lhs, ClientAppearanceChangedEvent rhs )
        {
            return !(lhs == rhs);
        }
        public override bool Equals( object obj )
        {
            if( (ClientAppearanceChangedEvent)(obj as ClientAppearanceChangedEvent) == null )
                return false;
            if( !base.Equals( obj ) )
                return false;
            ClientAppearanceChangedEvent cObj = (ClientAppearanceChangedEvent)obj;
            // String != compares text, so equal states built separately still match; null matches
            // only null.
            if( appearanceState != cObj.appearanceState )
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // A null state makes this method write nothing at all.
            if( appearanceState != null )
            {
                xmlWriter.WriteElementString( "appearanceState", appearanceState );
            }
        }
        public override void DeserializeProperties(string sXML)
        {
            // Uses the same tag the writer emits. After an omitted element, the field holds
            // whatever GetElement returns for an absent tag.
            appearanceState = GetElement( sXML, "appearanceState" );
        }
    }
}
