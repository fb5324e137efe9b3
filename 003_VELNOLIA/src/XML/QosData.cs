// The VELNOLIA.XML QosData, after the SparkManager class of the same name (007 QosData.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class QosData : XMLObject
	{		
		public MediaType.TYPE mediaType;
		public int tag8021p							= 0;
		public int dscp								= 0;
		/// <summary>
		/// portLow and portHigh are stored and compared independently; nothing here checks that
		/// portLow is not above portHigh, or that either value lies within a port range.
		/// </summary>
		public int portLow							= 0;
		public int portHigh							= 0;
		public bool rtcpEnabled						= false;
		/// <summary>
		/// This field has no initializer, so it starts as null; it is compared with string !=,
		/// which compares by content.
		/// </summary>
		public string rtcpMonitorAddress;
		public int rtcpMonitorPort					= 0;
		public int rtcpPeriod						= 0;
		public bool rsvpEnabled						= false;
		/// <summary>
		/// This enum has no initializer, so it starts at its default value; it is written by name
		/// and mapped back through QosRSVPType.GetTypeFromName.
		/// </summary>
		public QosRSVPType.TYPE rsvpType;
		public int rsvpRefreshInterval				= 0;
		public bool rsvpFailedRetryReservation		= false;

		
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{			
			xmlWriter.WriteElementString( "mediaType", 
				MediaType.GetNameFromType( mediaType ) );
			xmlWriter.WriteElementString( "tag8021p", Convert.ToString( tag8021p ) );
			// dscp and tag8021p are plain integers; no range is enforced on either value, whether
			// writing or reading.
			xmlWriter.WriteElementString( "dscp", Convert.ToString( dscp ) );
			xmlWriter.WriteElementString( "portLow", Convert.ToString( portLow ) );
			xmlWriter.WriteElementString( "portHigh", Convert.ToString( portHigh ) );
			WriteBoolElement( xmlWriter, "rtcpEnabled", rtcpEnabled );
			// The address text is written as stored, with WriteElementString escaping any markup
			// characters.
			xmlWriter.WriteElementString( "rtcpMonitorAddress", rtcpMonitorAddress );
			xmlWriter.WriteElementString( "rtcpMonitorPort", Convert.ToString( rtcpMonitorPort ) );
			xmlWriter.WriteElementString( "rtcpPeriod", Convert.ToString( rtcpPeriod ) );

			WriteBoolElement( xmlWriter, "rsvpEnabled", rsvpEnabled );
			xmlWriter.WriteElementString( "rsvpType", 
				QosRSVPType.GetNameFromType( rsvpType ) );
			xmlWriter.WriteElementString( "rsvpRefreshInterval", Convert.ToString( rsvpRefreshInterval ) );
			WriteBoolElement( xmlWriter, "rsvpFailedRetryReservation", rsvpFailedRetryReservation );
		}
		
		// SubMessages must implement this method
		// sXML contains submessages, not including its enclosing element.
		public override void DeserializeProperties( string sXML )
		{			
			// Every field is reassigned here, so previous values never survive a call; absent
			// elements yield whatever the helpers return.
			mediaType = MediaType.GetTypeFromName( GetElement( sXML, "mediaType" ) );
			tag8021p = GetElementAsInt( sXML, "tag8021p" );
			dscp = GetElementAsInt( sXML, "dscp" );
			portLow = GetElementAsInt( sXML, "portLow" );
			portHigh = GetElementAsInt( sXML, "portHigh" );
			rtcpEnabled = GetElementAsBool( sXML, "rtcpEnabled" );
			rtcpMonitorAddress = GetElement( sXML, "rtcpMonitorAddress" );
			rtcpMonitorPort = GetElementAsInt( sXML, "rtcpMonitorPort" );
			rtcpPeriod = GetElementAsInt( sXML, "rtcpPeriod" );
			rsvpEnabled = GetElementAsBool( sXML, "rsvpEnabled" );
			rsvpType = QosRSVPType.GetTypeFromName( GetElement( sXML, "rsvpType" ) );
			rsvpRefreshInterval = GetElementAsInt( sXML, "rsvpRefreshInterval" );
			rsvpFailedRetryReservation = GetElementAsBool( sXML, "rsvpFailedRetryReservation" );
		}
	}
}
