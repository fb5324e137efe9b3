/*
 * Models one video codec capability, held as a MediaFormat, for H.261, the three H.263 variants or
 * H.264. It builds default formats, derives a frame rate and a largest resolution, and tests
 * whether another profile fits within this one. The codec-type constructor and RefreshFormat both
 * route through the private Create*Format builders, which fill m_Format. Setting MaxFrameRate
 * stores a new picture interval in m_nMaxMPI and then rebuilds m_Format from scratch, so earlier
 * edits to the format are lost. IsSubset sends each codec family to its own check, and CompareTo
 * builds an ordering from two IsSubset calls made in opposite directions.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using VELNOLIA.XML;
using VELNOLIA.Core;

namespace VELNOLIA.Core
{
    /// <summary>
    /// Gets LogNotice, LogDebug and LogError from VELNOLIALogger, all under the VIDEO_CORE
    /// category. It implements IComparable through CompareTo, which orders profiles by containment.
    /// </summary>
    public class MediaProfile : VELNOLIALogger, IComparable
    {
        /// <summary>
        /// Public and also exposed through Format. RefreshFormat and Clone replace this object, so
        /// a reference taken earlier through Format stops tracking the profile after either call.
        /// </summary>
        public MediaFormat m_Format = new MediaFormat();
        /// <summary>
        /// Frame interval used as a divisor of 30 fps. The MaxFrameRate setter keeps it at 1 or
        /// more, and the H.261 and H.263 builders copy it into cifMPI.
        /// </summary>
        protected int m_nMaxMPI = 1;

        /// <summary>
        /// Field initializers run before this body, so each builder fills the fresh MediaFormat
        /// with m_nMaxMPI still 1. A codec type with no case here leaves that MediaFormat exactly
        /// as constructed.
        /// </summary>
        public MediaProfile(CodecType.TYPE etType) : base(etVELNOLIALogCat.VIDEO_CORE)
        {
            switch (etType)
            {
                case CodecType.TYPE.H261:
                    CreateH261Format();
                    break;
                case CodecType.TYPE.H263:
                case CodecType.TYPE.H263_1998:
                case CodecType.TYPE.H263_2000:
                    CreateH263Format(etType);
                    break;
                case CodecType.TYPE.H264:
                    CreateH264Format();
                    break;
            }
        }

        /// <summary>
        /// Stores the caller's reference without copying it. MediaFormat is a reference type, since
        /// it is set to null elsewhere, so the caller and this profile share one object.
        /// </summary>
        public MediaProfile(MediaFormat format) : base(etVELNOLIALogCat.VIDEO_CORE)
        {
            m_Format = format;
        }

        /// <summary>
        /// MemberwiseClone keeps the runtime type, so the cast also works for subclasses, and it
        /// copies m_nMaxMPI and the logger fields. The format is then deep-cloned so that edits to
        /// the copy never reach this profile's format.
        /// </summary>
        public virtual MediaProfile Clone()
        {
            MediaProfile profile = (MediaProfile)this.MemberwiseClone();
            profile.m_Format = (MediaFormat)this.m_Format.DeepClone();
            return profile;
        }

        public MediaFormat Format
        {
            get
            {
                return m_Format;
            }
        }

        /// <summary>
        /// Frame rate derived from m_nMaxMPI, with 30 as the base rate.
        /// </summary>
        public int MaxFrameRate
        {
            get
            {
                // Integer division truncates. An MPI of 1 gives 30, 3 gives 10 and 4 gives 7.
                return (30 / m_nMaxMPI);
            }
            set
            {
                // A zero or negative value falls through to MPI 1, which means the full 30 fps.
                m_nMaxMPI = 1;
                if (value > 0)
                {
                    // The MPI is rounded down, so the stored rate is never below the request. A
                    // request of 10 gives floor(3.0) = 3, read back as 10. A request of 7 gives
                    // floor(4.28) = 4, read back as 7. A request of 60 gives floor(0.5) = 0, which
                    // Max raises to 1.
                    m_nMaxMPI = Math.Max(1, (int)Math.Floor(30.0 / value));
                }
                // Rebuilds m_Format with the new MPI. It also resets everything else, including
                // any earlier SetMaxBitRate cap. H.264 formats do not use the MPI at all.
                this.RefreshFormat();
            }
        }

        /// <summary>
        /// Any non-MediaProfile argument, null included, is unequal. Otherwise the check defers to
        /// operator ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is MediaProfile))
                return false;

            return (this == (MediaProfile)obj);
        }

        /// <summary>
        /// Built from the format alone, matching operator ==, which compares only the formats.
        /// </summary>
        public override int GetHashCode()
        {
            return m_Format.GetHashCode();
        }

        /// <summary>
        /// Two null operands are equal, and a single null is unequal. The casts to object keep
        /// these null tests from recursing into this operator.
        /// </summary>
        public static bool operator ==(MediaProfile lhs, MediaProfile rhs)
        {
            bool bEqual = false;

            if (((object)lhs) != null && ((object)rhs != null))
            {
                // Uses MediaFormat's own == on the two format references. m_nMaxMPI takes no part
                // in equality.
                if (lhs.m_Format == rhs.m_Format)
                {
                    bEqual = true;
                }
            }

            else if (((object)lhs) == null && ((object)rhs == null))
            {
                bEqual = true;
            }

            return bEqual;
        }

        public static bool operator !=(MediaProfile lhs, MediaProfile rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Can only lower the cap. With the H.264 default of 384, a call with 256 gives 256 and a
        /// call with 512 leaves 384. RefreshFormat discards the result.
        /// </summary>
        public void SetMaxBitRate(int nMaxBitRate)
        {
            m_Format.maxBitRate = Math.Min(nMaxBitRate, m_Format.maxBitRate);
        }

        /// <summary>
        /// Returns UNDEFINED when nothing below matches, for example an unlisted codec or
        /// H.261/H.263 with no positive MPI.
        /// </summary>
        public VideoResolutions.TYPE GetMaxResolution()
        {
            CodecType.TYPE codec = m_Format.codec;

            VideoResolutions.TYPE maxRes = VideoResolutions.TYPE.UNDEFINED;
            switch(codec)
            {
                case CodecType.TYPE.H261:
                    // CIF is checked before QCIF, so a format that advertises both reports the
                    // larger one.
                    if (m_Format.videoFormat.h261.cifMPI > 0)
                    {
                        maxRes = VideoResolutions.TYPE.CIF;
                    }
                    else if (m_Format.videoFormat.h261.qcifMPI > 0)
                    {
                        maxRes = VideoResolutions.TYPE.QCIF;
                    }
                    break;

                case CodecType.TYPE.H263:
                    if (m_Format.videoFormat.h263.cifMPI > 0)
                    {
                        maxRes = VideoResolutions.TYPE.CIF;
                    }
                    else if (m_Format.videoFormat.h263.qcifMPI > 0)
                    {
                        maxRes = VideoResolutions.TYPE.QCIF;
                    }
                    break;

                case CodecType.TYPE.H263_1998:
                case CodecType.TYPE.H263_2000:
                    // For the 1998 and 2000 variants, a custom picture size with a positive MPI is
                    // tried first. Its dimensions are mapped by
                    // VideoStatistics.GetVideoResolution.
                    if( m_Format.videoFormat.h263.customMPI != null && m_Format.videoFormat.h263.customMPI.mpi > 0)
                    {
                        maxRes = VideoStatistics.GetVideoResolution(m_Format.videoFormat.h263.customMPI.xMax, m_Format.videoFormat.h263.customMPI.yMax);
                    }
                    // Relies on the declaration order of VideoResolutions.TYPE. If the custom
                    // result ranks below CIF, or no custom size exists (UNDEFINED), the standard
                    // sizes may replace it. If neither standard MPI is positive, the custom result
                    // is kept.
                    if (maxRes < VideoResolutions.TYPE.CIF)
                    {
                        if (m_Format.videoFormat.h263.cifMPI > 0)
                        {
                            maxRes = VideoResolutions.TYPE.CIF;
                        }
                        else if (m_Format.videoFormat.h263.qcifMPI > 0)
                        {
                            maxRes = VideoResolutions.TYPE.QCIF;
                        }
                    }
                    break;

                case CodecType.TYPE.H264:
                    H264Format format = m_Format.videoFormat.h264;
                    // For H.264 the resolution comes from the level, not from picture fields. The
                    // builder's default level of 1.2 yields QVGA.
                    switch (format.level)
                    {
                        case H264Level.TYPE.H264LEVEL_1_0:
                            maxRes = VideoResolutions.TYPE.QCIF;
                            break;

                        case H264Level.TYPE.H264LEVEL_1_1:
                        case H264Level.TYPE.H264LEVEL_1_2:
                            maxRes = VideoResolutions.TYPE.QVGA;
                            break;

                        case H264Level.TYPE.H264LEVEL_1_3:
                            // Level 1.3 is refined by the custom limits, taking the first tier
                            // whose thresholds both hold. For example, MBPS 30000 with FS 1792
                            // gives SD. MBPS 45000 with FS 1500 fails the 1792 frame-size test
                            // twice and gives VGA.
                            if (format.customMaxMBPS >= 40000 && format.customMaxFS >= 1792)
                            {
                                maxRes = VideoResolutions.TYPE.HD;
                            }
                            else if ( format.customMaxMBPS >= 20000 && format.customMaxFS >= 1792)
                            {
                                maxRes = VideoResolutions.TYPE.SD;

                            }
                            else if (format.customMaxMBPS >= 20000 && format.customMaxFS >= 1280)
                            {
                                maxRes = VideoResolutions.TYPE.VGA;
                            }
                            else
                            {
                                maxRes = VideoResolutions.TYPE.QVGA;
                            }
                            break;

                        // Every level from 2.0 through 6.0 is capped at HD whatever its custom
                        // values.
                        case H264Level.TYPE.H264LEVEL_2_0:
                        case H264Level.TYPE.H264LEVEL_2_1:
                        case H264Level.TYPE.H264LEVEL_2_2:
                        case H264Level.TYPE.H264LEVEL_3_0:
                        case H264Level.TYPE.H264LEVEL_3_1:
                        case H264Level.TYPE.H264LEVEL_3_2:
                        case H264Level.TYPE.H264LEVEL_4_0:
                        case H264Level.TYPE.H264LEVEL_4_1:
                        case H264Level.TYPE.H264LEVEL_4_2:
                        case H264Level.TYPE.H264LEVEL_5_0:
                        case H264Level.TYPE.H264LEVEL_5_1:
                        case H264Level.TYPE.H264LEVEL_5_2:
                        case H264Level.TYPE.H264LEVEL_6_0:
                            maxRes = VideoResolutions.TYPE.HD;
                            break;

                        // A level with no case here leaves UNDEFINED.
                        default:
                            break;
                    }
                    break;
            }
            return maxRes;
        }

        //-------------------------------------------------------------------

        private bool CreateH261Format()
        {
            // ToString prints this value as Kbps. Only the H.261 and H.264 builders set a rate;
            // the H.263 builder leaves MediaFormat's default.
            m_Format.maxBitRate = 1920;

            m_Format.videoFormat = new VideoFormat();
            m_Format.videoFormat.h261 = new H261Format();
            // 31 and 34 are the static RTP payload types for H.261 and H.263. H.264 uses 109, from
            // the dynamic range 96 to 127.
            m_Format.payloadType = 31;
            m_Format.codec = CodecType.TYPE.H261;
            m_Format.codecString = VideoProfileManager.H261CIF;
            // Only CIF is advertised, at the current MPI. Max keeps it at 1 or more, so QCIF stays
            // unset in the new H261Format.
            m_Format.videoFormat.h261.cifMPI = Math.Max(m_nMaxMPI, 1);
            m_Format.videoFormat.isTxCodec = true;
            // Clearing the audio part makes the format describe video only. The other builders do
            // the same.
            m_Format.audioFormat = null;
            
            return true;
        }


        /// <summary>
        /// Keeps the exact H.263 variant passed in as the codec, while the codec string and payload
        /// type are the same for all three variants.
        /// </summary>
        private bool CreateH263Format(CodecType.TYPE etType)
        {
            m_Format.videoFormat = new VideoFormat();
            m_Format.videoFormat.h263 = new H263Format();
            m_Format.payloadType = 34;
            m_Format.codec = etType;
            m_Format.codecString = VideoProfileManager.H263_CIF_NoAnnexes;
            m_Format.videoFormat.h263.cifMPI = Math.Max(m_nMaxMPI, 1);
            m_Format.videoFormat.isTxCodec = true;
            m_Format.audioFormat = null;


            return true;
        }


        /// <summary>
        /// Builds a Baseline, level 1.2 H.264 format with a 384 rate cap. It ignores m_nMaxMPI, so
        /// MaxFrameRate has no effect on H.264 formats.
        /// </summary>
        private bool CreateH264Format()
        {
            m_Format.videoFormat = new VideoFormat();
            m_Format.videoFormat.h264 = new H264Format();
            m_Format.payloadType = 109;
            m_Format.codec = CodecType.TYPE.H264;
            m_Format.codecString = VideoProfileManager.H264_12;
            m_Format.videoFormat.h264.profile = H264Profile.TYPE.BASELINE;
            m_Format.videoFormat.h264.level = H264Level.TYPE.H264LEVEL_1_2;
            m_Format.videoFormat.isTxCodec = true;
            m_Format.maxBitRate = 384;
            m_Format.audioFormat = null;

            return true;
        }

        /// <summary>
        /// Keeps only the codec and rebuilds the whole format through the same builders the
        /// constructor uses. Bit-rate caps, annexes, RFC lists and any other settings on the old
        /// format are dropped.
        /// </summary>
        public virtual void RefreshFormat()
        {
            CodecType.TYPE eCodec = m_Format.codec;
            m_Format = null;
            // A codec outside the switch is left with this bare MediaFormat, whose codec is
            // whatever MediaFormat's default is.
            m_Format = new MediaFormat();

            switch (eCodec)
            {
                case CodecType.TYPE.H261:
                    CreateH261Format();
                    break;
                case CodecType.TYPE.H263:
                case CodecType.TYPE.H263_1998:
                case CodecType.TYPE.H263_2000:
                    CreateH263Format(eCodec);
                    break;
                case CodecType.TYPE.H264:
                    CreateH264Format();
                    break;
            }
        }

        /// <summary>
        /// Same check with sub-values off, so only shared capabilities are required and MPI sizes
        /// and H.264 bit rate are not compared.
        /// </summary>
        public bool IsSubset(MediaProfile mProf)
        {
            return IsSubset(mProf, false);
        }

        /// <summary>
        /// Asks whether mProf fits within this profile. Codecs must match, with all three H.263
        /// variants treated as one family. A mismatch or an unlisted codec returns false, and the
        /// argument must not be null.
        /// </summary>
        public bool IsSubset(MediaProfile mProf, bool bCheckSubValues)
        {
            bool bIsSubset = false;

            switch (m_Format.codec)
            {
                case CodecType.TYPE.H261:
                    if (mProf.Format.codec == CodecType.TYPE.H261)
                    {
                        bIsSubset = IsH261Subset(mProf.Format, bCheckSubValues);
                    }
                    break;

                case CodecType.TYPE.H263:
                case CodecType.TYPE.H263_1998:
                case CodecType.TYPE.H263_2000:
                    if (mProf.Format.codec == CodecType.TYPE.H263 || mProf.Format.codec == CodecType.TYPE.H263_1998 || mProf.Format.codec == CodecType.TYPE.H263_2000)
                    {
                        bIsSubset = IsH263Subset(mProf.Format, bCheckSubValues);
                    }
                    break;

                case CodecType.TYPE.H264:
                    if (mProf.Format.codec == CodecType.TYPE.H264)
                    {
                        bIsSubset = IsH264Subset(mProf.Format, bCheckSubValues);
                    }
                    break;

                default:
                    break;
            }

            return bIsSubset;
        }

        /// <summary>
        /// True when at least one resolution is advertised by both sides. With sub-values on, a
        /// supplied MPI smaller than ours, which means a higher frame rate than ours, fails at once
        /// even if another resolution matches.
        /// </summary>
        private bool IsH261Subset(MediaFormat format, bool bCheckSubValues)
        {
            H261Format h261 = format.videoFormat.h261;
            if (h261 == null)
            {
                return false;
            }

            bool bIsSubset = false;

            if (h261.qcifMPI > 0)
            {
                if (m_Format.videoFormat.h261.qcifMPI > 0)
                {
                    if (bCheckSubValues)
                    {
                        // A larger MPI means fewer frames per second. Our MPI 2 against a supplied
                        // MPI 1 (15 fps against 30) therefore rejects the supplied profile.
                        if (m_Format.videoFormat.h261.qcifMPI > h261.qcifMPI)
                        {
                            return false;
                        }
                    }
                    bIsSubset = true;
                }
            }

            if (h261.cifMPI > 0)
            {
                if (m_Format.videoFormat.h261.cifMPI > 0)
                {
                    if (bCheckSubValues)
                    {
                        if (m_Format.videoFormat.h261.cifMPI > h261.cifMPI)
                        {
                            return false;
                        }
                    }
                    bIsSubset = true;
                }
            }
            return bIsSubset;
        }

        /// <summary>
        /// Runs in this order: shared-resolution test, RTP packing test, then annex test. Each
        /// later test can only turn the result into false, and the result of the resolution test is
        /// what gets returned at the end.
        /// </summary>
        private bool IsH263Subset(MediaFormat format, bool bCheckSubValues)
        {
            H263Format h263 = format.videoFormat.h263;
            if (h263 == null)
            {
                return false;
            }

            bool bIsSubset = false;

            if (h263.qcifMPI > 0)
            {
                if (m_Format.videoFormat.h263.qcifMPI > 0 )
                {
                    if (bCheckSubValues)
                    {
                        if (m_Format.videoFormat.h263.qcifMPI > h263.qcifMPI)
                        {
                            return false;
                        }
                    }
                    bIsSubset = true;
                }
            }

            if (h263.cifMPI > 0)
            {
                if (m_Format.videoFormat.h263.cifMPI > 0)
                {
                    if (bCheckSubValues)
                    {
                        if (m_Format.videoFormat.h263.cifMPI > h263.cifMPI)
                        {
                            return false;
                        }
                    }
                    bIsSubset = true;
                }
            }

            if (h263.customMPI != null)
            {
                if (m_Format.videoFormat.h263.customMPI != null)
                {
                    if (bCheckSubValues)
                    {
                        // With sub-values on, a custom size fails if our MPI is larger or if
                        // either of our custom dimensions is larger than the supplied one.
                        if (m_Format.videoFormat.h263.customMPI.mpi > h263.customMPI.mpi ||
                            m_Format.videoFormat.h263.customMPI.xMax > h263.customMPI.xMax ||
                            m_Format.videoFormat.h263.customMPI.yMax > h263.customMPI.yMax)
                        {
                            return false;
                        }
                    }
                    bIsSubset = true;
                }
            }


            //is it from the dratavia?
            if(h263.RFC== null)
            {
                // This writes into the supplied format, so the caller's H263Format gains an RFC
                // array. H263_1998 maps to RFC 2429 and plain H263 to RFC 2190. For H263_2000 the
                // single element stays at the enum's default value.
                h263.RFC = new H263RTPRFC.TYPE[1];
                if (format.codec == CodecType.TYPE.H263_1998)
                {
                    h263.RFC[0] = H263RTPRFC.TYPE.H263RFC_2429;
                }
                else if (format.codec == CodecType.TYPE.H263)
                {
                    h263.RFC[0] = H263RTPRFC.TYPE.H263RFC_2190;
                }
            }

            //compare our RFC's with the supplied RFC's
            if (m_Format.videoFormat.h263.RFC == null)
            {
                // A local profile with no RFC list accepts no H.263 format.
                return false;
            }

            // Every supplied RFC must appear in our list. The inner enumerator is reset for each
            // supplied entry, so the match is by membership and order does not matter.
            IEnumerator RFCs = h263.RFC.GetEnumerator();
            IEnumerator compRFCs = m_Format.videoFormat.h263.RFC.GetEnumerator();

            bool bFoundMatch = false;
            while (RFCs.MoveNext())
            {
                bFoundMatch = false;
                compRFCs.Reset();
                while (compRFCs.MoveNext())
                {
                    if ((H263RTPRFC.TYPE)(RFCs.Current) == (H263RTPRFC.TYPE)(compRFCs.Current))
                    {
                        bFoundMatch = true;
                        break;
                    }
                }
                
                if (!bFoundMatch)
                {
                    LogNotice("H.263 RTP RFC not supported " + ((H263RTPRFC.TYPE)(RFCs.Current)).ToString());
                    return false;
                }
            }

            // Reached only when the supplied RFC array is empty, because any entry that fails to
            // match has already returned. An empty supplied list is therefore rejected, and both
            // lists are logged.
            if (! bFoundMatch)
            {
                string unsupportedRFC ="H.263 RTP RFC not supported\n\tSupplied: ";
                compRFCs.Reset();
                while (compRFCs.MoveNext())
                {
                    unsupportedRFC += ((H263RTPRFC.TYPE)(compRFCs.Current)).ToString() +", ";
                }
                unsupportedRFC += "\n\tLocal Profile: ";
                RFCs.Reset();
                while (RFCs.MoveNext())
                {
                    unsupportedRFC += ((H263RTPRFC.TYPE)(RFCs.Current)).ToString() + ", ";
                }
                LogNotice(unsupportedRFC);
                return false;
            }



            //rtp packing and annexes
            if ((h263.annexes != null && h263.annexes.Length != 0) ||
	            (m_Format.videoFormat.h263.annexes != null && m_Format.videoFormat.h263.annexes.Length != 0))
            {

                // This runs if either side lists annexes. A supplied profile that lists annexes
                // needs us to list some too, and then each supplied annex must be one of ours.
                if (h263.annexes != null)
                {
                    if (h263.annexes.Length > 0)
                    {   
                        if (m_Format.videoFormat.h263.annexes == null || 
                            m_Format.videoFormat.h263.annexes.Length == 0)
                        {
                            return false;
                        }
                    }

                    //compare our annexes with the supplied annexes
                    RFCs = h263.annexes.GetEnumerator();
                    compRFCs = m_Format.videoFormat.h263.annexes.GetEnumerator();

                    bool bFoundAnnexMatch = false;
                    // Same membership scan as for RFCs. The first supplied annex that we lack is
                    // logged and returns false.
                    while (RFCs.MoveNext())
                    {
                        bFoundAnnexMatch = false;
                        compRFCs.Reset();
                        while (compRFCs.MoveNext())
                        {
                            if ((H263Annexes.TYPE)(RFCs.Current) == (H263Annexes.TYPE)(compRFCs.Current))
                            {
                                bFoundAnnexMatch = true;
                                break;
                            }
                        }

                        if (!bFoundAnnexMatch)
                        {
                            LogNotice("H.263 Annex supported " + ((H263Annexes.TYPE)(RFCs.Current)).ToString());
                            return false;
                        }
                    }

                    if (!bFoundAnnexMatch && h263.annexes.Length > 0)
                    {
                        string unsupportedAnnex = "H.263 Annex not supported\n\tSupplied: ";
                        compRFCs.Reset();
                        while (compRFCs.MoveNext())
                        {
                            unsupportedAnnex += ((H263Annexes.TYPE)(compRFCs.Current)).ToString() + ", ";
                        }
                        unsupportedAnnex += "\n\tLocal Profile: ";
                        RFCs.Reset();
                        while (RFCs.MoveNext())
                        {
                            unsupportedAnnex += ((H263Annexes.TYPE)(RFCs.Current)).ToString() + ", ";
                        }
                        LogNotice(unsupportedAnnex);
                        return false;
                    }
                }
                else
                {
                    // A supplied profile with no annex list is accepted here even when we list
                    // annexes. Only a debug line is written.
                    LogDebug("H.263 no Annexes supported");
                }
            }
            // All packing and annex tests passed, so the resolution result decides the outcome.
            return bIsSubset;
        }

        /// <summary>
        /// Profile must match exactly and the supplied level may not exceed ours. Then each limit
        /// derived by H264Elements for the supplied format must stay at or below the same limit for
        /// ours.
        /// </summary>
        private bool IsH264Subset(MediaFormat format, bool bCheckSubValues)
        {
            H264Format h264 = format.videoFormat.h264;
            if (h264 == null)
            {
                return false;
            }

            if (h264.profile != m_Format.videoFormat.h264.profile)
            {
                return false;
            }

            if (h264.level > m_Format.videoFormat.h264.level)
            {
                return false;
            }

            H264Elements el1 = new H264Elements(m_Format);
            H264Elements el2 = new H264Elements(format);

            LogDebug("IsH264Subset - Original Element \n"+el1.DumpElements());
            LogDebug("IsH264Subset - Compare Element \n" + el2.DumpElements());

            // Bit rate is the only limit skipped when sub-values are off. MaxMBPS, MaxCPB, MaxDPB
            // and MaxFS are always compared.
            if (bCheckSubValues)
            {
                if (el2.MaxBR > el1.MaxBR)
                {
                    return false;
                }
            }
            
            if (el2.MaxMBPS > el1.MaxMBPS)
            {
                return false;
            }

            if (el2.MaxCPB > el1.MaxCPB)
            {
                return false;
            }

            if (el2.MaxDPB > el1.MaxDPB)
            {
                return false;
            }

            if (el2.MaxFS > el1.MaxFS)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Returns "Unknown Format" when there is no video part. Otherwise it returns a header
        /// followed by the codec's own dump. Each line break is followed by nIndent tabs, and zero
        /// or a negative count adds none.
        /// </summary>
        public string ToString(int nIndent)
        {
            string strRet = "Unknown Format";
            string indentString = "\n";
            for (int i = 0; i < nIndent; i++)
            {
                indentString += "\t";
            }

            if (m_Format.videoFormat != null)
            {
                strRet = m_Format.codecString + indentString;
                strRet += "Codec ID: " + m_Format.codec + indentString;
                strRet += "Max Bitrate: " + Format.maxBitRate + "Kbps" + indentString;
                string IO = m_Format.videoFormat.isTxCodec ? "TX" : "RX";
                // The TX/RX label follows isTxCodec, and the same flag picks how
                // DrataviaCapabilityManager renders the sub-type.
                strRet += IO + " SubType: " + DrataviaCapabilityManager.GetSubTypeString(m_Format.videoFormat.isTxCodec, m_Format.videoFormat.subType) + indentString;
                strRet += "Payload Type:" + m_Format.payloadType + indentString;
                switch( this.Format.codec )
                {
                    case CodecType.TYPE.H261:
                        strRet += H261Dump(nIndent);
                        break;
                    case CodecType.TYPE.H263:
                    case CodecType.TYPE.H263_1998:
                    case CodecType.TYPE.H263_2000:
                        strRet += H263Dump(nIndent);
                        break;
                    case CodecType.TYPE.H264:
                        strRet += H264Dump(nIndent);
                        break;
                }
            }

            return strRet;
        }

        /// <summary>
        /// Reports each MPI as 30/MPI fps and prints 0 when the MPI is not positive, for example
        /// cifMPI 2 gives 15fps. The flag lines appear only when the flags are set.
        /// </summary>
        private string H261Dump(int nIndent)
        {
            string indentString = "\n";
            for (int i = 0; i < nIndent; i++)
            {
                indentString += "\t";
            }

            int nFPS = 0;
            if (m_Format.videoFormat.h261.cifMPI > 0)
            {
                nFPS = (30 / m_Format.videoFormat.h261.cifMPI);
            }
            string results = "cifMPI:\t\t" + nFPS.ToString() + "fps" + indentString;

            nFPS = 0;
            if (m_Format.videoFormat.h261.qcifMPI > 0)
            {
                nFPS = (30 / m_Format.videoFormat.h261.qcifMPI);
            }
            results += "qcifMPI:\t" + nFPS.ToString() + "fps" + indentString;

            if (m_Format.videoFormat.h261.temporalSpatialTradeOffCapability)
            {
                results += "temporalSpatialTradeOffCapability" + indentString;
            }

            if (m_Format.videoFormat.h261.stillImageTransmission)
            {
                results += "stillImageTransmission" + indentString;
            }

            
            if (m_Format.videoFormat.h261.videoBadMBsCap)
            {
                results += "videoBadMBsCap";
            }
            results += "\n";
            return results;
        }

        /// <summary>
        /// Prints frame rates the same way as H261Dump. The custom line adds the custom size as
        /// xMax x yMax.
        /// </summary>
        private string H263Dump(int nIndent)
        {
            string indentString = "\n";
            for (int i = 0; i < nIndent; i++)
            {
                indentString += "\t";
            }

            int nFPS = 0;
            if (m_Format.videoFormat.h263.cifMPI > 0)
            {
                nFPS = (30 / m_Format.videoFormat.h263.cifMPI);
            }
            string results = "cifMPI: \t" + nFPS.ToString() + "fps" + indentString;

            nFPS = 0;
            if (m_Format.videoFormat.h263.qcifMPI > 0)
            {
                nFPS = (30 / m_Format.videoFormat.h263.qcifMPI);
            }
            results += "qcifMPI:\t" + nFPS.ToString() + "fps" + indentString;

            if (m_Format.videoFormat.h263.customMPI != null)
            {
                nFPS = 0;
                if (m_Format.videoFormat.h263.customMPI.mpi > 0)
                {
                    nFPS = (30 / m_Format.videoFormat.h263.customMPI.mpi);
                }
                results += "customMPI:\t" + nFPS.ToString() + "fps" + indentString;
                results += "custom Resolution:\t" + m_Format.videoFormat.h263.customMPI.xMax.ToString() + "x" + m_Format.videoFormat.h263.customMPI.yMax.ToString() + indentString;
            }

            if (m_Format.videoFormat.h263.temporalSpatialTradeOffCapability)
            {
                results += "temporalSpatialTradeOffCapability" + indentString;
            }
            
            if (m_Format.videoFormat.h263.errorCompensation)
            {
                results += "errorCompensation" + indentString;
            }
            
            string supportedRFC = "RTP Packing:\t";
            // A missing RFC list is logged as an error and printed as NONE. RFC values other than
            // 2190 and 2429 add nothing to the line.
            if (m_Format.videoFormat.h263.RFC != null)
            {
                foreach (H263RTPRFC.TYPE rfc in m_Format.videoFormat.h263.RFC)
                {
                    if (rfc == H263RTPRFC.TYPE.H263RFC_2190)
                    {
                        supportedRFC += "RFC 2190  ";
                    }

                    else if (rfc == H263RTPRFC.TYPE.H263RFC_2429)
                    {
                        supportedRFC += "RFC 2429  ";
                    }
                }
            }
            else
            {
                LogError("Dump(): No RFC suported");
                supportedRFC += "NONE";
            }
            results += supportedRFC + indentString;

            string supportedAnnex = "Supported Annexes:\t";
            if (m_Format.videoFormat.h263.annexes != null)
            {
                // Only annexes F, I, J and T are named. Other annex values are skipped silently,
                // and a missing list prints NONE.
                foreach (H263Annexes.TYPE annex in m_Format.videoFormat.h263.annexes)
                {
                    if (annex == H263Annexes.TYPE.H263ANNEXF)
                    {
                        supportedAnnex += "F  ";
                    }

                    if (annex == H263Annexes.TYPE.H263ANNEXI)
                    {
                        supportedAnnex += "I  ";
                    }

                    if (annex == H263Annexes.TYPE.H263ANNEXJ)
                    {
                        supportedAnnex += "J  ";
                    }

                    if (annex == H263Annexes.TYPE.H263ANNEXT)
                    {
                        supportedAnnex += "T  ";
                    }
                }
            }
            else
            {
                supportedAnnex += "NONE";
            }
            results += supportedAnnex + "\n";
            return results;
        }

        /// <summary>
        /// Prints profile and level, then the five custom H.264 values as raw numbers.
        /// </summary>
        private string H264Dump(int nIndent)
        {
            string indentString = "\n";
            for (int i = 0; i < nIndent; i++)
            {
                indentString += "\t";
            }

            string results = "";
            switch (m_Format.videoFormat.h264.profile)
            {
                case H264Profile.TYPE.BASELINE:
                    results += "Profile: Baseline Profile" + indentString;
                    break;
                case H264Profile.TYPE.MAIN:
                    results += "Profile: Main Profile" + indentString;
                    break;
                case H264Profile.TYPE.EXTENDED:
                    results += "Profile: Extended Profile" + indentString;
                    break;
                default:
                    results += "Profile: Unknown Profile" + indentString;
                    break;
            }

            // Any level without its own case, such as 5.2 or 6.0, prints Level: Unknown.
            switch (m_Format.videoFormat.h264.level)
            {
                case H264Level.TYPE.H264LEVEL_1_0:
                    results += "Level: 1";
                    break;
                case H264Level.TYPE.H264LEVEL_1_1:
                    results += "Level: 1.1";
                    break;
                case H264Level.TYPE.H264LEVEL_1_2:
                    results += "Level: 1.2";
                    break;
                case H264Level.TYPE.H264LEVEL_1_3:
                    results += "Level: 1.3";
                    break;
                case H264Level.TYPE.H264LEVEL_2_0:
                    results += "Level: 2";
                    break;
                case H264Level.TYPE.H264LEVEL_2_1:
                    results += "Level: 2.1";
                    break;
                case H264Level.TYPE.H264LEVEL_2_2:
                    results += "Level: 2.2";
                    break;
                case H264Level.TYPE.H264LEVEL_3_0:
                    results += "Level: 3";
                    break;
                case H264Level.TYPE.H264LEVEL_3_1:
                    results += "Level: 3.1";
                    break;
                case H264Level.TYPE.H264LEVEL_3_2:
                    results += "Level: 3.2";
                    break;
                case H264Level.TYPE.H264LEVEL_4_0:
                    results += "Level: 4";
                    break;
                case H264Level.TYPE.H264LEVEL_4_1:
                    results += "Level: 4.1";
                    break;
                case H264Level.TYPE.H264LEVEL_4_2:
                    results += "Level: 4.2";
                    break;
                case H264Level.TYPE.H264LEVEL_5_0:
                    results += "Level: 5";
                    break;
                case H264Level.TYPE.H264LEVEL_5_1:
                    results += "Level: 5.1";
                    break;
                default:
                     results += "Level: Unknown";
                    break;
            }
            results += indentString;
            results += "CustomMaxMBPS:" + m_Format.videoFormat.h264.customMaxMBPS + indentString;
            results += "CustomMaxFS:" + m_Format.videoFormat.h264.customMaxFS + indentString;
            results += "CustomMaxDPB:" + m_Format.videoFormat.h264.customMaxDPB + indentString;
            results += "CustomMaxBR:" + m_Format.videoFormat.h264.customMaxBR + indentString;
            results += "CustomMaxCPB:"+ m_Format.videoFormat.h264.customMaxCPB;
            results += "\n";

            return results;
        }

        /// <summary>
        /// Throws ArgumentException for null, a non-profile argument or a different codec value.
        /// This includes two different H.263 variants, even though IsSubset would accept them as
        /// one family.
        /// </summary>
        public int CompareTo(Object obj)
        {
            MediaProfile compObject = obj as MediaProfile;
            if (compObject == null || (this.Format.codec != compObject.Format.codec ))
            {
                throw new ArgumentException("Unable to compare with given object");
            }

            // Returns 1 when the other profile fits within this one but not the reverse, 0 when
            // each fits within the other, and -1 when the other does not fit. Both calls skip
            // sub-values. For H.263 they can write default RFC arrays into either format.
            if (this.IsSubset(compObject))
            {
                return compObject.IsSubset(this) ? 0 : 1;
            }
            
            return -1;
        }
    }
}
