// The VELNOLIA.XML MediaInformation, CommonRxTxMediaMetrics, after the SparkManager class of the same name (007 MediaInformation.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Carries per-stream media details between XML and objects: MediaInformation holds addresses,
    /// ports, state, protocol and a list of negotiated formats, while CommonRxTxMediaMetrics holds
    /// one format plus packet, bit-rate, jitter and loss figures. Each SerializeProperties writes
    /// one child element per field through an XmlTextWriter, turning enums into names with
    /// GetNameFromType and integers into decimal text. Each DeserializeProperties reads the same
    /// names back with the inherited GetElement helpers. Nested MediaFormat objects are written
    /// inside their own element and rebuilt by creating a new MediaFormat and passing it that
    /// element's inner XML.
    /// </summary>
    public class MediaInformation : XMLObject
    {
        public MediaType.TYPE mediaType;                // Media type.
        public string localIPAddress;                   // Local IP IPAddress.
        public Int32 localRtpPort;                      // Local RTP port.
        public string remoteIPAddress;                  // Remote IP IPAddress.
        public Int32 remoteRtpPort;                     // Remote RTP port.
        public string remoteRTCPAddress;                // Remote RTCP IPAddress.
        public Int32 remoteRTCPPort;                    // Remote RTCP port.
        public MediaStates.TYPE mediaState;             // Media state.
        public string protocol;                         // Protocol.
        public Int32 mediaMaxBitRate;                   // Media max bit rate.
        /// <summary>
        /// Each non-null entry goes out as a separate mediaFormats element with no enclosing list
        /// element, and the reader gathers every such element in order.
        /// </summary>
        public MediaFormat[] mediaFormats;              // Negotiated media formats.


        // Function to serialize internal object members to a stream.
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Write out members.
            xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(this.mediaType));
            xmlWriter.WriteElementString("localIPAddress", this.localIPAddress);
            xmlWriter.WriteElementString("localRtpPort", Convert.ToString(this.localRtpPort));
            xmlWriter.WriteElementString("remoteIPAddress", this.remoteIPAddress);
            xmlWriter.WriteElementString("remoteRtpPort", Convert.ToString(this.remoteRtpPort));
            xmlWriter.WriteElementString("remoteRTCPAddress", this.remoteRTCPAddress);
            xmlWriter.WriteElementString("remoteRTCPPort", Convert.ToString(this.remoteRTCPPort));
            xmlWriter.WriteElementString("mediaState", MediaStates.GetNameFromType(this.mediaState));
            xmlWriter.WriteElementString("protocol", this.protocol);
            xmlWriter.WriteElementString("mediaMaxBitRate", Convert.ToString(this.mediaMaxBitRate));
            // A null array writes nothing, and null entries are skipped, so an array of three with
            // a null middle entry is read back as an array of two.
            if (this.mediaFormats != null)
            {
                foreach (MediaFormat mediaFormat in this.mediaFormats)
                {
                    if (mediaFormat != null)
                    {
                        xmlWriter.WriteStartElement(null, "mediaFormats", null);
                        mediaFormat.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        // Function to deserialize XML to internal object members.
        public override void DeserializeProperties(string sXML)
        {
            // iLast is passed by reference to GetElement, which the loop calls repeatedly with the
            // same name; it must start at zero so the search covers sXML from its beginning.
            int iLast = 0;
            string sTemp = "";
            // The number of formats is unknown until the loop ends, so they are collected here
            // first and copied into a typed array afterwards.
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();

            // Enum fields come back through GetTypeFromName, so a name written by GetNameFromType
            // has to map to the same value for a round trip to compare equal.
            this.mediaType = MediaType.GetTypeFromName(GetElement(sXML, "mediaType"));
            this.localIPAddress = GetElement(sXML, "localIPAddress");
            this.localRtpPort = GetElementAsInt(sXML, "localRtpPort");
            this.remoteIPAddress = GetElement(sXML, "remoteIPAddress");
            this.remoteRtpPort = GetElementAsInt(sXML, "remoteRtpPort");
            this.remoteRTCPAddress = GetElement(sXML, "remoteRTCPAddress");
            this.remoteRTCPPort = GetElementAsInt(sXML, "remoteRTCPPort");
            this.mediaState = MediaStates.GetTypeFromName(GetElement(sXML, "mediaState"));
            this.protocol = GetElement(sXML, "protocol");
            this.mediaMaxBitRate = GetElementAsInt(sXML, "mediaMaxBitRate");
            iLast = 0;
            arrayList.Clear();
            sTemp = GetElement(sXML, "mediaFormats", ref iLast);
            // The loop ends only when GetElement returns an empty string; each non-empty result is
            // one format's inner XML, handed to a new MediaFormat.
            while (sTemp != "")
            {
                MediaFormat media = new MediaFormat();
                media.DeserializeProperties(sTemp);
                arrayList.Add(media);
                sTemp = GetElement(sXML, "mediaFormats", ref iLast);
            }
            // The array is replaced only when at least one format was found; with none,
            // mediaFormats keeps its earlier value, which is null on a fresh object.
            if (arrayList.Count > 0) {
                this.mediaFormats = new MediaFormat[arrayList.Count];
                for (int i = 0; i < arrayList.Count; i ++) {
                    this.mediaFormats[i] = (MediaFormat)arrayList[i];
                }
            }
        }
    }

    /// <summary>
    /// Holds the figures for one media stream: the negotiated format, state, local and remote
    /// endpoints, encryption type and running packet, bit-rate, jitter and loss counts, all carried
    /// as element text.
    /// </summary>
    public class CommonRxTxMediaMetrics : XMLObject
    {
        public MediaFormat mediaFormat;             // Negotiated media format.
        public MediaStates.TYPE mediaState;         // Current media state.
        public string srcAddrIP;                    // Local source IP address.
        public Int32 srcAddrPort;                   // Local source port.
        public string destAddrIP;                   // Remote destination IP address.
        public Int32 destAddrPort;                  // Remote destination port.
        public EncryptionConfig.TYPE encryption;    // Type of encryption.
        public Int32 packetCount;                   // Total RTP packets sent/received.
        public Int32 rtcpPacketCount;               // Total RTCP packets sent/received.
        public Int32 targetBitRate;                 // The source/target BR of the codec in bits per second being encoded.
        public Int32 actualBitRate;                 // The actual achieved bit rate of the encoder. Max CR in RTCP reports.
        public Int32 jitter;                        // Current jitter.
        public Int32 packetLossTotal;               // Total packet loss.
        public Int32 packetLossFraction;            // Loss constrained to last SR/RR interval.


        // Function to serialize internal object members to a stream.
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Write out members.
            if (this.mediaFormat != null)
            {
                // The format's own fields are nested inside a mediaFormat element, and it is
                // omitted entirely when mediaFormat is null.
                xmlWriter.WriteStartElement(null, "mediaFormat", null);
                this.mediaFormat.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteElementString("mediaState", MediaStates.GetNameFromType(this.mediaState));
            xmlWriter.WriteElementString("srcAddrIP", this.srcAddrIP);
            xmlWriter.WriteElementString("srcAddrPort", Convert.ToString(this.srcAddrPort));
            xmlWriter.WriteElementString("destAddrIP", this.destAddrIP);
            xmlWriter.WriteElementString("destAddrPort", Convert.ToString(this.destAddrPort));
            // encryption travels by name like mediaState, through EncryptionConfig.GetNameFromType
            // here and GetTypeFromName on read.
            xmlWriter.WriteElementString("encryption", EncryptionConfig.GetNameFromType(this.encryption));
            xmlWriter.WriteElementString("packetCount", Convert.ToString(this.packetCount));
            xmlWriter.WriteElementString("rtcpPacketCount", Convert.ToString(this.rtcpPacketCount));
            xmlWriter.WriteElementString("targetBitRate", Convert.ToString(this.targetBitRate));
            xmlWriter.WriteElementString("actualBitRate", Convert.ToString(this.actualBitRate));
            xmlWriter.WriteElementString("jitter", Convert.ToString(this.jitter));
            xmlWriter.WriteElementString("packetLossTotal", Convert.ToString(this.packetLossTotal));
            xmlWriter.WriteElementString("packetLossFraction", Convert.ToString(this.packetLossFraction));
        }

        // Function to deserialize XML to internal object members.
        public override void DeserializeProperties(string sXML)
        {
            // GetElement yields the inner XML of mediaFormat, which is what
            // MediaFormat.DeserializeProperties takes; an empty result creates nothing and leaves
            // the field as it was.
            string sElement = GetElement(sXML, "mediaFormat");
            if (sElement != "")
            {
                this.mediaFormat = new MediaFormat();
                this.mediaFormat.DeserializeProperties(sElement);
            }
            this.mediaState = MediaStates.GetTypeFromName(GetElement(sXML, "mediaState"));
            this.srcAddrIP = GetElement(sXML, "srcAddrIP");
            this.srcAddrPort = GetElementAsInt(sXML, "srcAddrPort");
            this.destAddrIP = GetElement(sXML, "destAddrIP");
            this.destAddrPort = GetElementAsInt(sXML, "destAddrPort");
            this.encryption = EncryptionConfig.GetTypeFromName(GetElement(sXML, "encryption"));
            // Each counter is read as a signed int, matching the Convert.ToString output written
            // for it, so a value written as 1500 comes back as 1500.
            this.packetCount = GetElementAsInt(sXML, "packetCount");
            this.rtcpPacketCount = GetElementAsInt(sXML, "rtcpPacketCount");
            this.targetBitRate = GetElementAsInt(sXML, "targetBitRate");
            this.actualBitRate = GetElementAsInt(sXML, "actualBitRate");
            this.jitter = GetElementAsInt(sXML, "jitter");
            this.packetLossTotal = GetElementAsInt(sXML, "packetLossTotal");
            this.packetLossFraction = GetElementAsInt(sXML, "packetLossFraction");
        }
    }
}
