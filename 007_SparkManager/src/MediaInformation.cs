/*
 * Defines the XML-serializable records for a media session and for its audio and video metrics in
 * each direction. Every class derives from XMLObject and follows one pattern. Its operator==
 * settles the null cases and then defers to Equals, which compares each public field in turn once
 * base.Equals agrees. SerializeProperties writes fields as named child elements through an
 * XmlTextWriter, and DeserializeProperties reads the same names back out of an XML string. The
 * video and audio metric classes are built from the smaller common metric classes: each non-null
 * part is written inside a wrapper element by that part's own serializer, and on reading a part is
 * created only when its wrapper yields content. MediaInformation writes its formats as a repeated
 * element and rebuilds the array by scanning for each occurrence in turn.
 */
using System;
using System.Xml;

namespace SparkManager
{
    /*! Class for a media session's information.
     *
     */
    public class MediaInformation : XMLObject
    {
        /// <summary>
        /// Held as an enum value but carried in XML by name, through MediaType's name lookup in
        /// both directions.
        /// </summary>
        public MediaType.TYPE mediaType;                // Media type.
        /// <summary>
        /// Kept as a plain string; neither Equals nor the serializers parse it, so two spellings of
        /// one address compare unequal.
        /// </summary>
        public string localIPAddress;                   // Local IP IPAddress.
        /// <summary>
        /// Written with Convert.ToString and read back with GetElementAsInt; no range check is made
        /// in either direction.
        /// </summary>
        public Int32 localRtpPort;                      // Local RTP port.
        public string remoteIPAddress;                  // Remote IP IPAddress.
        public Int32 remoteRtpPort;                     // Remote RTP port.
        /// <summary>
        /// Kept, compared and serialized apart from remoteIPAddress, so the two may hold different
        /// values.
        /// </summary>
        public string remoteRTCPAddress;                // Remote RTCP IPAddress.
        public Int32 remoteRTCPPort;                    // Remote RTCP port.
        /// <summary>
        /// Carried in XML by name through MediaStates, like mediaType.
        /// </summary>
        public MediaStates.TYPE mediaState;             // Media state.
        public string protocol;                         // Protocol.
        public Int32 mediaMaxBitRate;                   // Media max bit rate.
        /// <summary>
        /// May be null, empty or hold null slots. Equals tells null apart from an empty array.
        /// SerializeProperties skips null slots, so an array holding nulls comes back shorter after
        /// a round trip.
        /// </summary>
        public MediaFormat[] mediaFormats;              // Negotiated media formats.

        // Equality operator.
        public static bool operator==(MediaInformation lhs, MediaInformation rhs)
        {
            // Both sides are cast to object so the tests are reference checks; comparing the typed
            // values with == here would call this same operator again and recurse without end.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            // Only one side can be null at this point, because the both-null case has already
            // returned.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // With both sides non-null, the answer comes from the field-by-field Equals.
            return (lhs.Equals(rhs));
        }

        // Inequality operator.
        public static bool operator!=(MediaInformation lhs, MediaInformation rhs)
        {
            // Defined as the negation of ==, so the null rules carry over: null != null is false,
            // and null != object is true.
            return !(lhs == rhs);
        }

        // Class equality function.
        public override bool Equals(Object obj)
        {
            // The as-cast yields null for a null argument or one of another type. The == here
            // resolves to this class's own operator, which answers from its null branches without
            // entering Equals, so there is no recursion.
            if (obj as MediaInformation == null)
            {
                return false;
            }
            // The base class is consulted before any field; if it rejects obj, no field of this
            // class is compared.
            if (base.Equals(obj) == false)
            {
                return false;
            }

            // This cast cannot throw, because the as-test above already showed obj is a
            // MediaInformation.
            MediaInformation info = (MediaInformation)obj;

            if (this.mediaType != info.mediaType)
            {
                return false;
            }
            // String fields use string equality, an ordinal value comparison, so a difference in
            // case or spacing makes the objects unequal.
            if (this.localIPAddress != info.localIPAddress)
            {
                return false;
            }
            if (this.localRtpPort != info.localRtpPort)
            {
                return false;
            }
            if (this.remoteIPAddress != info.remoteIPAddress)
            {
                return false;
            }
            if (this.remoteRtpPort != info.remoteRtpPort)
            {
                return false;
            }
            if (this.remoteRTCPAddress != info.remoteRTCPAddress)
            {
                return false;
            }
            if (this.remoteRTCPPort != info.remoteRTCPPort)
            {
                return false;
            }
            if (this.mediaState != info.mediaState)
            {
                return false;
            }
            if (this.protocol != info.protocol)
            {
                return false;
            }
            if (this.mediaMaxBitRate != info.mediaMaxBitRate)
            {
                return false;
            }
            // If just one array is null the objects differ, so null and an empty array are not
            // interchangeable: null against new MediaFormat[0] returns false here.
            if ((this.mediaFormats == null && info.mediaFormats != null) || (this.mediaFormats != null && info.mediaFormats == null))
            {
                return false;
            }
            if ((this.mediaFormats != null) && (info.mediaFormats != null))
            {
                // The lengths are checked first, so the index loop below stays inside both arrays.
                if (this.mediaFormats.Length != info.mediaFormats.Length)
                {
                    return false;
                }
                // Formats are compared position by position with MediaFormat's != operator. For
                // example, [a, b] against [b, a] is unequal unless a and b themselves compare
                // equal.
                for (int i = 0; i < this.mediaFormats.Length; i ++)
                {
                    if (this.mediaFormats[i] != info.mediaFormats[i])
                    {
                        return false;
                    }
                }
            }

            // Reached only after every scalar field and every format slot has matched.
            return true;
        }

        // Class hash code function.
        public override int GetHashCode()
        {
            // The hash is taken wholly from the base class; none of the fields that Equals
            // compares feed into it.
            return base.GetHashCode();
        }

        // Function to serialize internal object members to a stream.
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Write out members.
            xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(this.mediaType));
            // These element names are the keys DeserializeProperties looks up, so a name changed
            // on one side alone makes that field read back empty or default.
            xmlWriter.WriteElementString("localIPAddress", this.localIPAddress);
            // Numbers are turned into text with Convert.ToString here and parsed back with
            // GetElementAsInt on reading.
            xmlWriter.WriteElementString("localRtpPort", Convert.ToString(this.localRtpPort));
            xmlWriter.WriteElementString("remoteIPAddress", this.remoteIPAddress);
            xmlWriter.WriteElementString("remoteRtpPort", Convert.ToString(this.remoteRtpPort));
            xmlWriter.WriteElementString("remoteRTCPAddress", this.remoteRTCPAddress);
            xmlWriter.WriteElementString("remoteRTCPPort", Convert.ToString(this.remoteRTCPPort));
            // The state goes out as the name MediaStates gives it, and it comes back through the
            // matching name-to-type lookup.
            xmlWriter.WriteElementString("mediaState", MediaStates.GetNameFromType(this.mediaState));
            xmlWriter.WriteElementString("protocol", this.protocol);
            xmlWriter.WriteElementString("mediaMaxBitRate", Convert.ToString(this.mediaMaxBitRate));
            // A null array writes nothing, so the reader finds no mediaFormats element and leaves
            // its own array as it was.
            if (this.mediaFormats != null)
            {
                foreach (MediaFormat mediaFormat in this.mediaFormats)
                {
                    // Null slots are skipped rather than written as empty wrappers, so later
                    // formats move down one place when read back: [a, null, b] returns as [a, b].
                    if (mediaFormat != null)
                    {
                        // Each format gets its own mediaFormats wrapper, repeated once per entry;
                        // the reader rebuilds the array by finding these wrappers one after
                        // another.
                        xmlWriter.WriteStartElement(null, "mediaFormats", null);
                        // The format writes its own child elements inside the wrapper opened just
                        // above, and the wrapper is closed only after the format returns.
                        mediaFormat.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        // Function to deserialize XML to internal object members.
        public override void DeserializeProperties(string sXML)
        {
            // The search position passed by reference to GetElement while reading the repeated
            // mediaFormats elements.
            int iLast = 0;
            string sTemp = "";
            // Holds formats while their count is still unknown; they are copied into an array of
            // the exact size at the end.
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();

            // Each field is read by the element name SerializeProperties wrote for it, and enum
            // fields go back through the name-to-type lookups.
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
            // The position is reset so the scan for formats starts at the beginning of sXML.
            iLast = 0;
            arrayList.Clear();
            // The loop below ends only when GetElement returns an empty string, so it depends on
            // each call moving iLast past the element it has just returned.
            sTemp = GetElement(sXML, "mediaFormats", ref iLast);
            while (sTemp != "")
            {
                // A new MediaFormat is made for each element found, and it fills itself from that
                // element's content.
                MediaFormat media = new MediaFormat();
                media.DeserializeProperties(sTemp);
                arrayList.Add(media);
                sTemp = GetElement(sXML, "mediaFormats", ref iLast);
            }
            // When no formats were found the field is left alone. A fresh object keeps null, but a
            // reused object keeps the formats from an earlier read.
            if (arrayList.Count > 0) {
                this.mediaFormats = new MediaFormat[arrayList.Count];
                // Copies the formats in the order GetElement returned them, and casts each one
                // back from object.
                for (int i = 0; i < arrayList.Count; i ++) {
                    this.mediaFormats[i] = (MediaFormat)arrayList[i];
                }
            }
        }
    }

    /*! Class for media rx and media tx metrics common to video and audio.
     *
     */
    public class CommonRxTxMediaMetrics : XMLObject
    {
        /// <summary>
        /// Optional nested part: it is written inside a mediaFormat wrapper only when non-null, and
        /// on reading it is created only when that wrapper has content.
        /// </summary>
        public MediaFormat mediaFormat;             // Negotiated media format.
        /// <summary>
        /// Carried in XML as a MediaStates name, like the state in MediaInformation.
        /// </summary>
        public MediaStates.TYPE mediaState;         // Current media state.
        /// <summary>
        /// Source and destination addresses are plain strings and are compared by ordinal string
        /// equality.
        /// </summary>
        public string srcAddrIP;                    // Local source IP address.
        public Int32 srcAddrPort;                   // Local source port.
        public string destAddrIP;                   // Remote destination IP address.
        public Int32 destAddrPort;                  // Remote destination port.
        /// <summary>
        /// Held as an EncryptionConfig enum value and written and read by name.
        /// </summary>
        public EncryptionConfig.TYPE encryption;    // Type of encryption.
        /// <summary>
        /// This counter and the ones below are plain Int32 values, converted with Convert.ToString
        /// going out and GetElementAsInt coming in.
        /// </summary>
        public Int32 packetCount;                   // Total RTP packets sent/received.
        public Int32 rtcpPacketCount;               // Total RTCP packets sent/received.
        public Int32 targetBitRate;                 // The source/target BR of the codec in bits per second being encoded.
        public Int32 actualBitRate;                 // The actual achieved bit rate of the encoder. Max CR in RTCP reports.
        public Int32 jitter;                        // Current jitter.
        public Int32 packetLossTotal;               // Total packet loss.
        public Int32 packetLossFraction;            // Loss constrained to last SR/RR interval.

        // Equality operator.
        public static bool operator==(CommonRxTxMediaMetrics lhs, CommonRxTxMediaMetrics rhs)
        {
            // Reference checks through object avoid calling this operator again; two nulls count
            // as equal.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            // Only one side can be null here, so the pair is unequal.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // Both sides are non-null, so the full field comparison in Equals decides.
            return (lhs.Equals(rhs));
        }

        // Inequality operator.
        public static bool operator!=(CommonRxTxMediaMetrics lhs, CommonRxTxMediaMetrics rhs)
        {
            // The negation of ==, so a null and a non-null instance are always unequal.
            return !(lhs == rhs);
        }

        // Class equality function.
        public override bool Equals(Object obj)
        {
            // The as-cast to this type meets the class's own == operator, which handles the null
            // result without calling Equals.
            if (obj as CommonRxTxMediaMetrics == null)
            {
                return false;
            }
            // The base class must agree first; only then are this class's fields compared.
            if (base.Equals(obj) == false)
            {
                return false;
            }

            CommonRxTxMediaMetrics info = (CommonRxTxMediaMetrics)obj;

            // The nested format is compared with MediaFormat's != operator, not by reference
            // through this class.
            if (this.mediaFormat != info.mediaFormat)
            {
                return false;
            }
            if (this.mediaState != info.mediaState)
            {
                return false;
            }
            if (this.srcAddrIP != info.srcAddrIP)
            {
                return false;
            }
            if (this.srcAddrPort != info.srcAddrPort)
            {
                return false;
            }
            if (this.destAddrIP != info.destAddrIP)
            {
                return false;
            }
            if (this.destAddrPort != info.destAddrPort)
            {
                return false;
            }
            if (this.encryption != info.encryption)
            {
                return false;
            }
            if (this.packetCount != info.packetCount)
            {
                return false;
            }
            if (this.rtcpPacketCount != info.rtcpPacketCount)
            {
                return false;
            }
            if (this.targetBitRate != info.targetBitRate)
            {
                return false;
            }
            if (this.actualBitRate != info.actualBitRate)
            {
                return false;
            }
            if (this.jitter != info.jitter)
            {
                return false;
            }
            if (this.packetLossTotal != info.packetLossTotal)
            {
                return false;
            }
            if (this.packetLossFraction != info.packetLossFraction)
            {
                return false;
            }

            // Reached only after all fourteen fields have matched.
            return true;
        }

        // Class hash code function.
        public override int GetHashCode()
        {
            // The hash is left to the base class and does not mix in any of the compared fields.
            return base.GetHashCode();
        }

        // Function to serialize internal object members to a stream.
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Write out members.
            if (this.mediaFormat != null)
            {
                // The format goes inside its own wrapper so its child elements stay apart from
                // this class's elements.
                xmlWriter.WriteStartElement(null, "mediaFormat", null);
                this.mediaFormat.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            // Everything after the format is written even when the value is zero.
            xmlWriter.WriteElementString("mediaState", MediaStates.GetNameFromType(this.mediaState));
            xmlWriter.WriteElementString("srcAddrIP", this.srcAddrIP);
            xmlWriter.WriteElementString("srcAddrPort", Convert.ToString(this.srcAddrPort));
            xmlWriter.WriteElementString("destAddrIP", this.destAddrIP);
            xmlWriter.WriteElementString("destAddrPort", Convert.ToString(this.destAddrPort));
            // Encryption is written by its EncryptionConfig name, matching the name lookup used
            // when reading.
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
            // The wrapper's content is fetched first. An empty result means no format was written,
            // and the current mediaFormat is then left unchanged.
            string sElement = GetElement(sXML, "mediaFormat");
            if (sElement != "")
            {
                // A new MediaFormat replaces any earlier one rather than being updated in place.
                this.mediaFormat = new MediaFormat();
                this.mediaFormat.DeserializeProperties(sElement);
            }
            // The remaining fields are read by the same names SerializeProperties writes, with
            // enums going through their name lookups.
            this.mediaState = MediaStates.GetTypeFromName(GetElement(sXML, "mediaState"));
            this.srcAddrIP = GetElement(sXML, "srcAddrIP");
            this.srcAddrPort = GetElementAsInt(sXML, "srcAddrPort");
            this.destAddrIP = GetElement(sXML, "destAddrIP");
            this.destAddrPort = GetElementAsInt(sXML, "destAddrPort");
            this.encryption = EncryptionConfig.GetTypeFromName(GetElement(sXML, "encryption"));
            this.packetCount = GetElementAsInt(sXML, "packetCount");
            this.rtcpPacketCount = GetElementAsInt(sXML, "rtcpPacketCount");
            this.targetBitRate = GetElementAsInt(sXML, "targetBitRate");
            this.actualBitRate = GetElementAsInt(sXML, "actualBitRate");
            this.jitter = GetElementAsInt(sXML, "jitter");
            this.packetLossTotal = GetElementAsInt(sXML, "packetLossTotal");
            this.packetLossFraction = GetElementAsInt(sXML, "packetLossFraction");
        }
    }

    /*! Class for media rx metrics common to video and audio.
     *
     */
    public class CommonRxMediaMetrics : XMLObject
    {
        /// <summary>
        /// The three receive delays are each a single Int32, written as text and parsed back as
        /// integers.
        /// </summary>
        public Int32 oneWayNetworkDelay;                    // One way network delay min_cum/acutal/max_cum in ms.
        public Int32 packetizationDelay;                    // Packetization delay min/actual/max in ms.
        public Int32 jitterBufferSize;                      // Jitter buffer size min/actual/max in ms.

        // Equality operator.
        public static bool operator==(CommonRxMediaMetrics lhs, CommonRxMediaMetrics rhs)
        {
            // Two nulls are equal; the object casts keep the test from calling this operator
            // again.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // Reached with two non-null instances, so all three delay fields are compared in
            // Equals.
            return (lhs.Equals(rhs));
        }

        // Inequality operator.
        public static bool operator!=(CommonRxMediaMetrics lhs, CommonRxMediaMetrics rhs)
        {
            // Negation of the operator above, so its null rules carry over unchanged.
            return !(lhs == rhs);
        }

        // Class equality function.
        public override bool Equals(Object obj)
        {
            // A null or foreign-typed argument becomes null through the as-cast and is rejected
            // here.
            if (obj as CommonRxMediaMetrics == null)
            {
                return false;
            }
            if (base.Equals(obj) == false)
            {
                return false;
            }

            CommonRxMediaMetrics info = (CommonRxMediaMetrics)obj;

            // Exact integer equality; there is no tolerance, so delays of 20 and 21 make the
            // objects unequal.
            if (this.oneWayNetworkDelay != info.oneWayNetworkDelay)
            {
                return false;
            }
            if (this.packetizationDelay != info.packetizationDelay)
            {
                return false;
            }
            if (this.jitterBufferSize != info.jitterBufferSize)
            {
                return false;
            }

            // Reached only when all three delays match.
            return true;
        }

        // Class hash code function.
        public override int GetHashCode()
        {
            // The hash comes from the base class alone.
            return base.GetHashCode();
        }

        // Function to serialize internal object members to a stream.
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Write out members.
            xmlWriter.WriteElementString("oneWayNetworkDelay", Convert.ToString(this.oneWayNetworkDelay));
            // The names written here match the ones DeserializeProperties reads back.
            xmlWriter.WriteElementString("packetizationDelay", Convert.ToString(this.packetizationDelay));
            xmlWriter.WriteElementString("jitterBufferSize", Convert.ToString(this.jitterBufferSize));
        }

        // Function to deserialize XML to internal object members.
        public override void DeserializeProperties(string sXML)
        {
            // Each delay is parsed from its own element by GetElementAsInt.
            this.oneWayNetworkDelay = GetElementAsInt(sXML, "oneWayNetworkDelay");
            this.packetizationDelay = GetElementAsInt(sXML, "packetizationDelay");
            this.jitterBufferSize = GetElementAsInt(sXML, "jitterBufferSize");
        }
    }

    /*! Class for media tx metrics common to video and audio.
     *
     */
    public class CommonTxMediaMetrics : XMLObject
    {
        /// <summary>
        /// Both transmit fields are plain Int32 values with no range check on writing or reading.
        /// </summary>
        public Int32 rtp8021pTag;                           // Most recent RTP packet 802.1P tag.
        public Int32 rtpDSCPVal;                            // Most recent RTP packet DSCP value.

        // Equality operator.
        public static bool operator==(CommonTxMediaMetrics lhs, CommonTxMediaMetrics rhs)
        {
            // Two nulls compare equal; casting to object stops this operator from calling itself.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // Both instances exist here, so Equals compares the two transmit fields.
            return (lhs.Equals(rhs));
        }

        // Inequality operator.
        public static bool operator!=(CommonTxMediaMetrics lhs, CommonTxMediaMetrics rhs)
        {
            // The negation of ==, keeping the same null handling.
            return !(lhs == rhs);
        }

        // Class equality function.
        public override bool Equals(Object obj)
        {
            // Anything that is not this type, including null, is unequal.
            if (obj as CommonTxMediaMetrics == null)
            {
                return false;
            }
            if (base.Equals(obj) == false)
            {
                return false;
            }

            CommonTxMediaMetrics info = (CommonTxMediaMetrics)obj;

            // The two tag values are compared exactly; a difference in either makes the objects
            // unequal.
            if (this.rtp8021pTag != info.rtp8021pTag)
            {
                return false;
            }
            if (this.rtpDSCPVal != info.rtpDSCPVal)
            {
                return false;
            }

            // Reached only when both fields match.
            return true;
        }

        // Class hash code function.
        public override int GetHashCode()
        {
            // Hash taken from the base class only.
            return base.GetHashCode();
        }

        // Function to serialize internal object members to a stream.
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Write out members.
            xmlWriter.WriteElementString("rtp8021pTag", Convert.ToString(this.rtp8021pTag));
            // Written as decimal text by Convert.ToString and read back by GetElementAsInt.
            xmlWriter.WriteElementString("rtpDSCPVal", Convert.ToString(this.rtpDSCPVal));
        }

        // Function to deserialize XML to internal object members.
        public override void DeserializeProperties(string sXML)
        {
            // Reads each value by the same element name it was written under.
            this.rtp8021pTag = GetElementAsInt(sXML, "rtp8021pTag");
            this.rtpDSCPVal = GetElementAsInt(sXML, "rtpDSCPVal");
        }
    }

    /*! Class for media rx and media tx metrics specific to video.
     *
     */
    public class SpecificVideoRxTxMetrics : XMLObject
    {
        /// <summary>
        /// The frame rates, update count and octet count are signed Int32 values; the resolution
        /// below is unsigned.
        /// </summary>
        public Int32 targetFrameRate;                   // The source/target frame rate of the codec in frames per second being encoded.
        public Int32 actualFrameRate;                   // The actual achieved frame rate of the encoder.
        public Int32 fastUpdateCount;                   // Number of fast updates requests previously sent or received.
        public Int32 octetCount;                        // Total octets sent or received. NOTE: Some implementations do not report this value accurately (only garbage) as it was never used provously. (As OctetCount = PacketCount * 1024)...
        /// <summary>
        /// Width and height are UInt32, so they are read with GetElementAsUInt instead of
        /// GetElementAsInt.
        /// </summary>
        public UInt32 resolutionWidth;                  // Actual resolution width.
        public UInt32 resolutionHeight;                 // Actual resolution height.

        // Equality operator.
        public static bool operator==(SpecificVideoRxTxMetrics lhs, SpecificVideoRxTxMetrics rhs)
        {
            // Reference tests through object stop this operator from recursing; two nulls are
            // equal.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // Both sides exist, so the six fields decide in Equals.
            return (lhs.Equals(rhs));
        }

        // Inequality operator.
        public static bool operator!=(SpecificVideoRxTxMetrics lhs, SpecificVideoRxTxMetrics rhs)
        {
            // Negates ==, so the same null handling applies.
            return !(lhs == rhs);
        }

        // Class equality function.
        public override bool Equals(Object obj)
        {
            // A null argument or one of another type fails the as-cast and is rejected.
            if (obj as SpecificVideoRxTxMetrics == null)
            {
                return false;
            }
            if (base.Equals(obj) == false)
            {
                return false;
            }

            SpecificVideoRxTxMetrics info = (SpecificVideoRxTxMetrics)obj;

            // Each of the six fields is compared exactly, signed and unsigned alike.
            if (this.targetFrameRate != info.targetFrameRate)
            {
                return false;
            }
            if (this.actualFrameRate != info.actualFrameRate)
            {
                return false;
            }
            if (this.fastUpdateCount != info.fastUpdateCount)
            {
                return false;
            }
            if (this.octetCount != info.octetCount)
            {
                return false;
            }
            // Resolution is compared as unsigned values, width first and then height.
            if (this.resolutionWidth != info.resolutionWidth)
            {
                return false;
            }
            if (this.resolutionHeight != info.resolutionHeight)
            {
                return false;
            }

            // Reached only when all six fields match.
            return true;
        }

        // Class hash code function.
        public override int GetHashCode()
        {
            // Hash left to the base class.
            return base.GetHashCode();
        }
        
        // Function to serialize internal object members to a stream.
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Write out members.
            xmlWriter.WriteElementString("targetFrameRate", Convert.ToString(this.targetFrameRate));
            xmlWriter.WriteElementString("actualFrameRate", Convert.ToString(this.actualFrameRate));
            xmlWriter.WriteElementString("fastUpdateCount", Convert.ToString(this.fastUpdateCount));
            xmlWriter.WriteElementString("octetCount", Convert.ToString(this.octetCount));
            // The unsigned values are written with the UInt32 overload of Convert.ToString.
            xmlWriter.WriteElementString("resolutionWidth", Convert.ToString(this.resolutionWidth));
            xmlWriter.WriteElementString("resolutionHeight", Convert.ToString(this.resolutionHeight));
        }

        // Function to deserialize XML to internal object members.
        public override void DeserializeProperties(string sXML)
        {
            // Signed fields first, then the two unsigned resolution fields through
            // GetElementAsUInt.
            this.targetFrameRate = GetElementAsInt(sXML, "targetFrameRate");
            this.actualFrameRate = GetElementAsInt(sXML, "actualFrameRate");
            this.fastUpdateCount = GetElementAsInt(sXML, "fastUpdateCount");
            this.octetCount = GetElementAsInt(sXML, "octetCount");
            this.resolutionWidth = GetElementAsUInt(sXML, "resolutionWidth");
            this.resolutionHeight = GetElementAsUInt(sXML, "resolutionHeight");
        }
    }

    /*! Class for media rx metrics specific to video calls.
     *
     */
    public class VideoRxMediaMetrics : XMLObject
    {
        /// <summary>
        /// Each nested part is optional. A null part is left out of the XML, and two null parts
        /// compare equal through that class's == operator.
        /// </summary>
        public CommonRxTxMediaMetrics commonRxTx;               // Media common rx and tx statistics.
        public SpecificVideoRxTxMetrics videoOnlyRxTx;          // Media video only rx and tx statistics.
        public CommonRxMediaMetrics commonRx;                   // Media common rx statistics.
        /// <summary>
        /// The only scalar in this class; it is written even when every nested part is null.
        /// </summary>
        public Int32 octetLoss;                                 // Octets lost computed from PacketLost * AveragePacketSizeReceived.

        // Equality operator.
        public static bool operator==(VideoRxMediaMetrics lhs, VideoRxMediaMetrics rhs)
        {
            // Two nulls are equal; the object casts keep this check from calling the operator
            // again.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // Both instances exist, so Equals compares the nested parts and octetLoss.
            return (lhs.Equals(rhs));
        }

        // Inequality operator.
        public static bool operator!=(VideoRxMediaMetrics lhs, VideoRxMediaMetrics rhs)
        {
            // The negation of ==, so its null handling applies.
            return !(lhs == rhs);
        }

        // Class equality function.
        public override bool Equals(Object obj)
        {
            // The as-cast rejects null and objects of other types before any part is compared.
            if (obj as VideoRxMediaMetrics == null)
            {
                return false;
            }
            if (base.Equals(obj) == false)
            {
                return false;
            }

            VideoRxMediaMetrics info = (VideoRxMediaMetrics)obj;

            // Uses the CommonRxTxMediaMetrics operators, which treat two nulls as equal and
            // otherwise compare every field through Equals; for example, both sides lacking
            // commonRxTx passes this check.
            if (this.commonRxTx != info.commonRxTx)
            {
                return false;
            }
            // The video-only part is compared through SpecificVideoRxTxMetrics' operators, with
            // the same null rules.
            if (this.videoOnlyRxTx != info.videoOnlyRxTx)
            {
                return false;
            }
            // The receive part is compared through CommonRxMediaMetrics' operators.
            if (this.commonRx != info.commonRx)
            {
                return false;
            }
            if (this.octetLoss != info.octetLoss)
            {
                return false;
            }

            // Reached only when all three parts and octetLoss match.
            return true;
        }

        // Class hash code function.
        public override int GetHashCode()
        {
            // Hash taken from the base class, not from the nested parts.
            return base.GetHashCode();
        }

        // Function to serialize internal object members to a stream.
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Write out members.
            if (this.commonRxTx != null)
            {
                // Each part is written inside a wrapper named after its field, which is the name
                // DeserializeProperties searches for.
                xmlWriter.WriteStartElement(null, "commonRxTx", null);
                this.commonRxTx.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            if (this.videoOnlyRxTx != null)
            {
                xmlWriter.WriteStartElement(null, "videoOnlyRxTx", null);
                this.videoOnlyRxTx.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            if (this.commonRx != null)
            {
                xmlWriter.WriteStartElement(null, "commonRx", null);
                this.commonRx.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            // Always written, so the output holds at least this element even with no parts.
            xmlWriter.WriteElementString("octetLoss", Convert.ToString(this.octetLoss));
        }

        // Function to deserialize XML to internal object members.
        public override void DeserializeProperties(string sXML)
        {
            // A part is read only when its wrapper has content. A missing wrapper leaves the field
            // as it was, so a reused object can keep a part from an earlier read.
            string sElement = GetElement(sXML, "commonRxTx");
            if (sElement != "")
            {
                // A new instance replaces any earlier part and fills itself from the wrapper's
                // content.
                this.commonRxTx = new CommonRxTxMediaMetrics();
                this.commonRxTx.DeserializeProperties(sElement);
            }
            sElement = GetElement(sXML, "videoOnlyRxTx");
            if (sElement != "")
            {
                this.videoOnlyRxTx = new SpecificVideoRxTxMetrics();
                this.videoOnlyRxTx.DeserializeProperties(sElement);
            }
            sElement = GetElement(sXML, "commonRx");
            if (sElement != "")
            {
                this.commonRx = new CommonRxMediaMetrics();
                this.commonRx.DeserializeProperties(sElement);
            }
            // Read from the outer string, not from inside any nested wrapper.
            this.octetLoss = GetElementAsInt(sXML, "octetLoss");
        }
    }

    /*! Class for media tx metrics specific to video calls.
     *
     */
    public class VideoTxMediaMetrics : XMLObject
    {
        /// <summary>
        /// Same optional parts as the receive class, with the transmit part in place of the receive
        /// part and no scalar field.
        /// </summary>
        public CommonRxTxMediaMetrics commonRxTx;               // Media common rx and tx statistics.
        public SpecificVideoRxTxMetrics videoOnlyRxTx;          // Media video only rx and tx statistics.
        public CommonTxMediaMetrics commonTx;                   // Media common tx statistics.

        // Equality operator.
        public static bool operator==(VideoTxMediaMetrics lhs, VideoTxMediaMetrics rhs)
        {
            // Both null means equal; the object casts avoid recursion.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // Both exist, so Equals compares the three parts.
            return (lhs.Equals(rhs));
        }

        // Inequality operator.
        public static bool operator!=(VideoTxMediaMetrics lhs, VideoTxMediaMetrics rhs)
        {
            // Negates ==.
            return !(lhs == rhs);
        }

        // Class equality function.
        public override bool Equals(Object obj)
        {
            // Null or foreign-typed arguments fail the as-cast and are rejected.
            if (obj as VideoTxMediaMetrics == null)
            {
                return false;
            }
            if (base.Equals(obj) == false)
            {
                return false;
            }

            VideoTxMediaMetrics info = (VideoTxMediaMetrics)obj;

            // Each part is compared through its own class's operators, so two nulls match and one
            // null against a present part does not.
            if (this.commonRxTx != info.commonRxTx)
            {
                return false;
            }
            if (this.videoOnlyRxTx != info.videoOnlyRxTx)
            {
                return false;
            }
            if (this.commonTx != info.commonTx)
            {
                return false;
            }

            // Reached only when all three parts match.
            return true;
        }

        // Class hash code function.
        public override int GetHashCode()
        {
            // Hash from the base class only.
            return base.GetHashCode();
        }

        // Function to serialize internal object members to a stream.
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Write out members.
            if (this.commonRxTx != null)
            {
                // Parts are written only when non-null, so an instance with all three parts null
                // writes no elements at all.
                xmlWriter.WriteStartElement(null, "commonRxTx", null);
                this.commonRxTx.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            if (this.videoOnlyRxTx != null)
            {
                xmlWriter.WriteStartElement(null, "videoOnlyRxTx", null);
                this.videoOnlyRxTx.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            // The transmit part uses the commonTx wrapper name that DeserializeProperties looks
            // for.
            if (this.commonTx != null)
            {
                xmlWriter.WriteStartElement(null, "commonTx", null);
                this.commonTx.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        // Function to deserialize XML to internal object members.
        public override void DeserializeProperties(string sXML)
        {
            // Each part is rebuilt only when its wrapper has content; otherwise the current field
            // is kept.
            string sElement = GetElement(sXML, "commonRxTx");
            if (sElement != "")
            {
                this.commonRxTx = new CommonRxTxMediaMetrics();
                this.commonRxTx.DeserializeProperties(sElement);
            }
            sElement = GetElement(sXML, "videoOnlyRxTx");
            if (sElement != "")
            {
                this.videoOnlyRxTx = new SpecificVideoRxTxMetrics();
                this.videoOnlyRxTx.DeserializeProperties(sElement);
            }
            // The transmit part is read in the same way as the two parts before it.
            sElement = GetElement(sXML, "commonTx");
            if (sElement != "")
            {
                this.commonTx = new CommonTxMediaMetrics();
                this.commonTx.DeserializeProperties(sElement);
            }
        }
    }

    /*! Class for media rx metrics specific to audio calls.
     *
     */
    public class AudioRxMediaMetrics : XMLObject
    {
        /// <summary>
        /// Optional nested part, written in a commonRxTx wrapper and compared through its class's
        /// operators.
        /// </summary>
        public CommonRxTxMediaMetrics commonRxTx;               // Media common rx and tx statistics.
        /// <summary>
        /// A plain integer that is written, read and compared like any other scalar, between the
        /// two nested parts.
        /// </summary>
        public Int32 audioOnlyRxTx;                             // Placeholder for audio only rx and tx statistics. Returns -1 until there is a need for this.
        public CommonRxMediaMetrics commonRx;                   // Media common rx statistics.
        /// <summary>
        /// Held as a RemoteSilenceSupState enum value and carried in XML by name.
        /// </summary>
        public RemoteSilenceSupState.TYPE remoteSilenceSupp;    // Peer silence suppression state.
        public Int32 recvNetworkQuality;                        // The QoS field.
        public Int32 recvSamplesPerPkt;                         // How many available mixer frames arrived within host RTP packets.
        public Int32 droppedPackets;                            // Packets from the peer dropped by BW optimization filter.
        public Int32 discardedPackets;                          // Packets from the peer discarded by BW optimization filter.
        public Int32 catchupPackets;                            // Packets from the peer duplicated by BW optimization filter.
        public Int32 corruptPackets;                            // Packets from the peer with bad headers.
        public Int32 queuedBuffersMR;                           // How many audio buffers are currently stored by the IPJ receive buffer.

        // Equality operator.
        public static bool operator==(AudioRxMediaMetrics lhs, AudioRxMediaMetrics rhs)
        {
            // Two nulls are equal; the object casts stop this operator from calling itself.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // Both exist, so all eleven members are compared in Equals.
            return (lhs.Equals(rhs));
        }

        // Inequality operator.
        public static bool operator!=(AudioRxMediaMetrics lhs, AudioRxMediaMetrics rhs)
        {
            // Negation of ==, keeping its null rules.
            return !(lhs == rhs);
        }

        // Class equality function.
        public override bool Equals(Object obj)
        {
            // The as-cast rejects null and objects of other types.
            if (obj as AudioRxMediaMetrics == null)
            {
                return false;
            }
            if (base.Equals(obj) == false)
            {
                return false;
            }

            AudioRxMediaMetrics info = (AudioRxMediaMetrics)obj;

            // Nested parts use their own classes' operators: null matches null, and present parts
            // are compared field by field.
            if (this.commonRxTx != info.commonRxTx)
            {
                return false;
            }
            if (this.audioOnlyRxTx != info.audioOnlyRxTx)
            {
                return false;
            }
            if (this.commonRx != info.commonRx)
            {
                return false;
            }
            // The enum values are compared directly, not their names.
            if (this.remoteSilenceSupp != info.remoteSilenceSupp)
            {
                return false;
            }
            if (this.recvNetworkQuality != info.recvNetworkQuality)
            {
                return false;
            }
            if (this.recvSamplesPerPkt != info.recvSamplesPerPkt)
            {
                return false;
            }
            if (this.droppedPackets != info.droppedPackets)
            {
                return false;
            }
            if (this.discardedPackets != info.discardedPackets)
            {
                return false;
            }
            if (this.catchupPackets != info.catchupPackets)
            {
                return false;
            }
            if (this.corruptPackets != info.corruptPackets)
            {
                return false;
            }
            if (this.queuedBuffersMR != info.queuedBuffersMR)
            {
                return false;
            }

            // Reached only after all eleven members have matched.
            return true;
        }

        // Class hash code function.
        public override int GetHashCode()
        {
            // Hash from the base class only.
            return base.GetHashCode();
        }

        // Function to serialize internal object members to a stream.
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Write out members.
            if (this.commonRxTx != null)
            {
                // The common part is written first, inside its wrapper, and only when present.
                xmlWriter.WriteStartElement(null, "commonRxTx", null);
                this.commonRxTx.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            // Written unconditionally, between the two optional nested parts.
            xmlWriter.WriteElementString("audioOnlyRxTx", Convert.ToString(this.audioOnlyRxTx));
            if (this.commonRx != null)
            {
                xmlWriter.WriteStartElement(null, "commonRx", null);
                this.commonRx.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            // Written under the name RemoteSilenceSupState gives this value; reading uses the
            // reverse lookup.
            xmlWriter.WriteElementString("remoteSilenceSupp", RemoteSilenceSupState.GetNameFromType(this.remoteSilenceSupp));
            xmlWriter.WriteElementString("recvNetworkQuality", Convert.ToString(this.recvNetworkQuality));
            xmlWriter.WriteElementString("recvSamplesPerPkt", Convert.ToString(this.recvSamplesPerPkt));
            xmlWriter.WriteElementString("droppedPackets", Convert.ToString(this.droppedPackets));
            xmlWriter.WriteElementString("discardedPackets", Convert.ToString(this.discardedPackets));
            xmlWriter.WriteElementString("catchupPackets", Convert.ToString(this.catchupPackets));
            xmlWriter.WriteElementString("corruptPackets", Convert.ToString(this.corruptPackets));
            xmlWriter.WriteElementString("queuedBuffersMR", Convert.ToString(this.queuedBuffersMR));
        }

        // Function to deserialize XML to internal object members.
        public override void DeserializeProperties(string sXML)
        {
            // The common part is rebuilt only when its wrapper has content; otherwise the current
            // field stays.
            string sElement = GetElement(sXML, "commonRxTx");
            if (sElement != "")
            {
                this.commonRxTx = new CommonRxTxMediaMetrics();
                this.commonRxTx.DeserializeProperties(sElement);
            }
            // The scalar is read from the outer string whether or not either nested part was
            // present.
            this.audioOnlyRxTx = GetElementAsInt(sXML, "audioOnlyRxTx");
            sElement = GetElement(sXML, "commonRx");
            if (sElement != "")
            {
                this.commonRx = new CommonRxMediaMetrics();
                this.commonRx.DeserializeProperties(sElement);
            }
            // The state is read by name and turned back into the enum through
            // RemoteSilenceSupState.
            this.remoteSilenceSupp = RemoteSilenceSupState.GetTypeFromName(GetElement(sXML, "remoteSilenceSupp"));
            this.recvNetworkQuality = GetElementAsInt(sXML, "recvNetworkQuality");
            this.recvSamplesPerPkt = GetElementAsInt(sXML, "recvSamplesPerPkt");
            this.droppedPackets = GetElementAsInt(sXML, "droppedPackets");
            this.discardedPackets = GetElementAsInt(sXML, "discardedPackets");
            this.catchupPackets = GetElementAsInt(sXML, "catchupPackets");
            this.corruptPackets = GetElementAsInt(sXML, "corruptPackets");
            this.queuedBuffersMR = GetElementAsInt(sXML, "queuedBuffersMR");
        }
    }

    /*! Class for media tx metrics specific to audio calls.
     *
     */
    public class AudioTxMediaMetrics : XMLObject
    {
        /// <summary>
        /// Optional nested part, written in a commonRxTx wrapper only when non-null.
        /// </summary>
        public CommonRxTxMediaMetrics commonRxTx;               // Media common rx and tx statistics.
        /// <summary>
        /// Written and read as a plain integer even when both nested parts are absent.
        /// </summary>
        public Int32 audioOnlyRxTx;                             // Placeholder for audio only rx and tx statistics. Returns -1 until there is a need for this.
        public CommonTxMediaMetrics commonTx;                   // Media common tx statistics.

        // Equality operator.
        public static bool operator==(AudioTxMediaMetrics lhs, AudioTxMediaMetrics rhs)
        {
            // Two nulls are equal; reference checks through object avoid recursion.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // Both exist, so the two parts and the scalar are compared in Equals.
            return (lhs.Equals(rhs));
        }

        // Inequality operator.
        public static bool operator!=(AudioTxMediaMetrics lhs, AudioTxMediaMetrics rhs)
        {
            // The negation of ==.
            return !(lhs == rhs);
        }

        // Class equality function.
        public override bool Equals(Object obj)
        {
            // Null or foreign-typed arguments are rejected by the as-cast.
            if (obj as AudioTxMediaMetrics == null)
            {
                return false;
            }
            if (base.Equals(obj) == false)
            {
                return false;
            }

            AudioTxMediaMetrics info = (AudioTxMediaMetrics)obj;

            // Compared through CommonRxTxMediaMetrics' operators, so two nulls count as equal.
            if (this.commonRxTx != info.commonRxTx)
            {
                return false;
            }
            if (this.audioOnlyRxTx != info.audioOnlyRxTx)
            {
                return false;
            }
            if (this.commonTx != info.commonTx)
            {
                return false;
            }

            // Reached only when both parts and the scalar match.
            return true;
        }

        // Class hash code function.
        public override int GetHashCode()
        {
            // Hash from the base class only.
            return base.GetHashCode();
        }

        // Function to serialize internal object members to a stream.
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Write out members.
            if (this.commonRxTx != null)
            {
                // The common part is nested in its wrapper only when present.
                xmlWriter.WriteStartElement(null, "commonRxTx", null);
                this.commonRxTx.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            // Always written, so the output holds at least this element.
            xmlWriter.WriteElementString("audioOnlyRxTx", Convert.ToString(this.audioOnlyRxTx));
            if (this.commonTx != null)
            {
                xmlWriter.WriteStartElement(null, "commonTx", null);
                this.commonTx.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        // Function to deserialize XML to internal object members.
        public override void DeserializeProperties(string sXML)
        {
            // Each part is created only when its wrapper yields content; a missing wrapper keeps
            // the current field.
            string sElement = GetElement(sXML, "commonRxTx");
            if (sElement != "")
            {
                this.commonRxTx = new CommonRxTxMediaMetrics();
                this.commonRxTx.DeserializeProperties(sElement);
            }
            // The scalar is read from the outer string between the two nested parts.
            this.audioOnlyRxTx = GetElementAsInt(sXML, "audioOnlyRxTx");
            sElement = GetElement(sXML, "commonTx");
            if (sElement != "")
            {
                this.commonTx = new CommonTxMediaMetrics();
                this.commonTx.DeserializeProperties(sElement);
            }
        }
    }
}
