/*
 * Wraps one QosData record holding a media stream's quality-of-service settings: 802.1p tag, DSCP,
 * UDP port range, and RTCP and RSVP options. The properties read and write fields of that record
 * directly. The media-type constructor starts from Reset's defaults, and DumpInfo renders the
 * settings as text.
 */
using System;

using VELNOLIA.XML;

namespace VELNOLIA.Core {
	public class QoSInfo {
		#region QOS Enums
		public enum QOS_MEDIA_TYPE {
			UNKNOWN,
			AUDIO,
			VIDEO,
			CONTROL
		}

		public enum QOS_RSVP_TYPE {
			CONTROLLED_RSVP,
			GUARANTEED_RSVP
		}
		#endregion

		#region Accessor Properties
		/// <summary>
		/// Gives access to the whole record; replacing it changes what every property below reads
		/// and writes.
		/// </summary>
		public QosData StoredQoSData {
			get {
                return m_QoSData;
            }
            set {
                m_QoSData = value;
            }
		}

		/// <summary>
		/// Gets or sets the 802.1p tag.
		/// </summary>
		public int Tag8021p {
			get {
                return m_QoSData.tag8021p;
            }
			set {
                m_QoSData.tag8021p = value;
            }
		}

		/// <summary>
		/// Gets or sets the DSCP value.
		/// </summary>
		public int DSCP {
			get {
                return m_QoSData.dscp;
            }
			set {
                m_QoSData.dscp = value;
            }
		}

		/// <summary>
		/// Gets or sets the UDP bottom port for this media stream.
		/// </summary>
		public int UDPPortLow {
			get {
                return m_QoSData.portLow;
            }
			set {
                m_QoSData.portLow = value;
            }
		}

		/// <summary>
		/// Gets or sets the UDP top port for this media stream.
		/// </summary>
		public int UDPPortHigh {
			get {
                return m_QoSData.portHigh;
            }
			set {
                m_QoSData.portHigh = value;
            }
		}

		/// <summary>
		/// Gets or sets the RTCP enable state.
		/// </summary>
		public bool RTCPEnabled {
			get {
                return m_QoSData.rtcpEnabled;
            }
			set {
                m_QoSData.rtcpEnabled = value;
            }
		}
        
		/// <summary>
		/// Gets or sets the RTCP monitor IP.
		/// </summary>
		public string RTCPMonitorAddress {
			get {
                return m_QoSData.rtcpMonitorAddress;
            }
			set {
                m_QoSData.rtcpMonitorAddress = value;
            }
		}
		#endregion
		#region Data Members
		private QosData m_QoSData = new QosData();
		#endregion

		#region Constructors
		/// <summary>
		/// Reset runs first, so the given media type overwrites the UNDEFINED default, while tag
		/// and DSCP start at -1 and both ports at 0.
		/// </summary>
		public QoSInfo(MediaType.TYPE eType) {
            Reset();
			m_QoSData.mediaType = eType;
		}

		/// <summary>
		/// Takes the other instance's record by assignment and does not call Reset.
		/// </summary>
		public QoSInfo(QoSInfo inValue) {
            m_QoSData = inValue.m_QoSData;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// The value -1 marks tag, DSCP and refresh interval as unset. DumpInfo prints tag and DSCP
		/// as disabled for any value not above zero.
		/// </summary>
		private void Reset() {
			m_QoSData.mediaType = MediaType.TYPE.UNDEFINED;
			m_QoSData.tag8021p = -1;
			m_QoSData.dscp = -1;
			m_QoSData.portLow = 0;
			m_QoSData.portHigh = 0;
			m_QoSData.rtcpEnabled = false;
			m_QoSData.rtcpMonitorAddress = "";
			m_QoSData.rtcpMonitorPort = 0;
			m_QoSData.rtcpPeriod = 0;
			m_QoSData.rsvpEnabled = false;
			m_QoSData.rsvpType = QosRSVPType.TYPE.GAURANTEED;
			m_QoSData.rsvpRefreshInterval = -1;
			m_QoSData.rsvpFailedRetryReservation = false;
		}
		#endregion

		#region Public Methods
		public string DumpInfo() {
			string sTempString = "QOS Media Type: " + m_QoSData.mediaType;

			// A DSCP of 0 is reported as disabled, the same as the -1 default.
			if (m_QoSData.dscp > 0) {
				sTempString += string.Format("\n\tDiffserv DSCP {0}\n", m_QoSData.dscp);
			} else {
				sTempString += "\tDiffserv disabled.\n";
			}

			if (m_QoSData.tag8021p > 0) {
				sTempString += string.Format("\t802.1p Tag {0}\n", m_QoSData.tag8021p);
			} else {
				sTempString += "\t802.1p tagging disabled.\n";
			}

			sTempString += string.Format("\tUDP Port High {0}\n", m_QoSData.portHigh);
			sTempString += string.Format("\tUDP Port Low {0}\n", m_QoSData.portLow);

			// RSVP details appear only when rsvpEnabled is set; RTCP settings are never printed
			// here.
			if (m_QoSData.rsvpEnabled) {
				sTempString += "\tRSVP Type " + m_QoSData.rsvpType + "\n";
				sTempString += string.Format("\tRSVP Refresh Interval {0}\n", m_QoSData.rsvpRefreshInterval);
			}

			return sTempString;
		}
		#endregion
	}
}
