/*
 * Defines XML-serializable video data types: stream statistics, codec descriptions with name/value
 * parameters, and events carrying a stream direction with a bit rate, frame rate or codec set. It
 * also holds small lookup classes that turn enum values into wire names and back. Each data class
 * writes its fields as child elements through SerializeProperties on an XmlTextWriter and reads
 * them back from an XML string through DeserializeProperties, using element readers it inherits.
 * Nested objects are wrapped in a named element by the parent and filled by the child's own
 * methods: MediaFormatParam inside VideoMediaConnection, and VideoMediaConnection inside
 * ModifyCodecEvent. Enum fields travel as names, with UNDEFINED and an empty string as the
 * fallback in both directions. Equality first requires base equality and then compares every
 * declared field.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Net.Sockets;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Holds one set of video stream counters and settings. SerializeProperties writes each field
    /// as an element named exactly like the field, and DeserializeProperties reads the same names
    /// back, so renaming an element string on one side breaks round trips. Only dscpValue and
    /// tag8021p are optional on the wire, and each has a companion Specified flag.
    /// </summary>
    public class VideoStatisticsType : XMLObject
    {
	public int version;

	public int packetsReceived;

	public int octetsReceived;

	public int lostPackets;

	public int lostOCtets;

	public int jitter;

	public int latency;

	public string videoCodec;

	/// <summary>
	/// A new instance starts at UNDEFINED (value 0). That value serializes as an empty name, and
	/// any unrecognized name read back also yields UNDEFINED.
	/// </summary>
	public VideoResolutions.TYPE videoResolution;

	public int resolutionX;

	public int resolutionY;

	public int targetBitRate;

	public int actualBitRate;

	public int targetFrameRate;

	public int actualFrameRate;

	public string ipAddress;

	public int port;

	public int packetLossPercentage;

	public int fastUpdates;

	public int dscpValue;

	/// <summary>
	/// Decides whether dscpValue is written at all. After DeserializeProperties it is copied from
	/// the read, so a dscpValue of 0 with this flag false means absent rather than zero.
	/// </summary>
	public bool dscpValueSpecified;

	public int tag8021p;

	/// <summary>
	/// Plays the same role for tag8021p that dscpValueSpecified plays for dscpValue.
	/// </summary>
	public bool tag8021pSpecified;

        /// <summary>
        /// Both operands are cast to object so the null checks compare references. Using == on the
        /// typed operands here would call this operator again and recurse without end. Two nulls
        /// are equal, a single null is unequal, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(VideoStatisticsType lhs, VideoStatisticsType rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null)) { return true; }
            if (((object)lhs == null) || ((object)rhs == null)) { return false; }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(VideoStatisticsType lhs, VideoStatisticsType rhs)
        {
            // Defined as the exact negation of ==, so the two operators always agree.
            return !(lhs == rhs);
        }

        /// <summary>
        /// Returns false for null or for an object of another type. It then requires base equality
        /// before comparing the fields of this class one by one, stopping at the first difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as-cast yields null both for a null argument and for a non-matching type. The
            // comparison goes through the overloaded == above, which handles the null operand
            // without recursion.
            if (obj as VideoStatisticsType == null)
                return false;

            if (!base.Equals(obj))
                return false;

            VideoStatisticsType objCompare = (VideoStatisticsType)obj;

            if( version != objCompare.version ) return false;
            if( packetsReceived != objCompare.packetsReceived ) return false;
            if( octetsReceived != objCompare.octetsReceived ) return false;
            if( lostPackets != objCompare.lostPackets ) return false;
            if( lostOCtets != objCompare.lostOCtets ) return false;
            if( jitter != objCompare.jitter ) return false;
            if( latency != objCompare.latency ) return false;
            // String != compares contents, not references, so two separately parsed equal strings
            // count as equal. Two nulls are equal, but null and "" are not.
            if( videoCodec != objCompare.videoCodec ) return false;
            if( videoResolution != objCompare.videoResolution ) return false;
            if( resolutionX != objCompare.resolutionX ) return false;
            if( resolutionY != objCompare.resolutionY ) return false;
            if( targetBitRate != objCompare.targetBitRate ) return false;
            if( actualBitRate != objCompare.actualBitRate ) return false;
            if( targetFrameRate != objCompare.targetFrameRate ) return false;
            if( actualFrameRate != objCompare.actualFrameRate ) return false;
            if( ipAddress != objCompare.ipAddress ) return false;
            if( port != objCompare.port ) return false;
            if( packetLossPercentage != objCompare.packetLossPercentage ) return false;
            if( fastUpdates != objCompare.fastUpdates ) return false;
            if( dscpValue != objCompare.dscpValue ) return false;
            // The Specified flags are compared along with the values. Two objects with dscpValue 0
            // therefore differ if one marks the value present and the other absent.
            if( dscpValueSpecified != objCompare.dscpValueSpecified ) return false;
            if( tag8021p != objCompare.tag8021p ) return false;
            if( tag8021pSpecified != objCompare.tag8021pSpecified ) return false;
            return true;
        }

        /// <summary>
        /// Delegates to the base hash instead of combining the fields of this class.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

	/// <summary>
	/// Writes only child elements inside whatever element the caller has already opened; the caller
	/// owns the surrounding start and end tags. Integers go through Convert.ToString, so a port of
	/// 5004 is written as the text 5004.
	/// </summary>
	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
	    xmlWriter.WriteElementString("version", System.Convert.ToString( version ));

	    xmlWriter.WriteElementString("packetsReceived", System.Convert.ToString( packetsReceived ));

	    xmlWriter.WriteElementString("octetsReceived", System.Convert.ToString( octetsReceived ));

	    xmlWriter.WriteElementString("lostPackets", System.Convert.ToString( lostPackets ));

	    xmlWriter.WriteElementString("lostOCtets", System.Convert.ToString( lostOCtets ));

	    xmlWriter.WriteElementString("jitter", System.Convert.ToString( jitter ));

	    xmlWriter.WriteElementString("latency", System.Convert.ToString( latency ));

	    xmlWriter.WriteElementString("videoCodec", videoCodec );

	    // The enum is written as its lowercase name, for example VGA as "vga", and UNDEFINED
	    // becomes an empty element.
	    xmlWriter.WriteElementString("videoResolution", VideoResolutions.GetNameFromType( videoResolution ));

	    xmlWriter.WriteElementString("resolutionX", System.Convert.ToString( resolutionX ));

	    xmlWriter.WriteElementString("resolutionY", System.Convert.ToString( resolutionY ));

	    xmlWriter.WriteElementString("targetBitRate", System.Convert.ToString( targetBitRate ));

	    xmlWriter.WriteElementString("actualBitRate", System.Convert.ToString( actualBitRate ));

	    xmlWriter.WriteElementString("targetFrameRate", System.Convert.ToString( targetFrameRate ));

	    xmlWriter.WriteElementString("actualFrameRate", System.Convert.ToString( actualFrameRate ));

	    xmlWriter.WriteElementString("ipAddress", ipAddress );

	    xmlWriter.WriteElementString("port", System.Convert.ToString( port ));

	    xmlWriter.WriteElementString("packetLossPercentage", System.Convert.ToString( packetLossPercentage ));

	    xmlWriter.WriteElementString("fastUpdates", System.Convert.ToString( fastUpdates ));

        // Optional elements are left out entirely when their flag is false, so a reader can tell
        // "not reported" apart from a real 0.
        if (dscpValueSpecified)
            xmlWriter.WriteElementString("dscpValue", System.Convert.ToString(dscpValue));

        if (tag8021pSpecified)
            xmlWriter.WriteElementString("tag8021p", System.Convert.ToString(tag8021p));
	}

	/// <summary>
	/// Reads each field back by the same element names SerializeProperties writes, using the
	/// integer reader for numeric fields and the string reader for videoCodec and ipAddress.
	/// </summary>
	public override void DeserializeProperties(string sXML)
	{
	    // bFound is shared by both optional reads. Each Specified flag is copied right after its
	    // own read, so each read and its copy must stay together and in this order.
	    bool bFound = false;

	    version = GetElementAsInt( sXML, "version" );

	    packetsReceived = GetElementAsInt( sXML, "packetsReceived" );

	    octetsReceived = GetElementAsInt( sXML, "octetsReceived" );

	    lostPackets = GetElementAsInt( sXML, "lostPackets" );

	    lostOCtets = GetElementAsInt( sXML, "lostOCtets" );

	    jitter = GetElementAsInt( sXML, "jitter" );

	    latency = GetElementAsInt( sXML, "latency" );

	    videoCodec = GetElement( sXML, "videoCodec" );

        // The name is converted back through VideoResolutions: "hd" yields HD, and anything
        // unmatched, including an empty element, yields UNDEFINED.
        videoResolution = VideoResolutions.GetTypeFromName( GetElement( sXML, "videoResolution" ) );

	    resolutionX = GetElementAsInt( sXML, "resolutionX" );

	    resolutionY = GetElementAsInt( sXML, "resolutionY" );

	    targetBitRate = GetElementAsInt( sXML, "targetBitRate" );

	    actualBitRate = GetElementAsInt( sXML, "actualBitRate" );

	    targetFrameRate = GetElementAsInt( sXML, "targetFrameRate" );

	    actualFrameRate = GetElementAsInt( sXML, "actualFrameRate" );

	    ipAddress = GetElement( sXML, "ipAddress" );

	    port = GetElementAsInt( sXML, "port" );

	    packetLossPercentage = GetElementAsInt( sXML, "packetLossPercentage" );

	    fastUpdates = GetElementAsInt( sXML, "fastUpdates" );

	    // Whatever the ref overload leaves in bFound becomes dscpValueSpecified. A later
	    // SerializeProperties then writes dscpValue only when that flag is true.
	    dscpValue = GetElementAsInt( sXML, "dscpValue", ref bFound );
	    dscpValueSpecified = bFound;

	    tag8021p = GetElementAsInt( sXML, "tag8021p", ref bFound );
	    tag8021pSpecified = bFound;

	}
    }
    /// <summary>
    /// Describes one codec choice: a format number, codec name, sample rate, maximum bit rate and
    /// an optional list of name/value parameters. It appears inside ModifyCodecEvent as the codecs
    /// element, and it nests each MediaFormatParam in its own mediaFormats element.
    /// </summary>
    public class VideoMediaConnection : XMLObject
    {
	public int format;

	public string codec;

	public int sampleRate;

	public int maxBitRate;

        /// <summary>
        /// Null means no parameters. Parsing assigns an array only when at least one mediaFormats
        /// element was read, so parsing never produces a zero-length array.
        /// </summary>
        public MediaFormatParam[] mediaFormats;
        public static bool operator ==(VideoMediaConnection lhs, VideoMediaConnection rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null)) { return true; }
            if (((object)lhs == null) || ((object)rhs == null)) { return false; }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(VideoMediaConnection lhs, VideoMediaConnection rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (obj as VideoMediaConnection == null)
                return false;

            if (!base.Equals(obj))
                return false;

            VideoMediaConnection objCompare = (VideoMediaConnection)obj;

            if( format != objCompare.format ) return false;
            if( codec != objCompare.codec ) return false;
            if( sampleRate != objCompare.sampleRate ) return false;
            if( maxBitRate != objCompare.maxBitRate ) return false;

            // If exactly one side is null the objects are unequal; if both are null the check
            // passes through to true.
            if( (mediaFormats == null && objCompare.mediaFormats != null) ||
                (mediaFormats != null && objCompare.mediaFormats == null) )
                return false;

            if( mediaFormats != null && objCompare.mediaFormats != null )
            {
                // The arrays must have the same length and equal entries at every index, so a
                // reordering counts as a difference.
                if( mediaFormats.Length != objCompare.mediaFormats.Length )
                    return false;

                for( int i = 0 ; i < mediaFormats.Length ; i++ )
                {
                    // Uses the overloaded MediaFormatParam !=, so null entries compare safely: two
                    // nulls at one index match, and a null against a value does not.
                    if( mediaFormats[i] != objCompare.mediaFormats[i] )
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
	    xmlWriter.WriteElementString("format", System.Convert.ToString( format ));

	    xmlWriter.WriteElementString("codec", codec );

	    xmlWriter.WriteElementString("sampleRate", System.Convert.ToString( sampleRate ));

	    xmlWriter.WriteElementString("maxBitRate", System.Convert.ToString( maxBitRate ));

        // Each non-null entry gets its own mediaFormats wrapper, so two parameters produce two
        // sibling mediaFormats elements, each holding name and value. Null entries are skipped, so
        // an array {a, null, b} reads back as {a, b}, with length 2 instead of 3.
        if (mediaFormats != null)
        {
            foreach (MediaFormatParam o in mediaFormats)
            {
                if (o != null)
                {
                    // The wrapper is opened here because MediaFormatParam.SerializeProperties
                    // writes only its inner name and value elements.
                    xmlWriter.WriteStartElement(null, "mediaFormats", null);
                    o.SerializeProperties(xmlWriter);
                    xmlWriter.WriteEndElement();
                }
            }
        }
	}

	public override void DeserializeProperties(string sXML)
	{
	    // phase is reset and then passed by reference on every call for mediaFormats. This lets
	    // the loop ask for repeated elements of that name one after another.
	    int phase = 0;

        string sElementInstance = "";
	    // Parsed parameters are collected in a list first, because the number of repeated elements
	    // is not known until the loop ends.
	    System.Collections.ArrayList list = new System.Collections.ArrayList();
	    
	    format = GetElementAsInt( sXML, "format" );

	    codec = GetElement( sXML, "codec" );

	    sampleRate = GetElementAsInt( sXML, "sampleRate" );

	    maxBitRate = GetElementAsInt( sXML, "maxBitRate" );

        phase = 0;
	    list.Clear();
	    sElementInstance = GetElement( sXML, "mediaFormats", ref phase );
	    // An empty string from GetElement ends the loop. Each non-empty result is handed to a
	    // fresh MediaFormatParam to parse and is kept in document order.
	    while (sElementInstance != "")
	    {
		MediaFormatParam o = new MediaFormatParam();
		o.DeserializeProperties(sElementInstance);
		list.Add(o);
		sElementInstance = GetElement( sXML, "mediaFormats", ref phase );
	    }
	    // When no element was read, mediaFormats is not assigned here and keeps whatever it held
	    // before this call.
	    if (list.Count > 0)
	    {
		mediaFormats = new MediaFormatParam[ list.Count ];
		for (int i = 0; i < list.Count; i++)
		    mediaFormats[i] = (MediaFormatParam)list[i];
	    }

	}
    }
    /// <summary>
    /// A single name/value string pair carried inside VideoMediaConnection. It writes no wrapper
    /// element of its own; the parent supplies one.
    /// </summary>
    public class MediaFormatParam : XMLObject
    {
	public string name;

	public string value;
        public static bool operator ==(MediaFormatParam lhs, MediaFormatParam rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null)) { return true; }
            if (((object)lhs == null) || ((object)rhs == null)) { return false; }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(MediaFormatParam lhs, MediaFormatParam rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (obj as MediaFormatParam == null)
                return false;

            if (!base.Equals(obj))
                return false;

            MediaFormatParam objCompare = (MediaFormatParam)obj;

            // Both strings are compared by content, and null and "" count as different.
            if( name != objCompare.name ) return false;
            if( value != objCompare.value ) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
	    xmlWriter.WriteElementString("name", name );

	    xmlWriter.WriteElementString("value", value );
	}

	public override void DeserializeProperties(string sXML)
	{
	    name = GetElement( sXML, "name" );

	    value = GetElement( sXML, "value" );

	}
    }
    /// <summary>
    /// A message carrying a stream direction and a bit rate. stream travels as "Tx" or "Rx" through
    /// StreamType, and an unrecognized or empty name reads back as UNDEFINED rather than failing.
    /// </summary>
    public class ModifyBitrateEvent : BaseMessage
    {
	public StreamType.TYPE stream;

	public int bitRate;
        public static bool operator ==(ModifyBitrateEvent lhs, ModifyBitrateEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null)) { return true; }
            if (((object)lhs == null) || ((object)rhs == null)) { return false; }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ModifyBitrateEvent lhs, ModifyBitrateEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (obj as ModifyBitrateEvent == null)
                return false;

            if (!base.Equals(obj))
                return false;

            ModifyBitrateEvent objCompare = (ModifyBitrateEvent)obj;

            if( stream != objCompare.stream ) return false;
            if( bitRate != objCompare.bitRate ) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
	    xmlWriter.WriteElementString("stream", StreamType.GetNameFromType( stream ));

	    xmlWriter.WriteElementString("bitRate", System.Convert.ToString( bitRate ));
	}

	public override void DeserializeProperties(string sXML)
	{
        // StreamType.GetTypeFromName matches case exactly: "Tx" gives TX, but "tx" gives
        // UNDEFINED.
        stream = StreamType.GetTypeFromName(GetElement(sXML, "stream"));

	    bitRate = GetElementAsInt( sXML, "bitRate" );

	}
    }
    /// <summary>
    /// Same shape as ModifyBitrateEvent, with frameRate in place of bitRate. Elements are written
    /// and read in the order stream, then frameRate.
    /// </summary>
    public class ModifyFrameRateEvent : BaseMessage
    {
	public StreamType.TYPE stream;

	public int frameRate;
        public static bool operator ==(ModifyFrameRateEvent lhs, ModifyFrameRateEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null)) { return true; }
            if (((object)lhs == null) || ((object)rhs == null)) { return false; }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ModifyFrameRateEvent lhs, ModifyFrameRateEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (obj as ModifyFrameRateEvent == null)
                return false;

            if (!base.Equals(obj))
                return false;

            ModifyFrameRateEvent objCompare = (ModifyFrameRateEvent)obj;

            if( stream != objCompare.stream ) return false;
            if( frameRate != objCompare.frameRate ) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
	    xmlWriter.WriteElementString("stream", StreamType.GetNameFromType( stream ));

	    xmlWriter.WriteElementString("frameRate", System.Convert.ToString( frameRate ));
	}

	public override void DeserializeProperties(string sXML)
	{
        stream = StreamType.GetTypeFromName(GetElement(sXML, "stream"));

	    frameRate = GetElementAsInt( sXML, "frameRate" );

	}
    }
    /// <summary>
    /// Pairs a stream direction with an optional VideoMediaConnection, which is written inside a
    /// codecs element and parsed from it.
    /// </summary>
    public class ModifyCodecEvent : BaseMessage
    {
	public StreamType.TYPE stream;

	public VideoMediaConnection codecs;
        public static bool operator ==(ModifyCodecEvent lhs, ModifyCodecEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null)) { return true; }
            if (((object)lhs == null) || ((object)rhs == null)) { return false; }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ModifyCodecEvent lhs, ModifyCodecEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (obj as ModifyCodecEvent == null)
                return false;

            if (!base.Equals(obj))
                return false;

            ModifyCodecEvent objCompare = (ModifyCodecEvent)obj;

            if( stream != objCompare.stream ) return false;
            // The overloaded VideoMediaConnection != handles nulls, so two events with no codecs
            // compare equal. Otherwise the comparison descends into format, rates and the
            // parameter list.
            if( codecs != objCompare.codecs ) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
	    xmlWriter.WriteElementString("stream", StreamType.GetNameFromType( stream ));

        // A null codecs writes nothing, not even an empty codecs element.
        if (codecs != null)
        {
            xmlWriter.WriteStartElement(null,"codecs",null);
	        codecs.SerializeProperties(xmlWriter);
	        xmlWriter.WriteEndElement();
        }
	}

	public override void DeserializeProperties(string sXML)
	{
        stream = StreamType.GetTypeFromName(GetElement(sXML, "stream"));

        {
            // The extra braces only limit the scope of sElement. On an empty result codecs is not
            // assigned and keeps its earlier value; otherwise a new VideoMediaConnection replaces
            // it.
            string sElement = GetElement( sXML, "codecs" );
            if (sElement != "")
            {
                codecs = new VideoMediaConnection();
                codecs.DeserializeProperties( sElement );
            }
	    }

	}
    }
    /// <summary>
    /// Maps action enum values to their wire names and back. The two methods are inverses for every
    /// named value; UNDEFINED maps to "" and any unknown name maps back to UNDEFINED.
    /// </summary>
    public class VideoLibraryAction
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.SHUTDOWN:
                    return "shutdown";
                case TYPE.RESTART:
                    return "restart";
                case TYPE.START:
                    return "start";
                default:
                    return "";
            }
        }

        /// <summary>
        /// sName must not be null, since CompareTo is called on it. Matching is case-sensitive, so
        /// "Start" yields UNDEFINED.
        /// </summary>
        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("shutdown") == 0) return TYPE.SHUTDOWN;
            if (sName.CompareTo("restart") == 0) return TYPE.RESTART;
            if (sName.CompareTo("start") == 0) return TYPE.START;
            return TYPE.UNDEFINED;
        }

	/// <summary>
	/// UNDEFINED comes first, so it has value 0 and is the default for an unset field of this type.
	/// </summary>
	public enum TYPE
	{
		UNDEFINED,
		SHUTDOWN,
		RESTART,
		START
	}
    }

    /// <summary>
    /// The same two-way name mapping, here for log severities, which the enum lists from EMERGENCY
    /// down to DEBUGH.
    /// </summary>
    public class LogLevels
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.EMERGENCY:
                    return "emergency";
                case TYPE.ALERT:
                    return "alert";
                case TYPE.CRITICAL:
                    return "critical";
                case TYPE.ERROR:
                    return "error";
                case TYPE.WARNING:
                    return "warning";
                case TYPE.NOTICE:
                    return "notice";
                case TYPE.DEBUG:
                    return "debug";
                // DEBUGH is written as "debugH" with a capital H, and only that exact spelling
                // parses back; "debugh" gives UNDEFINED.
                case TYPE.DEBUGH:
                    return "debugH";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The checks run in enum order and return at the first exact match. An empty string, as
        /// produced for UNDEFINED, falls through every check and returns UNDEFINED.
        /// </summary>
        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("emergency") == 0) return TYPE.EMERGENCY;
            if (sName.CompareTo("alert") == 0) return TYPE.ALERT;
            if (sName.CompareTo("critical") == 0) return TYPE.CRITICAL;
            if (sName.CompareTo("error") == 0) return TYPE.ERROR;
            if (sName.CompareTo("warning") == 0) return TYPE.WARNING;
            if (sName.CompareTo("notice") == 0) return TYPE.NOTICE;
            if (sName.CompareTo("debug") == 0) return TYPE.DEBUG;
            if (sName.CompareTo("debugH") == 0) return TYPE.DEBUGH;
            return TYPE.UNDEFINED;
        }

	public enum TYPE
	{
		UNDEFINED,
		EMERGENCY,
		ALERT,
		CRITICAL,
		ERROR,
		WARNING,
		NOTICE,
		DEBUG,
		DEBUGH
	}
    }

    /// <summary>
    /// The name mapping used by VideoStatisticsType.videoResolution; the names are lowercase, for
    /// example CIF as "cif".
    /// </summary>
    public class VideoResolutions
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.QCIF:
                    return "qcif";
                case TYPE.CIF:
                    return "cif";
                case TYPE.QVGA:
                    return "qvga";
                case TYPE.VGA:
                    return "vga";
                case TYPE.SD:
                    return "sd";
                case TYPE.HD:
                    return "hd";
                default:
                    return "";
            }
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("qcif") == 0) return TYPE.QCIF;
            // Each check compares the whole string, so "qcif" is not matched by "cif" and the
            // order of checks does not change the result.
            if (sName.CompareTo("cif") == 0) return TYPE.CIF;
            if (sName.CompareTo("qvga") == 0) return TYPE.QVGA;
            if (sName.CompareTo("vga") == 0) return TYPE.VGA;
            if (sName.CompareTo("sd") == 0) return TYPE.SD;
            if (sName.CompareTo("hd") == 0) return TYPE.HD;
            return TYPE.UNDEFINED;
        }

	public enum TYPE
	{
		UNDEFINED,
		QCIF,
		CIF,
		QVGA,
		VGA,
		SD,
		HD
	}
    }

    /// <summary>
    /// The name mapping for six signaling states plus UNDEFINED. SignalingEntityState uses the same
    /// names and adds "trying", so "trying" is UNDEFINED here.
    /// </summary>
    public class SignalingStates
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.IDLE:
                    return "idle";
                case TYPE.REGISTERING:
                    return "registering";
                case TYPE.REGISTERED:
                    return "registered";
                case TYPE.INSERVICE:
                    return "inservice";
                case TYPE.NOSERVICE:
                    return "noservice";
                case TYPE.UNREGISTERING:
                    return "unregistering";
                default:
                    return "";
            }
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("idle") == 0) return TYPE.IDLE;
            if (sName.CompareTo("registering") == 0) return TYPE.REGISTERING;
            if (sName.CompareTo("registered") == 0) return TYPE.REGISTERED;
            if (sName.CompareTo("inservice") == 0) return TYPE.INSERVICE;
            if (sName.CompareTo("noservice") == 0) return TYPE.NOSERVICE;
            if (sName.CompareTo("unregistering") == 0) return TYPE.UNREGISTERING;
            return TYPE.UNDEFINED;
        }

	public enum TYPE
	{
		UNDEFINED,
		IDLE,
		REGISTERING,
		REGISTERED,
		INSERVICE,
		NOSERVICE,
		UNREGISTERING
	}
    }

    /// <summary>
    /// Two states plus UNDEFINED. The default branch of GetNameFromType also returns "" for any
    /// integer cast to TYPE outside the declared members.
    /// </summary>
    public class VideoCallState
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.CONNECTED:
                    return "connected";
                case TYPE.DISCONNECTED:
                    return "disconnected";
                default:
                    return "";
            }
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("connected") == 0) return TYPE.CONNECTED;
            if (sName.CompareTo("disconnected") == 0) return TYPE.DISCONNECTED;
            return TYPE.UNDEFINED;
        }

	public enum TYPE
	{
		UNDEFINED,
		CONNECTED,
		DISCONNECTED
	}
    }

    /// <summary>
    /// The name mapping for seven system states. "idle" is also a name in SignalingStates and
    /// SignalingEntityState, but here it maps to this class's own enum.
    /// </summary>
    public class VideoSystemState
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.IDLE:
                    return "idle";
                case TYPE.STARTING:
                    return "starting";
                case TYPE.STARTED:
                    return "started";
                case TYPE.ACTIVE:
                    return "active";
                case TYPE.INACTIVE:
                    return "inactive";
                case TYPE.STOPPING:
                    return "stopping";
                case TYPE.FAILED:
                    return "failed";
                default:
                    return "";
            }
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("idle") == 0) return TYPE.IDLE;
            if (sName.CompareTo("starting") == 0) return TYPE.STARTING;
            if (sName.CompareTo("started") == 0) return TYPE.STARTED;
            if (sName.CompareTo("active") == 0) return TYPE.ACTIVE;
            if (sName.CompareTo("inactive") == 0) return TYPE.INACTIVE;
            if (sName.CompareTo("stopping") == 0) return TYPE.STOPPING;
            if (sName.CompareTo("failed") == 0) return TYPE.FAILED;
            return TYPE.UNDEFINED;
        }

	public enum TYPE
	{
		UNDEFINED,
		IDLE,
		STARTING,
		STARTED,
		ACTIVE,
		INACTIVE,
		STOPPING,
		FAILED
	}
    }

    /// <summary>
    /// Maps "sent" and "requested" to their enum values, with UNDEFINED and "" as the fallback.
    /// </summary>
    public class VideoRefreshEventType
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.SENT:
                    return "sent";
                case TYPE.REQUESTED:
                    return "requested";
                default:
                    return "";
            }
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("sent") == 0) return TYPE.SENT;
            if (sName.CompareTo("requested") == 0) return TYPE.REQUESTED;
            return TYPE.UNDEFINED;
        }

	public enum TYPE
	{
		UNDEFINED,
		SENT,
		REQUESTED
	}
    }

    /// <summary>
    /// The stream direction used by all three Modify events. Unlike the other mappings, its names
    /// are mixed case: "Tx" and "Rx".
    /// </summary>
    public class StreamType
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.TX:
                    return "Tx";
                case TYPE.RX:
                    return "Rx";
                default:
                    return "";
            }
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("Tx") == 0) return TYPE.TX;
            if (sName.CompareTo("Rx") == 0) return TYPE.RX;
            return TYPE.UNDEFINED;
        }

    /// <summary>
    /// The enum is declared inside StreamType, so callers refer to it as StreamType.TYPE.
    /// </summary>
    public enum TYPE
    {
        UNDEFINED,
        TX,
        RX
    }
    }

    /// <summary>
    /// Like SignalingStates, but with an extra TRYING member between IDLE and REGISTERING. This
    /// shifts every later numeric value by one, so REGISTERING is 3 here and 2 in SignalingStates;
    /// converting between the two enums by casting changes meaning, while going through the names
    /// keeps it.
    /// </summary>
    public class SignalingEntityState
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.IDLE:
                    return "idle";
                case TYPE.TRYING:
                    return "trying";
                case TYPE.REGISTERING:
                    return "registering";
                case TYPE.REGISTERED:
                    return "registered";
                case TYPE.INSERVICE:
                    return "inservice";
                case TYPE.NOSERVICE:
                    return "noservice";
                case TYPE.UNREGISTERING:
                    return "unregistering";
                default:
                    return "";
            }
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("idle") == 0) return TYPE.IDLE;
            if (sName.CompareTo("trying") == 0) return TYPE.TRYING;
            if (sName.CompareTo("registering") == 0) return TYPE.REGISTERING;
            if (sName.CompareTo("registered") == 0) return TYPE.REGISTERED;
            if (sName.CompareTo("inservice") == 0) return TYPE.INSERVICE;
            if (sName.CompareTo("noservice") == 0) return TYPE.NOSERVICE;
            if (sName.CompareTo("unregistering") == 0) return TYPE.UNREGISTERING;
            return TYPE.UNDEFINED;
        }

	public enum TYPE
	{
		UNDEFINED,
		IDLE,
		TRYING,
		REGISTERING,
		REGISTERED,
		INSERVICE,
		NOSERVICE,
		UNREGISTERING
	}
    }

    /// <summary>
    /// Maps success and failure to their names. UNDEFINED (0) is neither, so an unset or unparsed
    /// result stays distinct from a failure.
    /// </summary>
    public class ResultCode
    {
        public static string GetNameFromType(TYPE eType)
        {
            switch (eType)
            {
                case TYPE.SUCCESS:
                    return "success";
                case TYPE.FAILURE:
                    return "failure";
                default:
                    return "";
            }
        }

        public static TYPE GetTypeFromName(string sName)
        {
            if (sName.CompareTo("success") == 0) return TYPE.SUCCESS;
            if (sName.CompareTo("failure") == 0) return TYPE.FAILURE;
            return TYPE.UNDEFINED;
        }

	public enum TYPE
	{
		UNDEFINED,
		SUCCESS,
		FAILURE
	}
    }
}
