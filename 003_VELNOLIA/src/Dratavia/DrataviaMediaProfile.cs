/*
 * Builds the video part of a media format from an MCSYSLib receive or transmit profile value,
 * filling in the codec, codec string, payload type, bit rate, picture-size MPIs, annexes and RTP
 * packetisation. The Rx and Tx dispatchers each set the isTxCodec flag and pick one builder per
 * enum value. Many builders first call a simpler builder and then overwrite only the fields that
 * differ, so the call order inside them matters. All builders write into the shared m_Format field
 * through a ref parameter and store a profile value in videoFormat.subType. RefreshFormat later
 * reads subType, together with isTxCodec, to rebuild the profile.
 */
using System;
using MCSYSLib;
using VELNOLIA.Core;

namespace VELNOLIA.Dratavia
{
	/// <summary>
	/// Relies on the base class for the Format property, the m_Format field, m_nMaxMPI and
	/// LogError, none of which are declared here.
	/// </summary>
	public class DrataviaMediaProfile : MediaProfile
	{
		/// <summary>
		/// Builds no profile, so the video fields stay as the base constructor leaves them until
		/// RefreshFormat runs.
		/// </summary>
		public DrataviaMediaProfile(VELNOLIA.XML.CodecType.TYPE nType)
			: base(nType)
		{
		}

		/// <summary>
		/// Runs the base constructor first and then the Rx builder, which sets isTxCodec to false
		/// and fills the fields for the given receive profile.
		/// </summary>
		public DrataviaMediaProfile(VELNOLIA.XML.CodecType.TYPE nType, MC_RECEIVE_VIDEO_PROFILE nRxProfile)
			: base(nType)
		{
			this.CreateRxProfile(nRxProfile);
		}

		/// <summary>
		/// Runs the base constructor first and then the Tx builder, which sets isTxCodec to true
		/// and fills the fields for the given transmit profile.
		/// </summary>
		public DrataviaMediaProfile(VELNOLIA.XML.CodecType.TYPE nType, MC_TRANSMIT_VIDEO_PROFILE nTxProfile)
			: base(nType)
		{
			this.CreateTxProfile(nTxProfile);
		}

		/// <summary>
		/// Wraps an existing format without rebuilding it. RefreshFormat can regenerate its fields
		/// from the isTxCodec flag and subType it already carries.
		/// </summary>
		public DrataviaMediaProfile(VELNOLIA.XML.MediaFormat format)
			: base(format)
		{
		}

		#region IMediaProfile overrides

		/// <summary>
		/// Rebuilds the format from its own stored state: isTxCodec picks which enum subType is
		/// cast back to. For example, isTxCodec true with subType holding MC_TRANSMIT_H261_CIF
		/// reruns CreateH261_CIF_TxProfile. An unmatched Tx value only logs an error, and an
		/// unmatched Rx value changes nothing but the flag.
		/// </summary>
		public override void RefreshFormat()
		{
			if(this.Format.videoFormat.isTxCodec)
			{
			  	this.CreateTxProfile((MC_TRANSMIT_VIDEO_PROFILE)this.Format.videoFormat.subType);
			}
			else
			{
				this.CreateRxProfile((MC_RECEIVE_VIDEO_PROFILE)this.Format.videoFormat.subType);
			}
		}

		public override MediaProfile Clone()
		{
			// MemberwiseClone copies references only, so without the next line the clone and this
			// profile would share one format object.
			DrataviaMediaProfile clone = (DrataviaMediaProfile)this.MemberwiseClone();
			clone.m_Format = (VELNOLIA.XML.MediaFormat)m_Format.DeepClone();
			return clone;	
		}

		#endregion

		#region CreateRxProfile Methods

		/// <summary>
		/// Sets up the video format based on a dratavia Rx profile
		/// </summary>
		/// <param name="nRxProfile">The dratavia Rx profile</param>
		private void CreateRxProfile(MC_RECEIVE_VIDEO_PROFILE nRxProfile)
		{
			// Set before the switch. Because the switch has no default case, an unknown receive
			// profile leaves every other field as it was.
			this.Format.videoFormat.isTxCodec = false;
			switch (nRxProfile)
			{
				case MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H261_QCIF_CIF:
					CreateH261RxProfile(ref m_Format);
					break;
				case MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H263_CIF_QCIF_CIF4:
					this.CreateH263RxProfile(ref m_Format);
					break;
				case MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H263_CIF_QCIF_CIF4_SQCIF:
					this.CreateH2631998_RxProfile(ref m_Format);
					break;
				case MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H263_CIF_QCIF_CIF4_SQCIF_VGA:
					this.CreateH2631998_VGA_RxProfile(ref m_Format);
					break;
				case MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H264_QCIF_CIF_12:
					this.CreateH264_12_RxProfile(ref m_Format);
					break;
				case MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H264_QCIF_CIF_12_A:
					this.CreateH264_12A_RxProfile(ref m_Format);
					break;
				case MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H264_QCIF_CIF_13:
					this.CreateH264_13_RxProfile(ref m_Format);
					break;
				case MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H264_QCIF_CIF_13_VGA:
					this.CreateH264_13_VGA_RxProfile(ref m_Format);
					break;
				case MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H264_QCIF_CIF_13_SD:
					this.CreateH264_13_SD_RxProfile(ref m_Format);
					break;
			}
		}

		/// <summary>
		/// Allows both CIF and QCIF at the same MPI, clamped to at least 1: an m_nMaxMPI of 0 gives
		/// 1, and an m_nMaxMPI of 3 gives 3.
		/// </summary>
		private void CreateH261RxProfile(ref VELNOLIA.XML.MediaFormat h261)
		{
			h261.codecString = VELNOLIA.Core.VideoProfileManager.H261CIF;
			h261.codec = VELNOLIA.XML.CodecType.TYPE.H261;
			h261.payloadType = this.GetPayloadType(VELNOLIA.XML.CodecType.TYPE.H261);
			h261.maxBitRate = 1920;
			h261.videoFormat.subType = (uint)MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H261_QCIF_CIF;
			h261.videoFormat.isTxCodec = false;
			h261.videoFormat.h261.cifMPI = System.Math.Max(m_nMaxMPI,1);
			h261.videoFormat.h261.qcifMPI = System.Math.Max(m_nMaxMPI,1);
			h261.videoFormat.h261.temporalSpatialTradeOffCapability = false;
			h261.videoFormat.h261.stillImageTransmission = false;
		}

		/// <summary>
		/// Serves as the base for both H.263 1998 Rx builders, which call it first and then
		/// overwrite the codec, string, payload type, subType and RFC[0].
		/// </summary>
		private void CreateH263RxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_CIF_AnnexFIT;
			h263.codec = VELNOLIA.XML.CodecType.TYPE.H263;
			h263.payloadType = this.GetPayloadType(VELNOLIA.XML.CodecType.TYPE.H263);
			h263.maxBitRate = 1920;
			h263.videoFormat.subType = (uint)MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H263_CIF_QCIF_CIF4;
			h263.videoFormat.isTxCodec = false;
            h263.videoFormat.h263.cifMPI = System.Math.Max(m_nMaxMPI, 1);
            // Throughout these builders, 0 marks a picture size the profile does not set, while
            // sizes that are offered get an MPI of at least 1.
            h263.videoFormat.h263.cif4MPI = 0;
            h263.videoFormat.h263.qcifMPI = System.Math.Max(m_nMaxMPI, 1);
            h263.videoFormat.h263.sqcifMPI = 0;
			h263.videoFormat.h263.temporalSpatialTradeOffCapability = false;
			h263.videoFormat.h263.errorCompensation = false;
			// The annex order here is F, T, I, whereas the Tx FIT builder lists F, I, T.
			h263.videoFormat.h263.annexes = new VELNOLIA.XML.H263Annexes.TYPE[3];
			h263.videoFormat.h263.annexes[0] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXF;
			h263.videoFormat.h263.annexes[1] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXT;
			h263.videoFormat.h263.annexes[2] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXI;
			// Allocates a one-element RFC array. The 1998 builders assign RFC[0] in place, so they
			// must run this method first.
			h263.videoFormat.h263.RFC = new VELNOLIA.XML.H263RTPRFC.TYPE[1];
			h263.videoFormat.h263.RFC[0] = VELNOLIA.XML.H263RTPRFC.TYPE.H263RFC_2190;
        }

		private void CreateH2631998_RxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			this.CreateH263RxProfile(ref h263);
			// These assignments must come after the base call, which would otherwise reset them to
			// plain H.263 values with payload type 34.
			h263.codec = VELNOLIA.XML.CodecType.TYPE.H263_1998;
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexFIT;
			h263.payloadType = this.GetPayloadType(VELNOLIA.XML.CodecType.TYPE.H263_1998);
			h263.videoFormat.subType = (uint)MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H263_CIF_QCIF_CIF4_SQCIF;
			h263.videoFormat.h263.RFC[0] = VELNOLIA.XML.H263RTPRFC.TYPE.H263RFC_2429;
		}

		private void CreateH2631998_VGA_RxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			this.CreateH2631998_RxProfile(ref h263);
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFIT;
			h263.videoFormat.subType = (uint)MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H263_CIF_QCIF_CIF4_SQCIF_VGA;
			// A fresh CustomMPI adds a 640x480 custom picture size at the same clamped MPI as CIF
			// and QCIF.
			h263.videoFormat.h263.customMPI = new VELNOLIA.XML.CustomMPI();
			h263.videoFormat.h263.customMPI.mpi = System.Math.Max(m_nMaxMPI,1);
			h263.videoFormat.h263.customMPI.xMax = 640;
			h263.videoFormat.h263.customMPI.yMax = 480;
		}

		/// <summary>
		/// Is not reached from CreateRxProfile. Only CreateH264_10_TxProfile calls it, and that
		/// method overwrites subType afterwards.
		/// </summary>
		private void CreateH264_10_RxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			h264.codecString = VELNOLIA.Core.VideoProfileManager.H264_10;
			h264.codec = VELNOLIA.XML.CodecType.TYPE.H264;
			h264.payloadType = this.GetPayloadType(VELNOLIA.XML.CodecType.TYPE.H264);
			h264.maxBitRate = 64;
			h264.videoFormat.isTxCodec = false;
			h264.videoFormat.subType = (uint)MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H264_QCIF_CIF_12;
			h264.videoFormat.h264.profile = VELNOLIA.XML.H264Profile.TYPE.BASELINE;
			h264.videoFormat.h264.level = VELNOLIA.XML.H264Level.TYPE.H264LEVEL_1_0;
			h264.videoFormat.h264.customMaxMBPS = 0;
			h264.videoFormat.h264.customMaxFS = 0;
			h264.videoFormat.h264.customMaxDPB = 0;
			h264.videoFormat.h264.customMaxBR = 0;
			h264.videoFormat.h264.customMaxCPB = 0;
		}

		/// <summary>
		/// Serves as the base for the 12A Rx builder and for the 12 and 12A Tx builders.
		/// </summary>
		private void CreateH264_12_RxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			h264.codecString = VELNOLIA.Core.VideoProfileManager.H264_12;
			h264.codec = VELNOLIA.XML.CodecType.TYPE.H264;
			h264.payloadType = this.GetPayloadType(VELNOLIA.XML.CodecType.TYPE.H264);
			h264.maxBitRate = 384;
			h264.videoFormat.isTxCodec = false;
			h264.videoFormat.subType = (uint)MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H264_QCIF_CIF_12;
			h264.videoFormat.h264.profile = VELNOLIA.XML.H264Profile.TYPE.BASELINE;
			h264.videoFormat.h264.level = VELNOLIA.XML.H264Level.TYPE.H264LEVEL_1_2;
			// The custom limits are reset to 0 because builders write into the reused m_Format, so
			// values such as 20000 from an earlier VGA or SD build would otherwise remain.
			h264.videoFormat.h264.customMaxMBPS = 0;
			h264.videoFormat.h264.customMaxFS = 0;
			h264.videoFormat.h264.customMaxDPB = 0;
			h264.videoFormat.h264.customMaxBR = 0;
			h264.videoFormat.h264.customMaxCPB = 0;
		}

		private void CreateH264_12A_RxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			// Starts from level 1.2 at 384, then raises maxBitRate to 512 and customMaxMBPS from 0
			// to 10000. Everything else stays as the 12 builder set it.
			this.CreateH264_12_RxProfile(ref h264);
			h264.codecString = VELNOLIA.Core.VideoProfileManager.H264_12A;
			h264.maxBitRate = 512;
			h264.videoFormat.subType = (uint)MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H264_QCIF_CIF_12_A;
			h264.videoFormat.h264.customMaxMBPS = 10000;
		}

		/// <summary>
		/// Serves as the base for the 13 VGA and SD builders, which keep its baseline profile and
		/// level 1.3.
		/// </summary>
		private void CreateH264_13_RxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			h264.codecString = VELNOLIA.Core.VideoProfileManager.H26413;
			h264.codec = VELNOLIA.XML.CodecType.TYPE.H264;
			h264.payloadType = this.GetPayloadType(VELNOLIA.XML.CodecType.TYPE.H264);
			h264.maxBitRate = 768;
			h264.videoFormat.isTxCodec = false;
			h264.videoFormat.subType = (uint)MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H264_QCIF_CIF_13;
			h264.videoFormat.h264.profile = VELNOLIA.XML.H264Profile.TYPE.BASELINE;
			h264.videoFormat.h264.level = VELNOLIA.XML.H264Level.TYPE.H264LEVEL_1_3;
			h264.videoFormat.h264.customMaxMBPS = 0;
			h264.videoFormat.h264.customMaxFS = 0;
			h264.videoFormat.h264.customMaxDPB = 0;
			h264.videoFormat.h264.customMaxBR = 0;
			h264.videoFormat.h264.customMaxCPB = 0;
		}

		private void CreateH264_13_VGA_RxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			// Differs from the SD builder only in customMaxFS, 1280 here against 1792. Both raise
			// maxBitRate from 768 to 1920 and set customMaxBR to the same 1920.
			this.CreateH264_13_RxProfile(ref h264);
			h264.codecString = VELNOLIA.Core.VideoProfileManager.H264_13VGA;
			h264.videoFormat.subType = (uint)MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H264_QCIF_CIF_13_VGA;
			h264.maxBitRate = 1920;
			h264.videoFormat.h264.customMaxMBPS = 20000;
			h264.videoFormat.h264.customMaxFS = 1280;
			h264.videoFormat.h264.customMaxDPB = 0;
			h264.videoFormat.h264.customMaxBR = 1920;
			h264.videoFormat.h264.customMaxCPB = 0;
		}

		private void CreateH264_13_SD_RxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			this.CreateH264_13_RxProfile(ref h264);
			h264.codecString = VELNOLIA.Core.VideoProfileManager.H264_13SD;
			h264.videoFormat.subType = (uint)MC_RECEIVE_VIDEO_PROFILE.MC_RECEIVE_H264_QCIF_CIF_13_SD;
			h264.maxBitRate = 1920;
			h264.videoFormat.h264.customMaxMBPS = 20000;
			h264.videoFormat.h264.customMaxFS = 1792;
			h264.videoFormat.h264.customMaxDPB = 0;
			h264.videoFormat.h264.customMaxBR = 1920;
			h264.videoFormat.h264.customMaxCPB = 0;
		}

		/// <summary>
		/// Maps a codec to an RTP payload type: 31 and 34 are the static values for H.261 and
		/// H.263, while 108 and 109 lie in the dynamic range 96 to 127. For example, H263_1998
		/// gives 108.
		/// </summary>
		private int GetPayloadType(VELNOLIA.XML.CodecType.TYPE codec)
		{
			int nVal = 0;
			switch(codec)
			{
				case VELNOLIA.XML.CodecType.TYPE.H261:
				{
					nVal = 31;
					break;
				}
				case VELNOLIA.XML.CodecType.TYPE.H263:
				{
					nVal = 34;
					break;
				}
				case VELNOLIA.XML.CodecType.TYPE.H263_1998:
				{
					nVal = 108;
					break;
				}
				case VELNOLIA.XML.CodecType.TYPE.H264:
				{
					nVal = 109;
					break;
				}
			}
			// Any codec without a case returns 0.
			return nVal;
		}
		#endregion

		#region CreateTxProfile Methods

		/// <summary>
		/// Sets up the video format based on a dratavia Tx profile
		/// </summary>
		/// <param name="nTxProfile">The dratavia Tx profile</param>
		private void CreateTxProfile(MC_TRANSMIT_VIDEO_PROFILE nTxProfile)
		{
			// The flag is set both before and after the switch. The H264 Tx cases call Rx builders
			// that write isTxCodec = false into m_Format, and the second assignment restores it.
			this.Format.videoFormat.isTxCodec = true;
			switch (nTxProfile)
			{
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H261_QCIF:
					CreateH261_QCIF_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H261_CIF:
					CreateH261_CIF_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_QCIF_ANNEX_F:
					this.CreateH263QCIF_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_CIF_NO_ANNEXES:
					this.CreateH263CIF_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_CIF_ANNEX_F:
					this.CreateH263CIF_F_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_QCIF_NO_ANNEXES:
					this.CreateH2631998_QCIF_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_QCIF_ANNEX_F:
					this.CreateH2631998_QCIF_F_TxProfile(ref m_Format);
					break;
				// Both annex values share one builder, which stores MC_TRANSMIT_H263_1998_CIF_FT
				// in subType. A later RefreshFormat therefore rebuilds either one as the FT case.
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_CIF_FT:
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_CIF_ANNEXES_F_I_T:
					this.CreateH2631998_CIF_FT_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_CIF_ANNEX_T:
					this.CreateH2631998_CIF_T_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_CIF_NO_ANNEXES:
					this.CreateH2631998_CIF_NoAnnexes_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_4CIF_ANNEXES_F_I_T:
					this.CreateH2631998VGA_FIT_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_4CIF_ANNEXES_F_T:
					this.CreateH2631998VGA_FT_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_4CIF_ANNEX_T:
					this.CreateH2631998VGA_T_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_4CIF_NO_ANNEXES:
					this.CreateH2631998VGA_NoAnnexes_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_10:
					this.CreateH264_10_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_12:
					this.CreateH264_12_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_12_A:
					this.CreateH264_12A_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_13:
					this.CreateH264_13_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_13_VGA:
					this.CreateH264_13_VGA_TxProfile(ref m_Format);
					break;
				case MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_13_SD:
					this.CreateH264_13_SD_TxProfile(ref m_Format);
					break;
				// An unknown transmit profile is logged under the Dratavia category and leaves the
				// format's other fields unchanged.
				default:
					this.LogError(VELNOLIA.Core.etVELNOLIALogCat.DRATAVIA,"DrataviaMediaProfile - Unknown Sub Type");
					break;
			}
			this.Format.videoFormat.isTxCodec = true;
		}

		/// <summary>
		/// Offers QCIF only: cifMPI is 0 and qcifMPI is clamped to at least 1. payloadType is not
		/// assigned here or in the other H.261 and plain H.263 Tx builders, so it keeps whatever
		/// value the format already held.
		/// </summary>
		private void CreateH261_QCIF_TxProfile(ref VELNOLIA.XML.MediaFormat h261)
		{
			h261.codecString = VELNOLIA.Core.VideoProfileManager.H261QCIF;
			h261.codec = VELNOLIA.XML.CodecType.TYPE.H261;
			h261.maxBitRate = 1920;
			h261.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H261_QCIF;
			h261.videoFormat.h261.cifMPI = 0;
			h261.videoFormat.h261.qcifMPI = System.Math.Max(m_nMaxMPI,1);
			h261.videoFormat.h261.temporalSpatialTradeOffCapability = false;
			h261.videoFormat.h261.stillImageTransmission = false;
			h261.videoFormat.h261.videoBadMBsCap = false;
		}

		private void CreateH261_CIF_TxProfile(ref VELNOLIA.XML.MediaFormat h261)
		{
			h261.codecString = VELNOLIA.Core.VideoProfileManager.H261CIF;
			h261.codec = VELNOLIA.XML.CodecType.TYPE.H261;
			h261.maxBitRate = 1920;
			h261.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H261_CIF;
			h261.videoFormat.h261.cifMPI = System.Math.Max(m_nMaxMPI,1);
			h261.videoFormat.h261.qcifMPI = 0;
			h261.videoFormat.h261.temporalSpatialTradeOffCapability = false;
			h261.videoFormat.h261.stillImageTransmission = false;
			h261.videoFormat.h261.videoBadMBsCap = false;
		}

		/// <summary>
		/// Sets annexes to null, whereas the 1998 no-annex CIF builder uses an empty array, so code
		/// reading annexes may see either.
		/// </summary>
		private void CreateH263QCIF_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_QCIF_AnnexF;
			h263.codec = VELNOLIA.XML.CodecType.TYPE.H263;
			h263.maxBitRate = 1920;
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_QCIF_ANNEX_F;
			h263.videoFormat.h263.cifMPI = 0;
			h263.videoFormat.h263.qcifMPI = System.Math.Max(m_nMaxMPI,1);
			h263.videoFormat.h263.annexes = null;
			h263.videoFormat.h263.RFC = new VELNOLIA.XML.H263RTPRFC.TYPE[1];
			h263.videoFormat.h263.RFC[0] = VELNOLIA.XML.H263RTPRFC.TYPE.H263RFC_2190;
		            

		}

		private void CreateH263CIF_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_CIF_NoAnnexes;
			h263.codec = VELNOLIA.XML.CodecType.TYPE.H263;
			h263.maxBitRate = 1920;
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_CIF_NO_ANNEXES;
			h263.videoFormat.h263.cifMPI = System.Math.Max(m_nMaxMPI,1);
			h263.videoFormat.h263.qcifMPI = 0;
			h263.videoFormat.h263.annexes = null;
			h263.videoFormat.h263.RFC = new VELNOLIA.XML.H263RTPRFC.TYPE[1];
			h263.videoFormat.h263.RFC[0] = VELNOLIA.XML.H263RTPRFC.TYPE.H263RFC_2190;
		}

		private void CreateH263CIF_F_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			// Reuses the CIF no-annex setup and replaces its null annexes with a single annex F.
			this.CreateH263CIF_TxProfile(ref h263);
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_CIF_AnnexF;
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_CIF_ANNEX_F;
			h263.videoFormat.h263.annexes = new VELNOLIA.XML.H263Annexes.TYPE[1];
			h263.videoFormat.h263.annexes[0] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXF;
		}

		/// <summary>
		/// Builds on the H.263 QCIF Tx setup, then switches the codec, sets payload type 108, and
		/// sets RFC[0] to 2429 in the array that builder allocated.
		/// </summary>
		private void CreateH2631998_QCIF_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			this.CreateH263QCIF_TxProfile(ref h263);
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_1998_QCIF;
			h263.codec = VELNOLIA.XML.CodecType.TYPE.H263_1998;
			h263.payloadType = this.GetPayloadType(VELNOLIA.XML.CodecType.TYPE.H263_1998);
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_QCIF_NO_ANNEXES;
			h263.videoFormat.h263.annexes = null;
			h263.videoFormat.h263.RFC[0] = VELNOLIA.XML.H263RTPRFC.TYPE.H263RFC_2429;
		}

		private void CreateH2631998_QCIF_F_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			// Keeps everything from the 1998 QCIF builder and replaces its null annexes with a
			// single annex F.
			this.CreateH2631998_QCIF_TxProfile(ref h263);
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_1998_QCIF_AnnexF;
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_QCIF_ANNEX_F;
			h263.videoFormat.h263.annexes = new VELNOLIA.XML.H263Annexes.TYPE[1];
			h263.videoFormat.h263.annexes[0] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXF;
		}

		/// <summary>
		/// Serves as the base for the 1998 CIF annex-T, CIF F-T and VGA Tx builders. It takes the
		/// H.263 CIF setup (cifMPI of at least 1, qcifMPI of 0) and moves it to H.263 1998 with
		/// payload type 108 and RFC 2429.
		/// </summary>
		private void CreateH2631998_CIF_NoAnnexes_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			this.CreateH263CIF_TxProfile(ref h263);
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_NoAnnexes;
			h263.codec = VELNOLIA.XML.CodecType.TYPE.H263_1998;
			h263.payloadType = this.GetPayloadType(VELNOLIA.XML.CodecType.TYPE.H263_1998);
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_CIF_NO_ANNEXES;
			// Uses an empty array rather than null. The annex variants replace it with a new array
			// of one, two or three entries.
			h263.videoFormat.h263.annexes = new VELNOLIA.XML.H263Annexes.TYPE[0];
			h263.videoFormat.h263.RFC[0] = VELNOLIA.XML.H263RTPRFC.TYPE.H263RFC_2429;
		}

		private void CreateH2631998_CIF_T_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			this.CreateH2631998_CIF_NoAnnexes_TxProfile(ref h263);
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexT;
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_CIF_ANNEX_T;
			h263.videoFormat.h263.annexes = new VELNOLIA.XML.H263Annexes.TYPE[1];
			h263.videoFormat.h263.annexes[0] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXT;
		}

		private void CreateH2631998_CIF_FT_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			this.CreateH2631998_CIF_NoAnnexes_TxProfile(ref h263);
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_1998_CIF_AnnexFT;
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_CIF_FT;
			h263.videoFormat.h263.annexes = new VELNOLIA.XML.H263Annexes.TYPE[2];
			h263.videoFormat.h263.annexes[0] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXF;
			h263.videoFormat.h263.annexes[1] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXT;
		}

		/// <summary>
		/// Zeroes the CIF MPI inherited from the CIF builder so that only the 640x480 custom size
		/// is offered at the clamped MPI; for example, an m_nMaxMPI of 0 yields a customMPI.mpi of
		/// 1.
		/// </summary>
		private void CreateH2631998VGA_NoAnnexes_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			this.CreateH2631998_CIF_NoAnnexes_TxProfile(ref h263);
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_NoAnnexes;
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_4CIF_NO_ANNEXES;
			h263.videoFormat.h263.cifMPI = 0;
			h263.videoFormat.h263.qcifMPI = 0;
			h263.videoFormat.h263.customMPI = new VELNOLIA.XML.CustomMPI();
			h263.videoFormat.h263.customMPI.mpi = System.Math.Max(m_nMaxMPI,1);
			h263.videoFormat.h263.customMPI.xMax = 640;
			h263.videoFormat.h263.customMPI.yMax = 480;
		}

		private void CreateH2631998VGA_T_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			// Each VGA annex variant starts from the no-annex VGA setup and only swaps the codec
			// string, subType and annex array.
			this.CreateH2631998VGA_NoAnnexes_TxProfile(ref h263);
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexT;
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_4CIF_ANNEX_T;
			h263.videoFormat.h263.annexes = new VELNOLIA.XML.H263Annexes.TYPE[1];
			h263.videoFormat.h263.annexes[0] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXT;
		}

		private void CreateH2631998VGA_FT_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			this.CreateH2631998VGA_NoAnnexes_TxProfile(ref h263);
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFT;
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_4CIF_ANNEXES_F_T;
			h263.videoFormat.h263.annexes = new VELNOLIA.XML.H263Annexes.TYPE[2];
			h263.videoFormat.h263.annexes[0] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXF;
			h263.videoFormat.h263.annexes[1] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXT;
		}

		private void CreateH2631998VGA_FIT_TxProfile(ref VELNOLIA.XML.MediaFormat h263)
		{
			this.CreateH2631998VGA_NoAnnexes_TxProfile(ref h263);
			h263.codecString = VELNOLIA.Core.VideoProfileManager.H263_1998_VGA_AnnexFIT;
			h263.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H263_1998_4CIF_ANNEXES_F_I_T;
			// The annex order is F, I, T, unlike the Rx builder's F, T, I.
			h263.videoFormat.h263.annexes = new VELNOLIA.XML.H263Annexes.TYPE[3];
			h263.videoFormat.h263.annexes[0] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXF;
			h263.videoFormat.h263.annexes[1] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXI;
			h263.videoFormat.h263.annexes[2] = VELNOLIA.XML.H263Annexes.TYPE.H263ANNEXT;
		}

		/// <summary>
		/// The H264 Tx builders reuse the matching Rx builder, including its bit rate and custom
		/// limits, and only replace subType. CreateTxProfile sets isTxCodec back to true
		/// afterwards.
		/// </summary>
		private void CreateH264_10_TxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			this.CreateH264_10_RxProfile(ref h264);
			h264.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_10;
		}

		private void CreateH264_12_TxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			this.CreateH264_12_RxProfile(ref h264);
			h264.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_12;
		}

		private void CreateH264_12A_TxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			this.CreateH264_12A_RxProfile(ref h264);
			h264.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_12_A;
		}

		private void CreateH264_13_TxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			this.CreateH264_13_RxProfile(ref h264);
			h264.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_13;
		}

		private void CreateH264_13_VGA_TxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			this.CreateH264_13_VGA_RxProfile(ref h264);
			h264.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_13_VGA;
		}

		private void CreateH264_13_SD_TxProfile(ref VELNOLIA.XML.MediaFormat h264)
		{
			this.CreateH264_13_SD_RxProfile(ref h264);
			h264.videoFormat.subType = (uint)MC_TRANSMIT_VIDEO_PROFILE.MC_TRANSMIT_H264_QCIF_13_SD;
			h264.videoFormat.h264.customMaxMBPS = 20000;
			h264.videoFormat.h264.customMaxFS = 1792;
		}
		#endregion

	}
}
