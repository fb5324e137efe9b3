/*
 * Keeps the video codec profiles a Dratavia endpoint can receive and transmit, and converts
 * between profile bitmasks, single enum values and profile name strings. Each profile is a static
 * DrataviaMediaProfile built once. The instance properties return those same objects, so every
 * manager instance sees changes made through any other, such as frame rates or refreshed formats.
 * InitializeRxCaps and InitializeTxCaps refresh the formats. SetMaxFrameRate and
 * ApplyH264VGAFrameRateRestriction adjust frame rates, and the ApplyH264Restriction,
 * ApplyH2631998Restriction, ApplyH263Restriction and ApplyH261Restriction methods narrow single
 * profiles. GetRxProfileList and GetTxProfileList turn a list of codec formats into a mask, then
 * into profile names, through the static ReceiveVideoProfiles and TransmitVideoProfiles
 * converters.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;

using MCSYSLib; // For Dratavia enums

using VELNOLIA.Core;
using VELNOLIA.XML;

#endregion Using

namespace VELNOLIA.Dratavia
{
    /// <summary>
    /// Logs under the DRATAVIA category through its base logger, and every LogError and LogDebug
    /// call below goes to that category. Nearly all state is static. Creating a second instance
    /// therefore adds no second set of shared profiles, only its own pair of level 1.0 and 1.1 H264
    /// clones.
    /// </summary>
    public class DrataviaProfileManager : VELNOLIALogger
    {
        /// <summary>
        /// Level 1.0 H264 receive profile, cloned per instance from the shared level 1.2 receive
        /// profile. Outside the constructor, this class uses it only as the IsSubset comparison
        /// target when ApplyH264Restriction handles eLEVEL_10.
        /// </summary>
        private DrataviaMediaProfile m_H264_10_RxProfile;
        /// <summary>
        /// Level 1.1 counterpart of the field above. ApplyH264Restriction uses it only as the
        /// IsSubset comparison target for eLEVEL_11.
        /// </summary>
        private DrataviaMediaProfile m_H264_11_RxProfile;

        /// <summary>
        /// C# runs static field initializers before any instance constructor, so
        /// m_H264_12_RxProfile already exists when it is cloned here even though it is declared
        /// further down. Each clone then has its H264 level and its codec string set to 1.0 or 1.1.
        /// These writes come after the clone so they replace the level 1.2 values the clone starts
        /// with.
        /// </summary>
        public DrataviaProfileManager() : base(VELNOLIA.Core.etVELNOLIALogCat.DRATAVIA)
        {
            // The as cast yields null if Clone returns an object that is not a
            // DrataviaMediaProfile. The following line relies on Clone returning that type.
            m_H264_10_RxProfile = m_H264_12_RxProfile.Clone() as DrataviaMediaProfile;
            m_H264_10_RxProfile.Format.videoFormat.h264.level = H264Level.TYPE.H264LEVEL_1_0;
            m_H264_10_RxProfile.Format.codecString = VELNOLIA.Core.VideoProfileManager.H264_10;

            m_H264_11_RxProfile = m_H264_12_RxProfile.Clone() as DrataviaMediaProfile;
            m_H264_11_RxProfile.Format.videoFormat.h264.level = H264Level.TYPE.H264LEVEL_1_1;
            m_H264_11_RxProfile.Format.codecString = VELNOLIA.Core.VideoProfileManager.H264_11;
        }

        #region Static Members
        /// <summary>
        /// Receive profiles. Each pairs a codec type with one MC_RECEIVE_VIDEO_PROFILE value, and
        /// that same enum value is the bit tested in receive masks throughout this class. Each
        /// object is built once as a static and shared by every manager.
        /// </summary>
        private static readonly DrataviaMediaProfile m_H261_RxProfile = new DrataviaMediaProfile(CodecType.TYPE.H261, MC_RECEIVE_VIDEO_PROFILE.eMC_H261_VIDEO);
        private static readonly DrataviaMediaProfile m_H263_RxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263, MC_RECEIVE_VIDEO_PROFILE.eMC_H263_VIDEO);
        private static readonly DrataviaMediaProfile m_H2631998_RxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263, MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VIDEO);
        private static readonly DrataviaMediaProfile m_H2631998VGA_RxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263, MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VGA_VIDEO);

        /// <summary>
        /// Serves as the level 1.2 profile that GetRxVideoProfile returns for eMC_H264_VIDEO. It is
        /// also the template the constructor clones for levels 1.0 and 1.1, and it supplies the
        /// subType that ApplyH264Restriction copies for levels 1.2, 1.1 and 1.0.
        /// </summary>
        private static readonly DrataviaMediaProfile m_H264_12_RxProfile = new DrataviaMediaProfile(CodecType.TYPE.H264, MC_RECEIVE_VIDEO_PROFILE.eMC_H264_VIDEO);
        private static readonly DrataviaMediaProfile m_H264_12A_RxProfile = new DrataviaMediaProfile(CodecType.TYPE.H264, MC_RECEIVE_VIDEO_PROFILE.eMC_H264_12A_VIDEO);
        private static readonly DrataviaMediaProfile m_H264_13_RxProfile = new DrataviaMediaProfile(CodecType.TYPE.H264, MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VIDEO);
        private static readonly DrataviaMediaProfile m_H264_13VGA_RxProfile = new DrataviaMediaProfile(CodecType.TYPE.H264, MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VGA_VIDEO);
        private static DrataviaMediaProfile m_H264_13SD_RxProfile = new DrataviaMediaProfile(CodecType.TYPE.H264, MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_SD_VIDEO);

        /// <summary>
        /// Transmit profiles. They use the same constructor pattern with MC_TRANSMIT_VIDEO_PROFILE
        /// values, which are also the bits of transmit masks passed to TransmitVideoProfiles and
        /// SupportsVGA.
        /// </summary>
        private static readonly DrataviaMediaProfile m_H261QCIF_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H261, MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_QCIF_PROFILE);
        private static readonly DrataviaMediaProfile m_H261CIF_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H261, MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_CIF_PROFILE);
        private static readonly DrataviaMediaProfile m_H263QCIF_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_QCIF_ANNEXF_PROFILE);
        private static readonly DrataviaMediaProfile m_H263A_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_NO_ANNEXES_PROFILE);
        private static readonly DrataviaMediaProfile m_H263B_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_ANNEXF_PROFILE);
        /// <summary>
        /// The H263 1998 transmit profiles use CodecType H263_1998. GetTxProfileList gives that
        /// type, and H263_2000, the same set of transmit bits.
        /// </summary>
        private static readonly DrataviaMediaProfile m_H2631998_QCIF_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263_1998, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_NO_ANNEXES_PROFILE);
        private static readonly DrataviaMediaProfile m_H2631998_QCIF_F_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263_1998, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_ANNEX_F_PROFILE);
        private static readonly DrataviaMediaProfile m_H2631998_CIF_NoAnnexes_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263_1998, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_NO_ANNEXES_PROFILE);
        private static readonly DrataviaMediaProfile m_H2631998_CIF_T_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263_1998, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXT_PROFILE);
        private static readonly DrataviaMediaProfile m_H2631998_CIF_FT_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263_1998, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXFT_PROFILE);
        private static readonly DrataviaMediaProfile m_H2631998_VGA_NoAnnexes_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263_1998, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_NO_ANNEXES_PROFILE);
        private static readonly DrataviaMediaProfile m_H2631998_VGA_T_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263_1998, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXT_PROFILE);
        private static readonly DrataviaMediaProfile m_H2631998_VGA_FT_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263_1998, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFT_PROFILE);
        private static readonly DrataviaMediaProfile m_H2631998_VGA_FIT_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H263_1998, MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFIT_PROFILE);

        /// <summary>
        /// H264 transmit profiles from level 1.0 to 13SD. Of these,
        /// ApplyH264VGAFrameRateRestriction changes only the 13VGA and 13SD rates, and
        /// SetMaxFrameRate changes none.
        /// </summary>
        private static readonly DrataviaMediaProfile m_H264_10_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H264, MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_10_PROFILE);
        private static readonly DrataviaMediaProfile m_H264_12_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H264, MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12_PROFILE);
        private static readonly DrataviaMediaProfile m_H264_12A_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H264, MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12A_PROFILE);
        private static readonly DrataviaMediaProfile m_H264_13_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H264, MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13_PROFILE);
        private static readonly DrataviaMediaProfile m_H264_13VGA_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H264, MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13VGA_PROFILE);
        private static readonly DrataviaMediaProfile m_H264_13SD_TxProfile = new DrataviaMediaProfile(CodecType.TYPE.H264, MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13SD_PROFILE);
        #endregion Static Members

        #region RxProfiles
        /// <summary>
        /// Instance Accesor for Static H261 Rx Profile
        /// </summary>
        public DrataviaMediaProfile H261_RxProfile { get { return m_H261_RxProfile; } }

        #region H263
        /// <summary>
        /// Instance Accesor for Static H263[VGA] Rx Profile
        /// </summary>
        public DrataviaMediaProfile H263_RxProfile { get { return m_H263_RxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 1998 Rx Profile
        /// </summary>
        public DrataviaMediaProfile H2631998_RxProfile { get { return m_H2631998_RxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 1998 VGA Rx Profile
        /// </summary>
        public DrataviaMediaProfile H2631998VGA_RxProfile { get { return m_H2631998VGA_RxProfile; } }
        #endregion H263

        #region H264

        /// <summary>
        /// Instance Accesor for Static H264 Rx Profile
        /// </summary>
        public DrataviaMediaProfile H264_12_RxProfile { get { return m_H264_12_RxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H264 12A Rx Profile
        /// </summary>
        public DrataviaMediaProfile H264_12A_RxProfile { get { return m_H264_12A_RxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H264 13 Rx Profile
        /// </summary>
        public DrataviaMediaProfile H264_13_RxProfile { get { return m_H264_13_RxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H264 VGA Rx Profile
        /// </summary>
        public DrataviaMediaProfile H264_13_VGA_RxProfile { get { return m_H264_13VGA_RxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H264 SD Rx Profile
        /// </summary>
        public DrataviaMediaProfile H264_13_SD_RxProfile { get { return m_H264_13SD_RxProfile; } }

        #endregion H264
        #endregion RxProfiles


        #region TxProfiles
        #region H261
        /// <summary>
        /// Instance Accesor for Static H261 QCIF Tx Profile
        /// </summary>
        public DrataviaMediaProfile H261QCIF_TxProfile { get { return m_H261QCIF_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H261 CIF Tx Profile
        /// </summary>
        public DrataviaMediaProfile H261CIF_TxProfile { get { return m_H261CIF_TxProfile; } }
        #endregion H261

        #region H263
        /// <summary>
        /// Instance Accesor for Static H263 QCIF Tx Profile
        /// </summary>
        public DrataviaMediaProfile H263QCIF_TxProfile { get { return m_H263QCIF_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 CIF NO Annexes Tx Profile
        /// </summary>
        public DrataviaMediaProfile H263A_TxProfile { get { return m_H263A_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 CIF Annex F Tx Profile
        /// </summary>
        public DrataviaMediaProfile H263B_TxProfile { get { return m_H263B_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 1998 QCIF Tx Profile
        /// </summary>
        public DrataviaMediaProfile H2631998QCIF_TxProfile { get { return m_H2631998_QCIF_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 1998 QCIF F Tx Profile
        /// </summary>
        public DrataviaMediaProfile H2631998QCIF_F_TxProfile { get { return m_H2631998_QCIF_F_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 1998 CIF No Annexes Tx Profile
        /// </summary>
        public DrataviaMediaProfile H2631998CIF_NoAnnexes_TxProfile { get { return m_H2631998_CIF_NoAnnexes_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 1998 CIF T Tx Profile
        /// </summary>
        public DrataviaMediaProfile H2631998CIF_T_TxProfile { get { return m_H2631998_CIF_T_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 1998 CIF FT Tx Profile
        /// </summary>
        public DrataviaMediaProfile H2631998CIF_FT_TxProfile { get { return m_H2631998_CIF_FT_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 1998 VGA No Annexes Tx Profile
        /// </summary>
        public DrataviaMediaProfile H2631998VGA_NoAnnexes_TxProfile { get { return m_H2631998_VGA_NoAnnexes_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 1998 VGA T Tx Profile
        /// </summary>
        public DrataviaMediaProfile H2631998VGA_T_TxProfile { get { return m_H2631998_VGA_T_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 1998 VGA FT Tx Profile
        /// </summary>
        public DrataviaMediaProfile H2631998VGA_FT_TxProfile { get { return m_H2631998_VGA_FT_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H263 1998 VGA FIT Tx Profile
        /// </summary>
        public DrataviaMediaProfile H2631998VGA_FIT_TxProfile { get { return m_H2631998_VGA_FIT_TxProfile; } }
        #endregion H263

        #region H264
        /// <summary>
        /// Instance Accesor for Static H264 10 Tx Profile
        /// </summary>
        public DrataviaMediaProfile H264_10_TxProfile { get { return m_H264_10_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H264 12 Tx Profile
        /// </summary>
        public DrataviaMediaProfile H264_12_TxProfile { get { return m_H264_12_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H264 12A Tx Profile
        /// </summary>
        public DrataviaMediaProfile H264_12A_TxProfile { get { return m_H264_12A_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H264 13 Tx Profile
        /// </summary>
        public DrataviaMediaProfile H264_13_TxProfile { get { return m_H264_13_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H264 VGA Tx Profile
        /// </summary>
        public DrataviaMediaProfile H264_13VGA_TxProfile { get { return m_H264_13VGA_TxProfile; } }
        /// <summary>
        /// Instance Accesor for Static H264 SD Tx Profile
        /// </summary>
        public DrataviaMediaProfile H264_13SD_TxProfile { get { return m_H264_13SD_TxProfile; } }
        #endregion H264
        #endregion TxProfiles

        
        #region Masks
        /// <summary>
        /// Fixed mask values exposed through the read-only properties below. Nothing in this class
        /// writes them, so every instance reports the same three values.
        /// </summary>
        private uint m_nVGATxProfileMask = 0x87800; // Masks for selecting VGA Resolutions
        private uint m_nH263VGATxProfileMask = 0x7800; // Masks for selecting H263 and H263-1998 VGA resolutions
        private uint m_nSDTxProfileMask = 0x100000; // Standard Definintion mask for 13SD

        public uint VGATxProfileMask { get { return m_nVGATxProfileMask; } }
        public uint H263VGATxProfileMask { get { return m_nH263VGATxProfileMask; } }
        public uint SDTxProfileMask { get { return m_nSDTxProfileMask; } }


        /// <summary>
        /// Reports whether a profile mask includes any VGA or SD resolution. With bTx set, three
        /// transmit bits are tested: H263 1998 VGA without annexes, H264 13VGA and H264 13SD. Three
        /// receive bits are tested whatever bTx is. Any one of the six matched bits gives true, and
        /// SD counts as VGA support here. A zero mask always yields false.
        /// </summary>
        public bool SupportsVGA( uint nProfileMask, bool bTx ) 
        { 
            bool bSupportsVGA = false;
            if( bTx ) 
            {
                if( ( nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_NO_ANNEXES_PROFILE )!=0 || 
                    ( nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13VGA_PROFILE )!=0 ||
                    ( nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13SD_PROFILE)!=0 )
                {
                    bSupportsVGA = true;
                }
            } 
            // This test sits outside the bTx branch, so it also runs when a transmit mask is
            // passed.
            if( ( nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VGA_VIDEO )!=0 || 
                ( nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VGA_VIDEO )!=0 ||
                ( nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_SD_VIDEO )!=0)
            {
                 bSupportsVGA = true;
            }
            return bSupportsVGA;
        }

        #endregion Masks

        /// <summary>
        /// Caps the shared H264 13SD and 13VGA transmit profiles at 15 fps when bRestrict is set,
        /// and sets 30 fps otherwise. The profiles are static, so the rate applies through every
        /// manager instance.
        /// </summary>
        public void ApplyH264VGAFrameRateRestriction(bool bRestrict)
        {
            // Calling with false writes 30 again rather than keeping the previous value, which
            // undoes an earlier restriction.
            int nFrameRate = 30;
            if (bRestrict)
            {
                nFrameRate = 15;
            }
            // Only these two transmit profiles change. The 13SD and 13VGA receive profiles keep
            // their rates, and SetMaxFrameRate never resets these two because it does not touch
            // H264 profiles.
            m_H264_13SD_TxProfile.MaxFrameRate = nFrameRate;
            m_H264_13VGA_TxProfile.MaxFrameRate = nFrameRate;
        }
        /// <summary>
        /// Calls RefreshFormat on each of the nine static receive profiles. Because they are
        /// shared, calling this through any one instance refreshes them for all.
        /// </summary>
        public void InitializeRxCaps()
        {
            m_H261_RxProfile.RefreshFormat();
            m_H263_RxProfile.RefreshFormat();
            m_H2631998_RxProfile.RefreshFormat();
            m_H2631998VGA_RxProfile.RefreshFormat();

            m_H264_12_RxProfile.RefreshFormat();
            m_H264_12A_RxProfile.RefreshFormat();
            m_H264_13_RxProfile.RefreshFormat();
            m_H264_13VGA_RxProfile.RefreshFormat();
            m_H264_13SD_RxProfile.RefreshFormat();
        }
        /// <summary>
        /// Writes one frame rate into the four H261 and H263 receive profiles and all fourteen H261
        /// and H263 transmit profiles. nFps is stored exactly as passed. H264 profiles are left
        /// unchanged; their rates come only from ApplyH264VGAFrameRateRestriction and
        /// ApplyH264Restriction.
        /// </summary>
        public void SetMaxFrameRate( int nFps )
        {
            m_H261_RxProfile.MaxFrameRate = nFps;
            m_H263_RxProfile.MaxFrameRate = nFps;
            m_H2631998_RxProfile.MaxFrameRate = nFps;
            m_H2631998VGA_RxProfile.MaxFrameRate = nFps;

            m_H261QCIF_TxProfile.MaxFrameRate = nFps;
            m_H261CIF_TxProfile.MaxFrameRate = nFps;
            m_H263QCIF_TxProfile.MaxFrameRate = nFps;
            m_H263A_TxProfile.MaxFrameRate = nFps;
            m_H263B_TxProfile.MaxFrameRate = nFps;
            m_H2631998_QCIF_TxProfile.MaxFrameRate = nFps;
            m_H2631998_QCIF_F_TxProfile.MaxFrameRate = nFps;
            m_H2631998_CIF_NoAnnexes_TxProfile.MaxFrameRate = nFps;
            m_H2631998_CIF_T_TxProfile.MaxFrameRate = nFps;
            m_H2631998_CIF_FT_TxProfile.MaxFrameRate = nFps;
            m_H2631998_VGA_NoAnnexes_TxProfile.MaxFrameRate = nFps;
            m_H2631998_VGA_T_TxProfile.MaxFrameRate = nFps;
            m_H2631998_VGA_FT_TxProfile.MaxFrameRate = nFps;
            m_H2631998_VGA_FIT_TxProfile.MaxFrameRate = nFps;
            
        }
        /// <summary>
        /// Refreshes the formats of the listed H261 and H263 transmit profiles first, then the six
        /// H264 ones. Like InitializeRxCaps, it acts on the shared static objects.
        /// </summary>
        public void InitializeTxCaps()
        {

            m_H261QCIF_TxProfile.RefreshFormat();
            m_H261CIF_TxProfile.RefreshFormat();
            m_H263QCIF_TxProfile.RefreshFormat();
            m_H263A_TxProfile.RefreshFormat();
            m_H263B_TxProfile.RefreshFormat();
            m_H2631998_QCIF_TxProfile.RefreshFormat();
            m_H2631998_CIF_NoAnnexes_TxProfile.RefreshFormat();
            m_H2631998_CIF_T_TxProfile.RefreshFormat();
            m_H2631998_CIF_FT_TxProfile.RefreshFormat();
            m_H2631998_VGA_NoAnnexes_TxProfile.RefreshFormat();
            m_H2631998_VGA_T_TxProfile.RefreshFormat();
            m_H2631998_VGA_FT_TxProfile.RefreshFormat();
            m_H2631998_VGA_FIT_TxProfile.RefreshFormat();

            m_H264_10_TxProfile.RefreshFormat();
            m_H264_12_TxProfile.RefreshFormat();
            m_H264_12A_TxProfile.RefreshFormat();
            m_H264_13_TxProfile.RefreshFormat();
            m_H264_13VGA_TxProfile.RefreshFormat();
            m_H264_13SD_TxProfile.RefreshFormat();
        }

        #region QueryProfiles
        /// <summary>
        /// Returns the shared receive profile object for one receive enum value. The reference
        /// returned is the static profile itself, so a caller that changes it changes it for every
        /// manager. A value with no case logs an error and returns null, and that includes a
        /// combination of several bits. Callers must test the result.
        /// </summary>
        public MediaProfile GetRxVideoProfile(MC_RECEIVE_VIDEO_PROFILE nRxType)
        {
            MediaProfile prof = null;

            switch (nRxType)
            {
                case MC_RECEIVE_VIDEO_PROFILE.eMC_H261_VIDEO: prof = H261_RxProfile; break;
                case MC_RECEIVE_VIDEO_PROFILE.eMC_H263_VIDEO: prof = H263_RxProfile; break;
                case MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VIDEO: prof = H2631998_RxProfile; break;
                case MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VGA_VIDEO: prof = H2631998VGA_RxProfile; break;
                // eMC_H264_VIDEO maps to the level 1.2 profile. The per-instance level 1.0 and 1.1
                // clones cannot be reached through this lookup.
                case MC_RECEIVE_VIDEO_PROFILE.eMC_H264_VIDEO: prof = H264_12_RxProfile; break;
                case MC_RECEIVE_VIDEO_PROFILE.eMC_H264_12A_VIDEO: prof = H264_12A_RxProfile; break;
                case MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VIDEO: prof = H264_13_RxProfile; break;
                case MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VGA_VIDEO: prof = H264_13_VGA_RxProfile; break;
                case MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_SD_VIDEO: prof = H264_13_SD_RxProfile; break;
                default: LogError("GetRxVideoProfile - Unknown Profile Type - return Null Profile"); break;
            }
            return prof;
        
        }

        /// <summary>
        /// Builds the list of transmit profile names allowed for the codecs in rxProfiles. For each
        /// format it ORs in every transmit bit of that codec, then ANDs the union with
        /// nTxProfileMask. Example: formats H261 and H264 with a mask holding only the H264_12 and
        /// H261_CIF bits keep exactly those two bits, and TransmitVideoProfiles returns the H264
        /// 1.2 name followed by the H261 CIF name. Unknown codecs add nothing, and a repeated codec
        /// ORs the same bits again with no effect.
        /// </summary>
        public List<string> GetTxProfileList( List<MediaFormat> rxProfiles, uint nTxProfileMask )
        {
            uint nProfiles = 0;
            // If either guard fails, nProfiles stays zero and TransmitVideoProfiles turns that
            // into an empty list.
            if( rxProfiles.Capacity > 0 && nTxProfileMask > 0 )
            {
                IEnumerator<MediaFormat> it = rxProfiles.GetEnumerator();
                while( it.MoveNext() )
                {
                    MediaFormat curCodec = it.Current;

                    // Only the codec type is examined. Level, resolution and every other field of
                    // the MediaFormat play no part in which bits are set.
                    switch( curCodec.codec )
                    {
                        case CodecType.TYPE.H261:
                            nProfiles |= 
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_CIF_PROFILE |
				                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_QCIF_PROFILE;
                            break;
                        case CodecType.TYPE.H263:
                            nProfiles |= 
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_ANNEXF_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_NO_ANNEXES_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_QCIF_ANNEXF_PROFILE;
                            break;
                        // Both H263 variants fall through to one branch. A format of either type
                        // therefore enables the same ten H263 1998 transmit bits.
                        case CodecType.TYPE.H263_1998:
                        case CodecType.TYPE.H263_2000:
                            nProfiles |= 
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_ANNEX_F_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_NO_ANNEXES_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEX_FT_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXFT_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXT_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_NO_ANNEXES_PROFILE |
				                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFIT_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFT_PROFILE |
				                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXT_PROFILE |
				                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_NO_ANNEXES_PROFILE;
                            break;
                        // Any H264 format enables every H264 transmit bit from level 1.0 to 13SD,
                        // so the mask alone decides which levels remain.
                        case CodecType.TYPE.H264:
                            nProfiles |=
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_10_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12A_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13VGA_PROFILE |
                                (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13SD_PROFILE;
                            break;
                        default:
                            break;
                    }
                }
                // The mask is applied after the loop. The codec list can only narrow what
                // nTxProfileMask allows and can never add a bit the mask lacks.
                nProfiles = nTxProfileMask & nProfiles;
            }
            // The order of the returned names is fixed by TransmitVideoProfiles and does not
            // follow the order of rxProfiles.
            return TransmitVideoProfiles( nProfiles );
        }

        /// <summary>
        /// Receive counterpart of GetTxProfileList. Each codec ORs in its receive bits, the union
        /// is ANDed with nRxProfileMask, and ReceiveVideoProfiles converts the result to names.
        /// H264 adds all five H264 receive bits, and H263 1998 or 2000 adds both H263 1998 bits, so
        /// the mask decides which of those survive. Example: an H263 format with a mask lacking the
        /// eMC_H263_VIDEO bit yields an empty list.
        /// </summary>
        public List<string> GetRxProfileList( List<MediaFormat> rxProfiles, uint nRxProfileMask )
        {
            uint nProfiles = 0;
            if( rxProfiles.Capacity > 0 && nRxProfileMask > 0 )
            {
                IEnumerator<MediaFormat> it = rxProfiles.GetEnumerator();
                while( it.MoveNext() )
                {
                    MediaFormat curCodec = it.Current;

                    switch( curCodec.codec )
                    {
                        case CodecType.TYPE.H261:
                            nProfiles |= (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H261_VIDEO;
                            break;
                        case CodecType.TYPE.H263:
                            nProfiles |= (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H263_VIDEO;
                            break;
                        case CodecType.TYPE.H263_1998:
                        case CodecType.TYPE.H263_2000:
                            nProfiles |= (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VGA_VIDEO;
                            nProfiles |= (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VIDEO;
                            break;
                        case CodecType.TYPE.H264:
                            nProfiles |= (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_VIDEO;
                            nProfiles |= (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_12A_VIDEO;
                            nProfiles |= (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VIDEO;
                            nProfiles |= (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VGA_VIDEO;
                            nProfiles |= (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_SD_VIDEO;
                            break;
                        default:
                            break;
                    }
                }
                // As in the transmit version, masking last caps the result at nRxProfileMask.
                nProfiles = nRxProfileMask & nProfiles;
            }
            return ReceiveVideoProfiles( nProfiles );
        }

        /// <summary>
        /// Transmit counterpart of GetRxVideoProfile. It returns the static transmit profile for
        /// one enum value, or logs an error and returns null for a value with no case. The returned
        /// object is shared, so changes to it are seen by every manager.
        /// </summary>
        public MediaProfile GetTxVideoProfile(MC_TRANSMIT_VIDEO_PROFILE nTxType)
        {
            MediaProfile prof = null;
            switch (nTxType)
            {
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_CIF_PROFILE: prof = H261CIF_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_QCIF_PROFILE: prof = H261QCIF_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_QCIF_ANNEXF_PROFILE: prof = H263QCIF_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_NO_ANNEXES_PROFILE: prof = H263A_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_ANNEXF_PROFILE: prof = H263B_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_NO_ANNEXES_PROFILE: prof = H2631998QCIF_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_ANNEX_F_PROFILE: prof = H2631998QCIF_F_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_NO_ANNEXES_PROFILE: prof = H2631998CIF_NoAnnexes_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXT_PROFILE: prof = H2631998CIF_T_TxProfile; break;
                // This case falls through to the next one, so both CIF FT enum spellings return
                // the same H263 1998 CIF FT profile.
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEX_FT_PROFILE:
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXFT_PROFILE: prof = H2631998CIF_FT_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_NO_ANNEXES_PROFILE: prof = H2631998VGA_NoAnnexes_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXT_PROFILE: prof = H2631998VGA_T_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFT_PROFILE: prof = H2631998VGA_FT_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFIT_PROFILE: prof = H2631998VGA_FIT_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_10_PROFILE: prof = H264_10_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12_PROFILE: prof = H264_12_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12A_PROFILE: prof = H264_12A_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13_PROFILE: prof = H264_13_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13VGA_PROFILE: prof = H264_13VGA_TxProfile; break;
                case MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13SD_PROFILE: prof = H264_13SD_TxProfile; break;
                default: LogError("GetTxVideoProfile - Unknown Profile Type - return Null Profile"); break;
            }
            return prof;
        }

        /// <summary>
        /// Selects the first profile in info.ProfileList whose video format exists and has a
        /// positive subType, so the list's order is the preference order. It returns true right
        /// after calling SetSelectedTxProfile with that index. It returns false when no entry
        /// qualifies, including an empty list, and in that case it makes no selection call.
        /// </summary>
        public bool SelectPreferredTxProfile(VideoStreamInfo info)
        {
            for (int i = 0; i < info.ProfileList.Count; i++)
            {
                MediaProfile profile = info.ProfileList[i];
                // The null test on videoFormat comes first, so subType is read only when a video
                // format is present.
                if (profile.Format.videoFormat != null && profile.Format.videoFormat.subType > 0)
                {
                    info.SetSelectedTxProfile(i);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Produces a text listing of a mask for logs: a header with the mask in decimal, then one
        /// tab-indented profile name per line. Example: bTx false with only the eMC_H261_VIDEO bit
        /// set prints the receive header and one line holding the H261 CIF name. Bits the
        /// converters do not recognise produce no line, so the header value can hold more bits than
        /// the lines show.
        /// </summary>
        public string DumpProfiles( uint nMask, bool bTx )
        {
            List<string> profiles = null;
            string output;
            if( bTx )
            {
                output = "Transmit Profiles [" + nMask.ToString() + "]\n";
                profiles = TransmitVideoProfiles( nMask );
            }
            else
            {
                output = "Receive Profiles [" + nMask.ToString() + "]\n";
                profiles = ReceiveVideoProfiles( nMask );
            }
            foreach( string s in profiles )
            {
                output += "\t" + s + "\n";
            }
            return output;
        }

        /// <summary>
        /// Convert Bitmask values to a list of profiles
        /// </summary>
        public static List<string> TransmitVideoProfiles(uint nProfileMask)
        {
            // Check tx profile enums
            List<string> profiles = new List<string>();
            // Each known transmit bit adds one name. Bits are tested from H264 13SD down to H261
            // QCIF, so the list is always ordered from the highest profile to the lowest and never
            // names a profile twice. A zero mask returns an empty list.
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13SD_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H264_13SD);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13VGA_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H264_13VGA);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H26413);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12A_PROFILE) > 0)
                profiles.Add(Core.VideoProfileManager.H264_12A);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12_PROFILE) > 0)
                profiles.Add(Core.VideoProfileManager.H264_12);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_10_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H264_10);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFIT_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFIT);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFT_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFT);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXT_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexT);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_NO_ANNEXES_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_NoAnnexes);
            // The two H263 1998 CIF FT bits share one test. Either bit, or both, adds the single
            // CIF AnnexFT name once.
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXFT_PROFILE) > 0 ||
                (nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEX_FT_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexFT);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXT_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexT);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_NO_ANNEXES_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_NoAnnexes);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_ANNEX_F_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_1998_QCIF_AnnexF);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_NO_ANNEXES_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_1998_QCIF);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_ANNEXF_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_CIF_AnnexF);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_NO_ANNEXES_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_CIF_NoAnnexes);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_QCIF_ANNEXF_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_QCIF_AnnexF);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_CIF_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H261CIF);
            if ((nProfileMask & (uint)MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_QCIF_PROFILE) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H261QCIF);
            return profiles;
        }
        /// <summary>
        /// Convert Transmit Video Profile String into MC_TRANSMIT_VIDEO_PROFILE 
        /// </summary>
        public static MC_TRANSMIT_VIDEO_PROFILE TxVideoProfile(string sProfile)
        {
            // Starts at H261 QCIF, so a string matching no name returns eMC_H261_QCIF_PROFILE, the
            // same value the H261 QCIF name itself gives. A null string also matches no name. The
            // == operator compares strings by exact characters, so case and spacing must match the
            // VideoProfileManager constants.
            MC_TRANSMIT_VIDEO_PROFILE etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_QCIF_PROFILE;
            // The checks run from H264 down to H261, mirroring TransmitVideoProfiles, and the
            // first match wins. The H263 1998 CIF AnnexFT name converts back to the CIF_ANNEXFT
            // value only, never to CIF_ANNEX_FT.
            if (sProfile == VELNOLIA.Core.VideoProfileManager.H264_13SD)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13SD_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H264_13VGA)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13VGA_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H26413)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H264_12A)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12A_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H264_12)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H264_10)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_10_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFIT)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFIT_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFT)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFT_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexT)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXT_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_NoAnnexes)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_NO_ANNEXES_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexFT)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXFT_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexT)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXT_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_NoAnnexes)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_NO_ANNEXES_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_1998_QCIF_AnnexF)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_ANNEX_F_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_1998_QCIF)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_NO_ANNEXES_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_CIF_AnnexF)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_ANNEXF_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_CIF_NoAnnexes)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_NO_ANNEXES_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_QCIF_AnnexF)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_QCIF_ANNEXF_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H261CIF)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_CIF_PROFILE;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H261QCIF)
                etProfile = MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_QCIF_PROFILE;
            return etProfile;
        }

        /// <summary>
        /// Convert MC_TRANSMIT_VIDEO_PROFILE into TransmitVideoProfile String
        /// </summary>
        public static string TxVideoProfile(MC_TRANSMIT_VIDEO_PROFILE etProfile)
        {
            // Any enum value without a branch, including a combination of bits, yields the literal
            // Unknown. CIF_ANNEXFT and CIF_ANNEX_FT give the same name. Converting that name back
            // with the string overload returns CIF_ANNEXFT even when CIF_ANNEX_FT went in.
            string sProfile = "Unknown";
            if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13SD_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H264_13SD;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13VGA_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H264_13VGA;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H26413;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12A_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H264_12A;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H264_12;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_10_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H264_10;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFIT_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFIT;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFT_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFT;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXT_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexT;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_NO_ANNEXES_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_NoAnnexes;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXFT_PROFILE ||
                    etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEX_FT_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexFT;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXT_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexT;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_NO_ANNEXES_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_NoAnnexes;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_ANNEX_F_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_1998_QCIF_AnnexF;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_NO_ANNEXES_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_1998_QCIF;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_ANNEXF_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_CIF_AnnexF;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_NO_ANNEXES_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_CIF_NoAnnexes;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_QCIF_ANNEXF_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_QCIF_AnnexF;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_CIF_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H261CIF;
            else if (etProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_QCIF_PROFILE)
                sProfile = VELNOLIA.Core.VideoProfileManager.H261QCIF;
            return sProfile;
        }

        /// <summary>
        /// Get Receive Video Profile String from Enum
        /// </summary>
        public static string RxVideoProfile(MC_RECEIVE_VIDEO_PROFILE etProfile)
        {
            // Names each receive profile with a transmit-style profile name. The H263 1998 VGA
            // receive value gets the VGA AnnexFIT name, H263 1998 gets the 1998 CIF AnnexFT name,
            // and H263 gets the H263 CIF AnnexFT name. eMC_H264_VIDEO gets the H264 1.2 name and
            // H261 gets the H261 CIF name. Unlisted values return Unknown.
            string sProfile = "Unknown";
            if (etProfile == MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_SD_VIDEO)
                sProfile = VELNOLIA.Core.VideoProfileManager.H264_13SD;
            else if (etProfile == MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VGA_VIDEO)
                sProfile = VELNOLIA.Core.VideoProfileManager.H264_13VGA;
            else if (etProfile == MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VIDEO)
                sProfile = VELNOLIA.Core.VideoProfileManager.H26413;
            else if (etProfile == MC_RECEIVE_VIDEO_PROFILE.eMC_H264_12A_VIDEO)
                sProfile = VELNOLIA.Core.VideoProfileManager.H264_12A;
            else if (etProfile == MC_RECEIVE_VIDEO_PROFILE.eMC_H264_VIDEO)
                sProfile = VELNOLIA.Core.VideoProfileManager.H264_12;
            else if (etProfile == MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VGA_VIDEO)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFIT;
            else if (etProfile == MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VIDEO)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexFT;
            else if (etProfile == MC_RECEIVE_VIDEO_PROFILE.eMC_H263_VIDEO)
                sProfile = VELNOLIA.Core.VideoProfileManager.H263_CIF_AnnexFT;
            else if (etProfile == MC_RECEIVE_VIDEO_PROFILE.eMC_H261_VIDEO)
                sProfile = VELNOLIA.Core.VideoProfileManager.H261CIF;
            return sProfile;
        }

        /// <summary>
        /// Get MC_RECEIVE_VIDEO_PROFILE from Rx Profile String
        /// </summary>
        public static MC_RECEIVE_VIDEO_PROFILE RxVideoProfile(string sProfile)
        {
            // Strings that match no branch, including null, return eMC_H264_HP_VIDEO.
            // GetRxVideoProfile has no case for that value, so passing it on there logs an error
            // and gives null. Names with no receive enum here fall to this default, such as the
            // H264 1.0 name or the H263 QCIF AnnexF name.
            MC_RECEIVE_VIDEO_PROFILE etProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H264_HP_VIDEO;
            if (sProfile == VELNOLIA.Core.VideoProfileManager.H264_13SD)
                etProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_SD_VIDEO;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H264_13VGA)
                etProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VGA_VIDEO;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H26413)
                etProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VIDEO;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H264_12A)
                etProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H264_12A_VIDEO;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H264_12)
                etProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H264_VIDEO;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFIT)
                etProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VGA_VIDEO;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexFT)
                etProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VIDEO;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H263_CIF_AnnexF ||
                    sProfile == VELNOLIA.Core.VideoProfileManager.H263_CIF_NoAnnexes ||
                    sProfile == VELNOLIA.Core.VideoProfileManager.H263_CIF_AnnexFT)
                etProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H263_VIDEO;
            else if (sProfile == VELNOLIA.Core.VideoProfileManager.H261CIF ||
                    sProfile == VELNOLIA.Core.VideoProfileManager.H261QCIF ||
                    sProfile == VELNOLIA.Core.VideoProfileManager.H261CIF)
                etProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H261_VIDEO;
            return etProfile;
        }
        /// <summary>
        /// Convert Receive Video Profile mask to Profile list
        /// </summary>
        public static List<string> ReceiveVideoProfiles(uint nProfileMask)
        {
            // Check rx profile enums
            List<string> profiles = new List<string>();
            // Adds one name per set receive bit, checked from H264 13SD down to H261, so the
            // output keeps that fixed order. Each name is the one RxVideoProfile(enum) returns for
            // that bit. RxVideoProfile(string) maps every listed name back to its original bit, so
            // a list produced here converts back to the same mask.
            if ((nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_SD_VIDEO) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H264_13SD);
            if ((nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VGA_VIDEO) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H264_13VGA);
            if ((nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VIDEO) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H26413);
            if ((nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_12A_VIDEO) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H264_12A);
            if ((nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H264_VIDEO) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H264_12);
            if ((nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VGA_VIDEO) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFIT);
            if ((nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VIDEO) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexFT);
            if ((nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H263_VIDEO) > 0)
                // All H263 Rx decoders will be adjusted to support CIF_AnnexFT
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H263_CIF_AnnexFT);
            if ((nProfileMask & (uint)MC_RECEIVE_VIDEO_PROFILE.eMC_H261_VIDEO) > 0)
                profiles.Add(VELNOLIA.Core.VideoProfileManager.H261CIF);
            return profiles;
        }
        /// <summary>
        /// Determines RxProfile from TxProfile
        /// </summary>
        public static MC_RECEIVE_VIDEO_PROFILE DetermineRxProfile(MC_TRANSMIT_VIDEO_PROFILE nProfile)
        {
            // Maps a transmit profile to its receive profile. Each H264 level from 12A to 13SD
            // keeps its own receive profile, and levels 1.0 and 1.2 both map to eMC_H264_VIDEO.
            // The four H263 1998 VGA transmit profiles map to the 1998 VGA receive profile, and
            // the six H263 1998 QCIF and CIF ones map to the plain 1998 receive profile. The three
            // H263 profiles map to eMC_H263_VIDEO and both H261 ones to eMC_H261_VIDEO. A value
            // with no branch keeps the H261 starting value.
            MC_RECEIVE_VIDEO_PROFILE nRxProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H261_VIDEO;
            if (nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13SD_PROFILE)
            {
                nRxProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_SD_VIDEO;
            }
            else if (nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13VGA_PROFILE)
            {
                nRxProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VGA_VIDEO;
            }
            else if (nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_13_PROFILE)
            {
                nRxProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H264_13_VIDEO;
            }
            else if (nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12A_PROFILE)
            {
                nRxProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H264_12A_VIDEO;
            }
            else if (nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_12_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H264_10_PROFILE)
            {
                nRxProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H264_VIDEO;
            }
            else if (nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFIT_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXFT_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_ANNEXT_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_VGA_NO_ANNEXES_PROFILE)
            {
                nRxProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VGA_VIDEO;
            }
            else if ( nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_ANNEX_F_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_QCIF_NO_ANNEXES_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXFT_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEXT_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_NO_ANNEXES_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_1998_CIF_ANNEX_FT_PROFILE )
            {
                nRxProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H263_1998_VIDEO;
            }
            else if (nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_NO_ANNEXES_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_CIF_ANNEXF_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H263_QCIF_ANNEXF_PROFILE)
            {
                nRxProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H263_VIDEO;
            }
            else if (nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_CIF_PROFILE ||
                    nProfile == MC_TRANSMIT_VIDEO_PROFILE.eMC_H261_QCIF_PROFILE)
            {
                nRxProfile = MC_RECEIVE_VIDEO_PROFILE.eMC_H261_VIDEO;
            }
            return nRxProfile;
        }

        #endregion QueryProfiles

        #region Restrictions
        /// <summary>
        /// Narrows an H264 profile to the level a resolution restriction allows. A null profile or
        /// a null restriction logs a debug message and returns with nothing changed. Otherwise the
        /// restriction's frame rate is written first, whatever the profile's direction, and only
        /// receive profiles then get a new subType. A supported level with no case returns after
        /// the frame rate is set. prof is passed by ref but never reassigned, so callers see only
        /// changes made to the object itself.
        /// </summary>
        public void ApplyH264Restriction( ref DrataviaMediaProfile prof, H264VideoResolutions resRestriction )
        {
            // Unlike ApplyH263Restriction and ApplyH261Restriction, a null profile here is logged
            // and skipped instead of throwing.
            if (prof == null)
            {
                LogDebug("ApplyH264RxRestriction: Unable to apply to null profile");
                return;
            }

            if (resRestriction == null)
            {
                LogDebug("ApplyH264RxRestriction: Can't Apply Null Restriction - Leaving as unrestricted");
                return;
            }


            // This write comes before the direction check, so transmit profiles get the
            // restriction's frame rate even though the rest of the method skips them.
            prof.MaxFrameRate = resRestriction.GetFrameRate();

            // Profiles flagged as transmit codecs keep their subType.
            if (!prof.Format.videoFormat.isTxCodec)
            {
                switch (resRestriction.GetSupportedLevel())
                {
                    // default is written first, but a C# switch takes it only when no other case
                    // label matches.
                    default: return;

                    // Each level case copies the subType from the matching shared receive profile,
                    // but only when IsSubset reports prof as a subset of that profile; otherwise
                    // prof keeps its current subType. RefreshFormat is called after the subType
                    // write, so it runs with the new value.
                    case H264VideoResolutions.etSUPPORTED_LEVEL.eLEVEL_13SD:
                        if (prof.IsSubset(H264_13_SD_RxProfile))
                        {
                            prof.Format.videoFormat.subType = this.H264_13_SD_RxProfile.Format.videoFormat.subType;
                            prof.RefreshFormat();
                        }
                        break;

                    // eLEVEL_13VGA and eLEVEL_13VGA30 share one branch, so both take the 13VGA
                    // receive subType. Within this method they differ only through the frame rate
                    // the restriction returned above.
                    case H264VideoResolutions.etSUPPORTED_LEVEL.eLEVEL_13VGA:
                    case H264VideoResolutions.etSUPPORTED_LEVEL.eLEVEL_13VGA30:
                        if (prof.IsSubset(H264_13_VGA_RxProfile))
                        {
                            prof.Format.videoFormat.subType = this.H264_13_VGA_RxProfile.Format.videoFormat.subType;
                            prof.RefreshFormat();
                        }
                        break;

                    case H264VideoResolutions.etSUPPORTED_LEVEL.eLEVEL_13:
                        if (prof.IsSubset(H264_13_RxProfile))
                        {
                            prof.Format.videoFormat.subType = this.H264_13_RxProfile.Format.videoFormat.subType;
                            prof.RefreshFormat();
                        }
                        break;
                
                    case H264VideoResolutions.etSUPPORTED_LEVEL.eLEVEL_12A:
                        if (prof.IsSubset(H264_12A_RxProfile))
                        {
                            prof.Format.videoFormat.subType = this.H264_12A_RxProfile.Format.videoFormat.subType;
                            prof.RefreshFormat();
                        }
                        break;
                
                    case H264VideoResolutions.etSUPPORTED_LEVEL.eLEVEL_12:
                        if (prof.IsSubset(H264_12_RxProfile))
                        {
                            prof.Format.videoFormat.subType = this.H264_12_RxProfile.Format.videoFormat.subType;
                            prof.RefreshFormat();
                        }
                        break;
                    // Levels 1.1 and 1.0 have no shared receive profile of their own. The subset
                    // test uses this instance's clone, while the subType still comes from the
                    // level 1.2 profile. The level and codec string are written after
                    // RefreshFormat, so they are the last values set on prof.
                    case H264VideoResolutions.etSUPPORTED_LEVEL.eLEVEL_11:
                        if (prof.IsSubset(m_H264_11_RxProfile))
                        {   
                            prof.Format.videoFormat.subType = this.H264_12_RxProfile.Format.videoFormat.subType;
                            prof.RefreshFormat();
                            prof.Format.videoFormat.h264.level = H264Level.TYPE.H264LEVEL_1_1;
                            prof.Format.codecString = VELNOLIA.Core.VideoProfileManager.H264_11;
                        }
                        break;
                    // Example: a receive profile that passes the subset test against the level 1.0
                    // clone ends with the level 1.2 subType, level H264LEVEL_1_0 and the H264 1.0
                    // codec string.
                    case H264VideoResolutions.etSUPPORTED_LEVEL.eLEVEL_10:
                        if (prof.IsSubset(m_H264_10_RxProfile))
                        {
                            prof.Format.videoFormat.subType = this.H264_12_RxProfile.Format.videoFormat.subType;
                            prof.RefreshFormat();
                            prof.Format.videoFormat.h264.level = H264Level.TYPE.H264LEVEL_1_0;
                            prof.Format.codecString = VideoProfileManager.H264_10;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Applies H263 1998 resolution limits by adjusting the profile's minimum picture interval
        /// (MPI) values for VGA (held in customMPI), CIF and QCIF. A zero limit sets that MPI to 0,
        /// and a positive limit raises an enabled MPI to at least that value. A resolution already
        /// at MPI 0 stays at 0. Transmit profiles also get a frame rate of 30 divided by the
        /// adjusted MPI. A null profile or a null restriction logs a debug message and returns
        /// unchanged.
        /// </summary>
        public void ApplyH2631998Restriction( ref DrataviaMediaProfile prof, H2631998VideoResolutions resRestriction)
        {
            if (prof == null)
            {
                LogDebug("ApplyH2631998RxRestriction: Unable to apply to null profile");
                return;
            }

            if (resRestriction == null)
            {
                LogDebug("ApplyH2631998RxRestriction: Can't Apply Null Restriction - Leaving as unrestricted");
                return;
            }

            H263Format H263prof = prof.Format.videoFormat.h263;
			// -1 marks a resolution the restriction did not list. It differs from 0, which sets
			// that resolution's MPI to 0, and Math.Max with -1 leaves any positive MPI unchanged.
			int nVGA = -1, nCIF = -1, nQCIF = -1;
            // Keys other than VGA, CIF and QCIF are ignored. If a key appears more than once, the
            // last value read wins.
            foreach( KeyValuePair<H263VideoResolutions.etSUPPORTED_RESOLUTIONS,int> supportedRes in resRestriction.GetSupportedResolutions() )
            {
                switch( supportedRes.Key )
                {
                    case H263VideoResolutions.etSUPPORTED_RESOLUTIONS.eRES_VGA: nVGA = supportedRes.Value; break;
                    case H263VideoResolutions.etSUPPORTED_RESOLUTIONS.eRES_CIF: nCIF = supportedRes.Value; break;
                    case H263VideoResolutions.etSUPPORTED_RESOLUTIONS.eRES_QCIF: nQCIF = supportedRes.Value; break;
                    default: break;
                }
            }
            // Only when this is true do the steps below change MaxFrameRate.
            bool bTxDirection = prof.Format.videoFormat.isTxCodec;

            // When customMPI is null, the VGA limit is skipped entirely.
            if( H263prof.customMPI != null )
            {
                // A VGA limit of 0 sets the custom MPI to 0 whatever its current value.
                if( nVGA == 0 ) H263prof.customMPI.mpi = 0;
                else
                {
                    if( H263prof.customMPI.mpi > 0 ) 
                    {
                        // Example: customMPI 1 with a VGA limit of 2 becomes 2, and a transmit
                        // profile then gets 30 / 2 = 15 fps. Integer division rounds down, so an
                        // MPI of 4 gives 7 fps.
                        H263prof.customMPI.mpi = Math.Max( H263prof.customMPI.mpi, nVGA );
                        if( bTxDirection ) prof.MaxFrameRate = 30 / H263prof.customMPI.mpi;
                    }
               }
            }
            // The CIF and QCIF steps run after VGA, and each can overwrite MaxFrameRate. On a
            // transmit profile the final rate therefore comes from the last enabled resolution in
            // the order VGA, CIF, QCIF. Example: VGA MPI raised to 2, then CIF and QCIF at MPI 1
            // with no limit listed, ends at 30 fps, not 15.
            if( nCIF == 0 ) H263prof.cifMPI = 0;
            else
            {
                if( H263prof.cifMPI > 0 ) 
                {
                    H263prof.cifMPI = Math.Max( H263prof.cifMPI, nCIF );
                    if( bTxDirection ) prof.MaxFrameRate = 30 / H263prof.cifMPI;
                }
            }
            if( nQCIF == 0 ) H263prof.qcifMPI = 0;
            else
            {
                if( H263prof.qcifMPI > 0 )
                {
                    H263prof.qcifMPI = Math.Max( H263prof.qcifMPI, nQCIF );
                    if( bTxDirection ) prof.MaxFrameRate = 30 / H263prof.qcifMPI;
                }
            }
            return;
        }
        /// <summary>
        /// Applies the same MPI rules as ApplyH2631998Restriction, but for CIF and QCIF only, with
        /// no VGA step and no frame-rate change in either direction. A null profile throws an
        /// exception instead of logging; a null restriction logs and returns. Example: cifMPI 1
        /// with a CIF limit of 3 becomes 3, while a CIF limit of 0 sets cifMPI to 0.
        /// </summary>
        public void ApplyH263Restriction( ref DrataviaMediaProfile prof, H263VideoResolutions resRestriction )
        {
            if (prof == null)
            {
                throw new Exception("Unable to Apply to non Dratavia Media Profile");
            }

            if (resRestriction == null)
            {
                LogDebug("ApplyH263RxRestriction: Can't Apply Null Restriction - Leaving as unrestricted");
                return;
            }

            H263Format H263prof = prof.Format.videoFormat.h263;
			int nCIF = -1, nQCIF = -1;
            foreach( KeyValuePair<H263VideoResolutions.etSUPPORTED_RESOLUTIONS,int> supportedRes in resRestriction.GetSupportedResolutions() )
            {
                switch( supportedRes.Key )
                {
                    case H263VideoResolutions.etSUPPORTED_RESOLUTIONS.eRES_CIF: nCIF = supportedRes.Value; break;
                    case H263VideoResolutions.etSUPPORTED_RESOLUTIONS.eRES_QCIF: nQCIF = supportedRes.Value; break;
                    default: break;
                }
            }
            // An unlisted resolution keeps -1, which never equals 0 and loses to any positive MPI
            // in Math.Max, so that MPI is left as it was.
            if( nCIF == 0 ) H263prof.cifMPI = 0;
            else
            {
                if( H263prof.cifMPI > 0 ) 
                {
                    H263prof.cifMPI = Math.Max(H263prof.cifMPI, nCIF );
                }
            }
            if( nQCIF == 0 ) H263prof.qcifMPI = 0;
            else
            {
                if( H263prof.qcifMPI > 0 )
                {
                    H263prof.qcifMPI = Math.Max(H263prof.qcifMPI, nQCIF );
                }
            }
            return;
        }
        /// <summary>
        /// H261 version of the same rules, writing the CIF and QCIF MPI values of the profile's
        /// h261 format. The restriction's resolutions are keyed by the H263 resolution enum, so CIF
        /// and QCIF are matched through its members. A null profile throws, a null restriction logs
        /// and returns, and frame rates are not touched.
        /// </summary>
        public void ApplyH261Restriction( ref DrataviaMediaProfile prof, H261VideoResolutions resRestriction )
        {
            if (prof == null)
            {
                throw new Exception("Unable to Apply to non Dratavia Media Profile");
            }

            if (resRestriction == null)
            {
                LogDebug("ApplyH261RxRestriction: Can't Apply Null Restriction - Leaving as unrestricted");
                return;
            }

            H261Format H261prof = prof.Format.videoFormat.h261;
			int nCIF = -1, nQCIF = -1;
            foreach( KeyValuePair<H263VideoResolutions.etSUPPORTED_RESOLUTIONS,int> supportedRes in resRestriction.GetSupportedResolutions() )
            {
                switch( supportedRes.Key )
                {
                    case H263VideoResolutions.etSUPPORTED_RESOLUTIONS.eRES_CIF: nCIF = supportedRes.Value; break;
                    case H263VideoResolutions.etSUPPORTED_RESOLUTIONS.eRES_QCIF: nQCIF = supportedRes.Value; break;
                    default: break;
                }
            }
           if( nCIF == 0 ) H261prof.cifMPI = 0;
            else
            {
                // A zero MPI stays at zero even when a positive limit is given, so a restriction
                // can raise an MPI or set it to 0 but never turn a zero MPI back on.
                if( H261prof.cifMPI > 0 ) 
                {
                    H261prof.cifMPI = Math.Max(H261prof.cifMPI, nCIF );
                }
            }
            if( nQCIF == 0 ) H261prof.qcifMPI = 0;
            else
            {
                if( H261prof.qcifMPI > 0 )
                {
                    H261prof.qcifMPI = Math.Max(H261prof.qcifMPI, nQCIF );
                }
            }
            return;
        }
        #endregion Restrictions
    }
}
