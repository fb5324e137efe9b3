/*
 * Holds one snapshot of video statistics and converts between resolution types and pixel sizes.
 * CreateStats fills most counters from a positional array of boxed ints, passing the codec and
 * format entries through the two Map methods. The other properties are set by callers. Clear puts
 * every field back to its initial value so an instance can be reused. DumpStats renders the
 * current values as tab-indented label/value lines. The static GetDefaultResolution and
 * GetVideoResolution convert between a resolution type and its exact width and height, and read
 * only their arguments.
 */
using System;

using VELNOLIA.Core;

namespace VELNOLIA.Core
{
    /// <summary>
    /// A structure containing the video statistics from the AVC process
    /// </summary>
    public class VideoStatistics
    {
        /// <summary>
        /// Its values equal the format codes that MapFormatToResolution matches, e.g. HD = 21 =
        /// 0x15 and QVGA = 17 = 0x11.
        /// </summary>
        private enum VIDEO_RESOLUTIONS
        {
            UNDEFINED = 0,
            HD = 21,
            SD = 20,
            VGA = 6,
            QVGA = 17,
            CIF = 3,
            QCIF= 2
        }

        /// <summary>
        /// Fields start from their initializers, which are the same values Clear assigns, so a new
        /// instance and a cleared one are identical.
        /// </summary>
        public VideoStatistics()
        {
        }

        #region member variables

        /// <summary>
        /// Set only through VideoCodecDescription, never by CreateStats. DumpStats prints this text
        /// under "Video Codec" rather than eVideoCodec.
        /// </summary>
        private string sVideoCodec = "";
        private int nVersion = 0;
        private int nDisconnectReason = 0;
        private int nPacketsRT = 0;
        private int nOctectsRT = 0;
        private int nLostPackets = 0;
        private int nLostOctects = 0;
        private int nJitter = 0;
        private int nLatency = 0;
        private XML.CodecType.TYPE eVideoCodec = XML.CodecType.TYPE.UNDEFINED;
        private XML.VideoResolutions.TYPE eResolution = XML.VideoResolutions.TYPE.UNDEFINED;
        /// <summary>
        /// Not filled by CreateStats, which sets only the resolution type. Callers can derive the
        /// size with GetDefaultResolution.
        /// </summary>
        private int nResolutionX = 0;
        private int nResolutionY = 0;
        private int nTargetBitRate = 0;
        private int nActualBitRate = 0;
        private int nTargetFramerate = 0;
        private int nActualFrameRate = 0;
        /// <summary>
        /// Not part of the CreateStats array mapping. Only the FastUpdates setter and Clear change
        /// it.
        /// </summary>
        private int nFastUpdates = 0;

        #endregion
        
        #region public methods

       
        public string VideoCodecDescription
        {
            get { return sVideoCodec; }
            set { sVideoCodec = value; }
        }

        public XML.CodecType.TYPE VideoCodec
        {
            get { return eVideoCodec; }
            set { eVideoCodec = value; }
        }

        public int Version
        {
            get { return nVersion; }
            set { nVersion = value; }
        }

        public int DisconnectReason
        {
            get { return nDisconnectReason; }
        }

        /// <summary>
        /// PacketsRT, OctectsRT, LostPackets, LostOctects and Jitter have no setter, so only
        /// CreateStats or Clear changes their values.
        /// </summary>
        public int PacketsRT 
        {
            get { return nPacketsRT; }
        }

        public int OctectsRT
        {
            get { return nOctectsRT; }
        }

        public int LostPackets
        {
            get { return nLostPackets; }
        }

        public int LostOctects
        {
            get { return nLostOctects; }
        }

        public int Jitter
        {
            get { return nJitter; }
        }

        public int Latency 
        {
            get { return nLatency; }
            set { nLatency = value; }
        }

        public XML.VideoResolutions.TYPE Resolution
        {
            get { return eResolution; }
            set { eResolution = value; }
        }

        public int ResolutionX
        {
            get { return nResolutionX; }
            set { nResolutionX = value; }
        }

        public int ResolutionY
        {
            get { return nResolutionY; }
            set { nResolutionY = value; }
        }

        public int TargetBitRate 
        {
            get { return nTargetBitRate; }
            set { nTargetBitRate = value; }
        }
        
        public int ActualBitRate 
        {
            get { return nActualBitRate; }
            set { nActualBitRate = value; }
        }
        
        public int TargetFramerate 
        {
            get { return nTargetFramerate; }
            set { nTargetFramerate = value; }
        }
        
        public int ActualFrameRate 
        {
            get { return nActualFrameRate; }
            set { nActualFrameRate = value; }
        }

        public int FastUpdates
        {
            get { return nFastUpdates; }
            set { nFastUpdates = value; }
        }

        /// <summary>
        /// Resets every field, including the description string and both enums, to the values the
        /// field initializers give.
        /// </summary>
        public void Clear()
        {
            nVersion = 0;
            nDisconnectReason = 0;
            nPacketsRT = 0;
            nOctectsRT = 0;
            nLostPackets = 0;
            nLostOctects = 0;
            nJitter = 0;
            nLatency = 0;
            sVideoCodec = "";
            eVideoCodec = XML.CodecType.TYPE.UNDEFINED;
            eResolution = XML.VideoResolutions.TYPE.UNDEFINED;
            nResolutionX = 0;
            nResolutionY = 0;
            nTargetBitRate = 0;
            nActualBitRate = 0;
            nTargetFramerate = 0;
            nActualFrameRate = 0;
            nFastUpdates = 0;
        }

        /// <summary>
        /// Maps array positions 0 to 12 onto fields in a fixed order, and entries past index 12 are
        /// ignored. A shorter array overwrites only its leading fields and leaves the rest holding
        /// earlier values, so call Clear first when a full reset is needed. GetValue(int) needs a
        /// one-dimensional array. Each element is unboxed with (int), so it must be a boxed Int32:
        /// a null element or another numeric type throws, and fields before that index are already
        /// updated.
        /// </summary>
        public void CreateStats(Array statsArray)
        {
            for(int n = 0; n < statsArray.Length; n++)
            {
                int nIndex = n;
                
                switch (nIndex)
                {
                    // mapping entries to keys
                    case 0:
                        nVersion = (int) statsArray.GetValue(n);
                        break;
                    case 1:
                        nPacketsRT = (int) statsArray.GetValue(n);
                        break;
                    case 2:
                        nOctectsRT = (int) statsArray.GetValue(n);
                        break;
                    case 3:
                        nLostPackets = (int) statsArray.GetValue(n);
                        break;
                    case 4:
                        nLostOctects = (int) statsArray.GetValue(n);
                        break;
                    case 5:
                        nJitter = (int) statsArray.GetValue(n);
                        break;
                    case 6:
                        nLatency = (int) statsArray.GetValue(n);
                        break;
                    case 7:
                        // Entry 7 is a raw payload number converted to a codec, e.g. 0x6D becomes
                        // H264. Any unlisted number becomes UNDEFINED.
                        eVideoCodec = MapPayloadToCodecType((int)statsArray.GetValue(n));
                        break;
                    case 8:
                        // Entry 8 is a format code converted to a resolution type, e.g. 0x15
                        // becomes HD. ResolutionX and ResolutionY are not touched here.
                        eResolution = MapFormatToResolution((int) statsArray.GetValue(n));
                        break;
                    case 9:
                        nTargetBitRate = (int) statsArray.GetValue(n);
                        break;
                    case 10:
                        nActualBitRate = (int) statsArray.GetValue(n);
                        break;
                    case 11:
                        nTargetFramerate = (int) statsArray.GetValue(n);
                        break;
                    case 12:
                        nActualFrameRate = (int) statsArray.GetValue(n);
                        break;
                }
            }
        }
        
        public string DumpStats()
        {
            // Starts with a tab, and every line ends in "\n\t", so each label is indented by one
            // tab. The last line has no trailing newline. An unfilled instance prints
            // "Resolution\t0x0" and "Format\tUNDEFINED".
            string sDump = "\t";
            sDump += string.Format("Video Codec\t{0}\n\t", sVideoCodec);
            sDump += string.Format("Version\t{0}\n\t", nVersion);
            // The enum name is printed, e.g. "CIF" for format code 0x03.
            sDump += string.Format("Format\t{0}\n\t", eResolution.ToString());
            sDump += string.Format("Resolution\t{0}x{1}\n\t", nResolutionX, nResolutionY);
            sDump += string.Format("Packets\t{0}\n\t", nPacketsRT);
            sDump += string.Format("Octets\t{0}\n\t", nOctectsRT);
            sDump += string.Format("Packets Lost\t{0}\n\t", nLostPackets);
            sDump += string.Format("Octets Lost\t{0}\n\t", nLostOctects);
            sDump += string.Format("Jitter\t{0}\n\t", nJitter);
            sDump += string.Format("Latency\t{0}\n\t", nLatency);
            sDump += string.Format("Target Bitrate\t{0}\n\t", nTargetBitRate);
            sDump += string.Format("Actual Bitrate\t{0}\n\t", nActualBitRate);
            sDump += string.Format("Target Frame rate\t{0}\n\t", nTargetFramerate );
            sDump += string.Format("Actual Frame rate\t{0}\n\t", nActualFrameRate);
            sDump += string.Format("Fast Updates\t{0}", nFastUpdates);

            return sDump;
        }

        /// <summary>
        /// Map the reported payload number to
        /// a video codec type.
        /// </summary>
        /// <param name="nPayload">Payload number</param>
        /// <returns>Video codec { H261, H263, H263_1998, H264}</returns>
        private XML.CodecType.TYPE MapPayloadToCodecType(int nPayload)
        {
            // Starts as UNDEFINED, so any payload not matched by a case is returned as UNDEFINED.
            XML.CodecType.TYPE eType = XML.CodecType.TYPE.UNDEFINED;

            switch (nPayload)
            {
                case 0x1F:
                    eType = XML.CodecType.TYPE.H261;
                    break;
                case 0x22:
                    eType = XML.CodecType.TYPE.H263;
                    break;
                case 0x60:
                    eType = XML.CodecType.TYPE.H263_1998;
                    break;
                case 0x6D:
                    eType = XML.CodecType.TYPE.H264;
                    break;
            }

            return eType;
        }


        /// <summary>
        /// Map the revieved instantaneous format (internally defined
        /// in AVC) to a set of defined resolutions {HD, SD, VGA, QVGA, CIF, QCIF}
        /// </summary>
        /// <param name="nFormat">Format value</param>
        /// <returns>Video resolution { HD, SD, VGA, QVGA, CIF, QCIF }</returns>
        public static XML.VideoResolutions.TYPE MapFormatToResolution(int nFormat)
        {
            XML.VideoResolutions.TYPE eResolution = XML.VideoResolutions.TYPE.UNDEFINED;

            // Only the six listed codes produce a known type. For example 0x11 gives QVGA, and any
            // other value keeps the initial UNDEFINED.
            switch (nFormat)
            {
                case 0x03:
                    eResolution = XML.VideoResolutions.TYPE.CIF;
                    break;
                case 0x15:
                    eResolution = XML.VideoResolutions.TYPE.HD;
                    break;
                case 0x02:
                    eResolution = XML.VideoResolutions.TYPE.QCIF;
                    break;
                case 0x11:
                    eResolution = XML.VideoResolutions.TYPE.QVGA;
                    break;
                case 0x14:
                    eResolution = XML.VideoResolutions.TYPE.SD;
                    break;
                case 0x06:
                    eResolution = XML.VideoResolutions.TYPE.VGA;
                    break;
                // These four codes are listed explicitly but leave UNDEFINED, the same result as
                // an unlisted code.
                case 0x04:
                case 0x05:
                case 0x12:
                case 0x13:
                    break;
            }

            return eResolution;
        }

        /// <summary>
        ///  Get the default values for resolutions
        /// </summary>
        /// <param name="nWidth">Width</param>
        /// <param name="nHeight">Height</param>
        public static void GetDefaultResolution(XML.VideoResolutions.TYPE eType, out int nWidth,
            out int nHeight)
        {
            // Out parameters must be assigned on every path. These zeros cover any enum value that
            // no case matches.
            nWidth = 0;
            nHeight = 0;

            switch (eType)
            {
                case XML.VideoResolutions.TYPE.HD:
                    nWidth = 1280;
                    nHeight = 720;
                    break;
                case XML.VideoResolutions.TYPE.SD:
                    nWidth = 720;
                    nHeight = 576;
                    break;
                case XML.VideoResolutions.TYPE.VGA:
                    nWidth = 640;
                    nHeight = 480;
                    break;
                case XML.VideoResolutions.TYPE.QVGA:
                    nWidth = 320;
                    nHeight = 240;
                    break;
                case XML.VideoResolutions.TYPE.CIF:
                    nWidth = 352;
                    nHeight = 288;
                    break;
                case XML.VideoResolutions.TYPE.QCIF:
                    nWidth = 176;
                    nHeight = 144;
                    break;
                case XML.VideoResolutions.TYPE.UNDEFINED:
                    nWidth = 0;
                    nHeight = 0;
                    break;
            }
        }

        /// <summary>
        /// Maps a given resolution to a known type.
        /// </summary>
        /// <param name="nWidth">Resolution Width</param>
        /// <param name="nHeight">Resolution Height</param>
        /// <returns>Resolution type or undefined if the resolution is not known</returns>
        public static XML.VideoResolutions.TYPE GetVideoResolution(int nWidth, int nHeight)
        {
            // Only exact pairs match, so a swapped orientation such as 480x640, or a near size
            // such as 1280x721, returns UNDEFINED. It is the inverse of GetDefaultResolution: CIF
            // gives 352x288, and GetVideoResolution(352, 288) gives CIF again.
            XML.VideoResolutions.TYPE eResolution = XML.VideoResolutions.TYPE.UNDEFINED;
            
            if (nWidth == 1280 && nHeight == 720)
            {
                eResolution = XML.VideoResolutions.TYPE.HD;
            }
            else if (nWidth == 720 && nHeight == 576)
            {
                eResolution = XML.VideoResolutions.TYPE.SD;
            }
            else if (nWidth == 640 && nHeight == 480)
            {
                eResolution = XML.VideoResolutions.TYPE.VGA;
            }
            else if (nWidth == 320 && nHeight == 240)
            {
                eResolution = XML.VideoResolutions.TYPE.QVGA;
            }
            else if (nWidth == 352 && nHeight == 288)
            {
                eResolution = XML.VideoResolutions.TYPE.CIF;
            }
            else if (nWidth ==176 && nHeight == 144)
            {
                eResolution = XML.VideoResolutions.TYPE.QCIF;
            }

            return eResolution;
        }
        #endregion
    }
}
