/*
 * Keeps the video profiles this endpoint can receive and transmit, built from two flag masks, and
 * matches a call's offered profiles against them. SetSupportedProfiles stores the masks, and
 * RebuildCapabilities turns each recognised set bit into a MediaProfile from the shared
 * DrataviaProfileManager. BuildConsolidatedRxProfiles then keeps one top receive profile per codec
 * and trims it with the per-codec restrictions. ProcessCapabilities routes a VideoStreamInfo to
 * the Tx or Rx matcher, which rewrites each kept profile's subType from a local match and drops
 * the rest. The profile lists, the restriction map and the profile manager are the state these
 * steps share.
 */
using System;
using System.Collections.Generic;

using MCSYSLib;
using VELNOLIA.XML;

using VELNOLIA.Dratavia;

namespace VELNOLIA.Core {
    public class DrataviaCapabilityManager : AVCLogger, ICapabilityManager {
        /// <summary>
        /// Flag masks last passed to SetSupportedProfiles; each set bit selects one
        /// MC_RECEIVE_VIDEO_PROFILE or MC_TRANSMIT_VIDEO_PROFILE value.
        /// </summary>
        protected ulong m_uSupportedRxProfiles = new ulong();
        protected ulong m_uSupportedTxProfiles = new ulong();

        /// <summary>
        /// Masks that the current m_RxProfiles and m_TxProfiles were built from.
        /// RebuildCapabilities compares them with the supported masks and skips the rebuild when
        /// both match. Both start at 0, so a first SetSupportedProfiles(0, 0) builds nothing and
        /// the lists stay empty.
        /// </summary>
        protected ulong m_uBuiltRxProfiles = new ulong();
        protected ulong m_uBuiltTxProfiles = new ulong();

        /// <summary>
        /// Source of every MediaProfile built here; it also makes the Tx selection, applies the
        /// restrictions and holds the max frame rate.
        /// </summary>
        private DrataviaProfileManager m_ProfileMgr = new DrataviaProfileManager();
        public DrataviaProfileManager ProfileManager {
            get {
                return m_ProfileMgr;
            }
        }

        /// <summary>
        /// Profiles built from the masks, in the fixed group order of BuildRxProfiles and
        /// BuildTxProfiles. Both matchers take the first fitting entry, so that order decides which
        /// subType a remote profile gets.
        /// </summary>
        protected internal List<MediaProfile> m_RxProfiles = new List<MediaProfile>();
		protected internal List<MediaProfile> m_TxProfiles = new List<MediaProfile>();

        // stand-alone rx profiles gleaned from rx profiles
		protected internal List<MediaProfile> m_RxConsolidated = new List<MediaProfile>();

        /// <summary>
        /// Per-codec resolution limits, applied only to m_RxConsolidated. The value under each key
        /// must be that codec's own resolutions type, or the cast in ApplyRxRestictions throws
        /// InvalidCastException.
        /// </summary>
        protected internal Dictionary<CodecType.TYPE, SupportedVideoResolutions> m_Restrictions = new Dictionary<CodecType.TYPE, SupportedVideoResolutions>();

        public DrataviaCapabilityManager() : base(etAVCLogCat.DRATAVIA) {}

        /// <summary>
        /// Rebuilds before returning, so the lists reflect the new masks at once. Masks equal to
        /// those of the last build leave the lists untouched.
        /// </summary>
        public void SetSupportedProfiles(ulong uSupportedRxProfiles, ulong uSupportedTxProfiles) {
            m_uSupportedRxProfiles = uSupportedRxProfiles;
            m_uSupportedTxProfiles = uSupportedTxProfiles;
            RebuildCapabilities();
        }

        /// <summary>
        /// The dictionary reference is stored as passed, so later edits to it by the caller show up
        /// at the next consolidation. Only m_RxConsolidated is rebuilt here; m_RxProfiles and
        /// m_TxProfiles stay as they were. This can run before or after SetSupportedProfiles,
        /// because each of them rebuilds the consolidated list.
        /// </summary>
        public void SetCapabilityRestrictions(Dictionary<CodecType.TYPE, SupportedVideoResolutions> restrictions) {
            m_Restrictions = restrictions;

            // rebuild our consolidated rx profiles
            m_RxConsolidated = BuildConsolidatedRxProfiles( m_RxProfiles );
        }

        /// <summary>
        /// Returns the stored consolidated list itself, with at most one profile per codec. Each
        /// rebuild replaces this list with a new one rather than editing it.
        /// </summary>
        public List<MediaProfile> GetCurrentRxMediaFormats() {
            return m_RxConsolidated;
        }

        /// <summary>
        /// Dispatches on info.IsTxStream. The Tx result comes from the profile manager's selection;
        /// the Rx result is always true.
        /// </summary>
        public bool ProcessCapabilities(ref VideoStreamInfo info) {
            if (info.IsTxStream) {
                return ProcessTxCapabilities(ref info);
            } else {
                return ProcessRxCapabilities(ref info);
            }
        }

        /// <summary>
        /// Zero or negative rates are ignored, leaving the profile manager's current limit in
        /// place.
        /// </summary>
        public void UpdateMaxFrameRate(int nFps) {
            if (nFps > 0) {
                m_ProfileMgr.SetMaxFrameRate(nFps);
            }
        }

        public string DumpProfiles(uint nMask, bool bTx) {
            string sOutString = m_ProfileMgr.DumpProfiles(nMask, bTx);
            return sOutString;
        }

        /// <summary>
        /// Casts the raw subType to the transmit or receive profile enum and returns the profile
        /// manager's name for it; it uses no instance state.
        /// </summary>
        public static string GetSubTypeString(bool bIsTx, uint nSubType) {
            string sOutString = "";

            if (bIsTx) {
                sOutString = DrataviaProfileManager.TxVideoProfile((MC_TRANSMIT_VIDEO_PROFILE)nSubType);
            } else {
                sOutString = DrataviaProfileManager.RxVideoProfile((MC_RECEIVE_VIDEO_PROFILE)nSubType);
            }

            return sOutString;
        }

        /// <summary>
        /// Copies the masks to locals so the built lists and the recorded m_uBuilt masks use the
        /// same values. Rx consolidation runs after m_RxProfiles is replaced, so it reads the new
        /// list.
        /// </summary>
        protected internal void RebuildCapabilities() {
            if ((m_uBuiltRxProfiles != m_uSupportedRxProfiles) || (m_uBuiltTxProfiles != m_uSupportedTxProfiles)) {
                ulong uSupportedRxProfiles = m_uSupportedRxProfiles;
                ulong uSupportedTxProfiles = m_uSupportedTxProfiles;

                m_RxProfiles = BuildRxProfiles(uSupportedRxProfiles);
                m_TxProfiles = BuildTxProfiles(uSupportedTxProfiles);

                m_RxConsolidated = BuildConsolidatedRxProfiles(m_RxProfiles);

                m_uBuiltRxProfiles = uSupportedRxProfiles;
                m_uBuiltTxProfiles = uSupportedTxProfiles;
            }
        }

        // For each Tx Media Profile, attempt to match the profile to the corresponding 
        // Tx capabilities from the meeting room. When we find a match, we simply set the
        // Tx profile's sub type to the matching one; unmatched profiles are removed.
        protected internal bool ProcessTxCapabilities(ref VideoStreamInfo info) {
            // Repeats the dispatcher's test, so a direct call with an Rx stream only logs a
            // warning and returns false.
            if (info.IsTxStream) {
                
                // The index steps back after each removal so the profile that slides into slot i
                // is checked next. For example, removing item 0 of three makes old item 1 the new
                // item 0, which is tested on the next pass.
                for (Int32 i = 0; i < info.ProfileList.Count; i++) {

                    // Find returns the first Tx profile, in build order, for which the offered
                    // profile's IsSubset is true. Here the offered profile calls IsSubset, the
                    // reverse of the Rx matcher.
                    MediaProfile result = m_TxProfiles.Find(new Predicate<MediaProfile>(info.ProfileList[i].IsSubset));
                    if (result != null) {
                        info.ProfileList[i].m_Format.videoFormat.subType = result.m_Format.videoFormat.subType;
                    } else {
                        info.ProfileList.Remove(info.ProfileList[i]);
                        i--;
                    }

                }

                // Runs on the pruned list, so the selector sees an empty list when nothing
                // matched.
                return m_ProfileMgr.SelectPreferredTxProfile(info);

            } else {
                LogWarn("ProcessTxCapabilities() called for a non-Tx video stream");
                return false;
            }
        }

        // for rx stream info, run through our profile list and check to see if each profile is
        // a subset of one of our current capabilities. If so, set the profile's sub type to ours.
        // Profiles in the remote list without a match are dropped.
        protected internal bool ProcessRxCapabilities(ref VideoStreamInfo info) {
            
            // Matches against a copy of the full m_RxProfiles list, not against the restricted
            // m_RxConsolidated.
            List<MediaProfile> currentCaps = new List<MediaProfile>(m_RxProfiles);

            for (Int32 i = 0; i < info.ProfileList.Count; i++) {
                // Stays 0 unless a capability is taken, and 0 is the signal to drop the remote
                // profile. A capability whose subType is 0 can never be taken.
                UInt64 highestSubType = 0;

                for (Int32 j = 0; j < currentCaps.Count; j++) {
                    // Here the local capability calls IsSubset with the remote profile.
                    if (currentCaps[j].IsSubset(info.ProfileList[i])) {
                        if (highestSubType < currentCaps[j].m_Format.videoFormat.subType) {
                            info.ProfileList[i].m_Format.videoFormat.subType = currentCaps[j].m_Format.videoFormat.subType;
                            highestSubType = currentCaps[j].m_Format.videoFormat.subType;
                            // The break keeps the first capability, in list order, whose subType
                            // is above zero; later capabilities are not compared, even if their
                            // subType is larger.
                            break;
                        }
                    }
                }

                // Removal plus the step back re-tests the same index, as in the Tx matcher.
                if (highestSubType == 0) {
                    info.ProfileList.Remove(info.ProfileList[i]);
                    i--;
                }
            }

            // Returns true even when every remote profile was dropped.
            return true;
        }

        // consolidates RX capabilities into standalone MediaProfiles derived from the profliles passed in
        protected internal List<MediaProfile> BuildConsolidatedRxProfiles(List<MediaProfile> RxProfiles) {
            // Codecs are picked in a fixed order: H.264, H.263-1998, H.263, H.261. The result
            // therefore has at most four entries in that order, and a codec absent from RxProfiles
            // is simply missing.
            List<MediaProfile> consolidatedProfiles = new List<MediaProfile>();
            MediaProfile standaloneProfile = null;

            standaloneProfile = FindHighestCodec(ref RxProfiles, CodecType.TYPE.H264);
            if (standaloneProfile != null) {
                consolidatedProfiles.Add(standaloneProfile.Clone());
            }

            standaloneProfile = FindHighestCodec(ref RxProfiles, CodecType.TYPE.H263_1998);
            if (standaloneProfile != null) {
                consolidatedProfiles.Add(standaloneProfile.Clone());
            }

            standaloneProfile = FindHighestCodec(ref RxProfiles, CodecType.TYPE.H263);
            if (standaloneProfile != null) {
                consolidatedProfiles.Add(standaloneProfile.Clone());
            }

            standaloneProfile = FindHighestCodec(ref RxProfiles, CodecType.TYPE.H261);
            if (standaloneProfile != null) {
                consolidatedProfiles.Add(standaloneProfile.Clone());
            }

            // apply any restrictions from system.cfg
            ApplyRxRestictions(ref consolidatedProfiles);

            return consolidatedProfiles;
        }

        /// <summary>
        /// Does nothing on an empty list.
        /// </summary>
        protected internal void ApplyRxRestictions(ref List<MediaProfile> consolRxCaps) {
            if (consolRxCaps.Count > 0 ) {
                DrataviaMediaProfile consolProf = null;
            
                // for each codec type, figure out the highest one available in consolRxCaps
                // and apply the appropriate restrictions (if any) in m_Restrictions.

                // h.264
                consolProf = FindHighestCodec(ref consolRxCaps, CodecType.TYPE.H264) as DrataviaMediaProfile;
                // The as cast yields null for an entry that is not a DrataviaMediaProfile, so that
                // entry is skipped like a missing codec. A codec without a key in m_Restrictions
                // keeps its full capability.
                if (consolProf != null && m_Restrictions.ContainsKey(CodecType.TYPE.H264)) {
                    m_ProfileMgr.ApplyH264Restriction(ref consolProf, (H264VideoResolutions) m_Restrictions[CodecType.TYPE.H264]);
                }

                // h.263-1998
                consolProf = FindHighestCodec(ref consolRxCaps, CodecType.TYPE.H263_1998) as DrataviaMediaProfile;
                if (consolProf != null && m_Restrictions.ContainsKey(CodecType.TYPE.H263_1998)) {
                    m_ProfileMgr.ApplyH2631998Restriction(ref consolProf, (H2631998VideoResolutions) m_Restrictions[CodecType.TYPE.H263_1998]);
                }

                // h.263
                consolProf = FindHighestCodec(ref consolRxCaps, CodecType.TYPE.H263) as DrataviaMediaProfile;
                if (consolProf != null && m_Restrictions.ContainsKey(CodecType.TYPE.H263)) {
                    m_ProfileMgr.ApplyH263Restriction(ref consolProf, (H263VideoResolutions)m_Restrictions[CodecType.TYPE.H263]);
                }

                // h.261
                consolProf = FindHighestCodec(ref consolRxCaps, CodecType.TYPE.H261) as DrataviaMediaProfile;
                if (consolProf != null && m_Restrictions.ContainsKey(CodecType.TYPE.H261)) {
                    m_ProfileMgr.ApplyH261Restriction(ref consolProf, (H261VideoResolutions)m_Restrictions[CodecType.TYPE.H261]);
                }
            }
        }

        // find the highest codec of the given type in the profile list.
        // returns a MediaProfile or null if the codec type is not found.
        protected internal MediaProfile FindHighestCodec(ref List< MediaProfile > profList, CodecType.TYPE codec) {
            // FindAll builds a new list, so sorting it leaves profList's order unchanged; the ref
            // parameter is never reassigned.
            List< MediaProfile > profSubset = profList.FindAll(delegate(MediaProfile prof) {
                return prof.Format.codec == codec;
            });
            // Sort uses MediaProfile's default ordering, so the last element is the highest in
            // that ordering. List.Sort is unstable, so when entries rank equal, which of them ends
            // last is not fixed.
            profSubset.Sort();

            if (profSubset.Count > 0) {
                return profSubset[profSubset.Count - 1];
            } else {
                return null;
            }
        }

		/// <summary>
		/// Tests each listed profile flag against the mask with a bitwise AND and adds the profile
		/// manager's MediaProfile for it. Set bits that are not in these arrays are ignored, and a
		/// null from the manager is skipped. Groups are added in the order H.263+ options, H.263,
		/// H.261 CIF, H.261 QCIF, which is the order ProcessRxCapabilities searches. For example, a
		/// mask with only the CIF_H261 and QCIF_H261 bits yields two profiles, CIF first.
		/// </summary>
		protected internal List<MediaProfile> BuildRxProfiles(ulong uSupportedRxProfiles) {
            List<MediaProfile> RxMediaProfiles = new List<MediaProfile>();

            MC_RECEIVE_VIDEO_PROFILE[] h263Plus = new MC_RECEIVE_VIDEO_PROFILE[] { 
				MC_RECEIVE_VIDEO_PROFILE.MC_RX_VIDEO_PROFILE_SLICE_H263PLUS,
				MC_RECEIVE_VIDEO_PROFILE.MC_RX_VIDEO_PROFILE_DEBLOCKING_H263PLUS,
				MC_RECEIVE_VIDEO_PROFILE.MC_RX_VIDEO_PROFILE_ADVANCED_INTRA_CODING_H263PLUS,
				MC_RECEIVE_VIDEO_PROFILE.MC_RX_VIDEO_PROFILE_UNRESTRICTED_VECTOR_H263PLUS,
				MC_RECEIVE_VIDEO_PROFILE.MC_RX_VIDEO_PROFILE_ARITHMETIC_CODING_H263PLUS
			};

            Int32 i;
            for (i = 0; i < h263Plus.Length; i++) {
                // Each enum value is used as its own bit pattern in the 64-bit mask.
                if ((uSupportedRxProfiles & (UInt64)h263Plus[i]) != 0) {
                    MediaProfile rxHelper = m_ProfileMgr.GetRxVideoProfile(h263Plus[i]);
                    if (rxHelper != null) {
                        RxMediaProfiles.Add(rxHelper);
                    }
                }
            }

            MC_RECEIVE_VIDEO_PROFILE[] h263 = new MC_RECEIVE_VIDEO_PROFILE[] { 
				MC_RECEIVE_VIDEO_PROFILE.MC_RX_VIDEO_PROFILE_CIF_4_H263,
				MC_RECEIVE_VIDEO_PROFILE.MC_RX_VIDEO_PROFILE_QCIF_4_H263
			};

            Int32 j;
            for (j = 0; j < h263.Length; j++) {
                if ((uSupportedRxProfiles & (UInt64)h263[j]) != 0) {
                    MediaProfile rxHelper = m_ProfileMgr.GetRxVideoProfile(h263[j]);
                    if (rxHelper != null) {
                        RxMediaProfiles.Add(rxHelper);
                    }
                }
            }

            MC_RECEIVE_VIDEO_PROFILE[] h261 = new MC_RECEIVE_VIDEO_PROFILE[] { 
				MC_RECEIVE_VIDEO_PROFILE.MC_RX_VIDEO_PROFILE_CIF_H261
			};

            Int32 k;
            for (k = 0; k < h261.Length; k++) {
                if ((uSupportedRxProfiles & (UInt64)h261[k]) != 0) {
                    MediaProfile rxHelper = m_ProfileMgr.GetRxVideoProfile(h261[k]);
                    if (rxHelper != null) {
                        RxMediaProfiles.Add(rxHelper);
                    }
                }
            }

            MC_RECEIVE_VIDEO_PROFILE[] QcifOnly = new MC_RECEIVE_VIDEO_PROFILE[] { 
				MC_RECEIVE_VIDEO_PROFILE.MC_RX_VIDEO_PROFILE_QCIF_H261
			};

            for (Int32 nc = 0; nc < QcifOnly.Length; nc++) {
                if ((uSupportedRxProfiles & (UInt64)QcifOnly[nc]) != 0) {
                    MediaProfile rxHelper = m_ProfileMgr.GetRxVideoProfile(QcifOnly[nc]);
                    if (rxHelper != null) {
                        RxMediaProfiles.Add(rxHelper);
                    }
                }
            }

            return RxMediaProfiles;
        }

        /// <summary>
        /// Builds the transmit list the same way. The H.263+ options and their CIF_16 entry come
        /// first, then nine H.263 sizes, then three H.261 sizes, then the last two H.261 flags.
        /// ProcessTxCapabilities takes the first subset match in this order.
        /// </summary>
        protected internal List< MediaProfile > BuildTxProfiles(ulong uSupportedTxProfiles) {
			List<MediaProfile> TxMediaProfiles = new List<MediaProfile>();

            MC_TRANSMIT_VIDEO_PROFILE[] h263Plus = new MC_TRANSMIT_VIDEO_PROFILE[] {
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_SLICE_H263PLUS,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_DEBLOCKING_H263PLUS,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_ADVANCED_INTRA_CODING_H263PLUS,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_UNRESTRICTED_VECTOR_H263PLUS,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_ARITHMETIC_CODING_H263PLUS,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_CIF_16_H263PLUS
			};

            Int32 i;
            for (i = 0; i < h263Plus.Length; i++) {
                if ((uSupportedTxProfiles & (UInt64)h263Plus[i]) != 0) {
                    MediaProfile txHelper = m_ProfileMgr.GetTxVideoProfile(h263Plus[i]);
                    if (txHelper != null) {
                        TxMediaProfiles.Add(txHelper);
                    }
                }
            }

            MC_TRANSMIT_VIDEO_PROFILE[] h263 = new MC_TRANSMIT_VIDEO_PROFILE[] {
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_CIF_16_H263,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_CIF_4_H263,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_CIF_H263,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_QCIF_4_H263,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_QCIF_H263,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_SQCIF_H263,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_SQCIF_4_H263,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_QSIF_H263,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_SIF_H263
			};

			Int32 j;
			for (j = 0; j < h263.Length; j++) {
				if ((uSupportedTxProfiles & (UInt64) h263[j]) != 0) {
					MediaProfile txHelper = m_ProfileMgr.GetTxVideoProfile(h263[j]);
					if (txHelper != null) {
						TxMediaProfiles.Add(txHelper);
					}
				}
			}

            MC_TRANSMIT_VIDEO_PROFILE[] h23Helper = new MC_TRANSMIT_VIDEO_PROFILE[] {
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_4CIF_H261,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_CIF_H261,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_QCIF_H261
			};

			Int32 k;
			for (k = 0; k < h23Helper.Length; k++) {
				if ((uSupportedTxProfiles & (UInt64) h23Helper[k]) != 0) {
					MediaProfile txHelper = m_ProfileMgr.GetTxVideoProfile(h23Helper[k]);
					if (txHelper != null) {
						TxMediaProfiles.Add(txHelper);
					}
				}
			}

            MC_TRANSMIT_VIDEO_PROFILE[] QcifOnly = new MC_TRANSMIT_VIDEO_PROFILE[] {
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_QCIF_4_H261,
				MC_TRANSMIT_VIDEO_PROFILE.MC_TX_VIDEO_PROFILE_SQCIF_H261
			};

			for (Int32 n = 0; n < QcifOnly.Length; n++) {
				if ((uSupportedTxProfiles & (UInt64) QcifOnly[n]) != 0) {
					MediaProfile txHelper = m_ProfileMgr.GetTxVideoProfile(QcifOnly[n]);
					if (txHelper != null) {
						TxMediaProfiles.Add(txHelper);
					}
				}
			}

            return TxMediaProfiles;
		}
    }
}
