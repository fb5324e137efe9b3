/*
 * Announces a new home server: a status code, server and domain addresses, and a list of transport
 * entries. Equality compares every scalar, then the transport arrays by null-ness, length and
 * order. Unlike the other list events here, the transport entries are written beside the scalar
 * elements with no enclosing element. Reading therefore scans the whole message for
 * transportTypeInfo elements and hands each fragment to a new TransportTypeInfo to parse.
 */
using System;
using System.Xml;
using System.Collections;
using Logger;


namespace SparkManager
{
	/// <summary>
	/// Summary description for HomeServerUpdatedEvent.
	/// </summary>
	public class HomeServerUpdatedEvent: BaseMessage
	{
		public int statusCode;
		public string ppmServerAddress;
		public string sipDomain;
		public string sipServerAddress;
		/// <summary>
		/// Starts null and is only replaced when reading finds at least one entry.
		/// </summary>
		public TransportTypeInfo[] transportTypeInfo = null;
		public static bool operator == ( HomeServerUpdatedEvent lhs, HomeServerUpdatedEvent rhs )
		{
			if( (object)lhs == null && (object)rhs == null ) 
				return true;
			if( (object)lhs == null || (object)rhs == null ) 
				return false;
			return lhs.Equals( rhs );
		}
		public static bool operator != ( HomeServerUpdatedEvent lhs, HomeServerUpdatedEvent rhs )
		{
			return !(lhs == rhs);
		}
		public override bool Equals( object obj )
		{
			if( (HomeServerUpdatedEvent)(obj as HomeServerUpdatedEvent) == null )
				return false;
			if( !base.Equals( obj ) )
				return false;
			HomeServerUpdatedEvent cObj = (HomeServerUpdatedEvent)obj;
			if( statusCode != cObj.statusCode )
				return false;
			if( ppmServerAddress != cObj.ppmServerAddress )
				return false;
			if( sipDomain != cObj.sipDomain )
				return false;
			if( sipServerAddress != cObj.sipServerAddress )
				return false;
			// A null array and an empty one are treated as different.
			if( ( transportTypeInfo==null && cObj.transportTypeInfo!=null ) ||
				( transportTypeInfo!=null && cObj.transportTypeInfo==null ) )
				return false;
			if( transportTypeInfo!=null && cObj.transportTypeInfo!=null )
			{
				if( transportTypeInfo.Length != cObj.transportTypeInfo.Length )
					return false;
				// Entries are compared by position with TransportTypeInfo's != operator, so order
				// matters.
				for( int i=0; i<transportTypeInfo.Length; i++ )
				{
					if( transportTypeInfo[i] != cObj.transportTypeInfo[i] )
						return false;
				}
			}
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // statusCode is always written, as decimal text, while the three strings below are
            // written only when non-null.
            xmlWriter.WriteElementString( "statusCode", 
                Convert.ToString( statusCode ) );
            if( ppmServerAddress != null )
            {
                xmlWriter.WriteElementString( "ppmServerAddress", 
                    ppmServerAddress );
            }
            if( sipDomain != null )
            {
                xmlWriter.WriteElementString( "sipDomain", 
                    sipDomain );
            }
            if( sipServerAddress != null )
            {
                xmlWriter.WriteElementString( "sipServerAddress", 
                    sipServerAddress );
            }
            if( transportTypeInfo != null )
            {
                // There is no list element: each non-null entry becomes its own transportTypeInfo
                // element at this level. Null entries are dropped, so [A, null] reads back as [A].
                foreach( TransportTypeInfo t in transportTypeInfo )
                {
                    if( t != null )
                    {
                        xmlWriter.WriteStartElement( null, "transportTypeInfo", 
                            null );
                        // The entry writes its fields inside the element opened just above; the
                        // end call closes it.
                        t.SerializeProperties( xmlWriter );
                        xmlWriter.WriteEndElement( );
                    }
                }
            }
        }
        public override void DeserializeProperties(string sXML)
        {
            int i;
            string element = "";
            TransportTypeInfo t;
            ArrayList a = new ArrayList();


            // Scalars are looked up by the same tag names the writer uses, with the code parsed as
            // an int.
            statusCode = GetElementAsInt( sXML, "statusCode" );
            ppmServerAddress = GetElement( sXML, "ppmServerAddress" );
            sipDomain = GetElement( sXML, "sipDomain" );
            sipServerAddress = GetElement( sXML, "sipServerAddress" );

            i = 0;
            a.Clear();
            // The scan covers the whole message because the writer puts entries at top level. i
            // carries the position between calls, and the loop relies on an empty string coming
            // back when no entry remains.
            element = GetElement( sXML, "transportTypeInfo", ref i );
            while( element != "" )
            {
                t = new TransportTypeInfo();
                t.DeserializeProperties( element );
                a.Add( t );
                element = GetElement( sXML, "transportTypeInfo", ref i );
            }
            // If no entry was found, transportTypeInfo keeps its previous value, null on a fresh
            // event.
            if( a.Count > 0 )
            {
                transportTypeInfo = new TransportTypeInfo[a.Count];
                for( int j=0; j<a.Count; j++ )
                {
                    transportTypeInfo[j] = (TransportTypeInfo)a[j];
                }
            }
        }
	}
}
