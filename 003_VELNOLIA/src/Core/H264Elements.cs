/*
 * Turns an H.264 format's level into a fixed set of limits: macroblock rate, frame size, picture
 * buffer, coded picture buffer and bit rate. Any positive custom value in the format then replaces
 * the level's figure. DecomposeElements fills the public fields and DumpElements prints them.
 */
using VELNOLIA.XML;

namespace VELNOLIA.Core {
	public class H264Elements : AVCLogger {
		#region H.264 Enums and Helper Classes
		private enum H264_CUSTOM_ELEMENTS {
			H264_CUSTOM_UNITS = 1000,
			H264_CUSTOM_MAXBR_CONVERTER = 1024,
			H264_NAL_UNITS = 1200,
			H264_CUSTOM_NAL_HRD = 30000
		};
		#endregion

		#region Data Members
		/// <summary>
		/// Filled by DecomposeElements; on a default-constructed object they all stay 0 until it
		/// runs.
		/// </summary>
		public H264Level.TYPE eLevel;
        public int MaxMBPS;
        public int MaxFS;
        public int MaxDPB;
        public int MaxCPB;
        public int MaxBR;
		#endregion

        public H264Elements() : base(etAVCLogCat.VIDEO_CORE) { }
        public H264Elements(MediaFormat format) : base(etAVCLogCat.VIDEO_CORE) {
			DecomposeElements(format);
		}

        /// <summary>
        /// Reads format.videoFormat.h264 with no null check, so format must carry an H.264
        /// description. Always returns true, even for an unknown level.
        /// </summary>
        public bool DecomposeElements(MediaFormat format) {
            H264Format h264 = format.videoFormat.h264;
            eLevel = h264.level;

			// An unknown level only logs an error and leaves the limits at their previous values
			// (0 for a fresh object) before the custom overrides apply.
			switch (h264.level) {
				case H264Level.TYPE.H264LEVEL_1_0:
					MaxMBPS = 1485;
					MaxFS = 99;
					MaxDPB = 148;
					MaxBR = 64;
					MaxCPB = 175;
					break;
				case H264Level.TYPE.H264LEVEL_1_1:
					MaxMBPS = 3000;
					MaxFS = 396;
					MaxDPB = 337;
					MaxBR = 192;
					MaxCPB = 500;
					break;
				case H264Level.TYPE.H264LEVEL_1_2:
					MaxMBPS = 6000;
					MaxFS = 396;
					MaxDPB = 891;
					MaxBR = 384;
					MaxCPB = 1000;
					break;
				case H264Level.TYPE.H264LEVEL_1_3:
					MaxMBPS = 11880;
					MaxFS = 396;
					MaxDPB = 891;
					MaxBR = 768;
					MaxCPB = 2000;
					break;
				case H264Level.TYPE.H264LEVEL_2_0:
					MaxMBPS = 11880;
					MaxFS = 396;
					MaxDPB = 891;
					MaxBR = 2000;
					MaxCPB = 2000;
					break;
				case H264Level.TYPE.H264LEVEL_2_1:
					MaxMBPS = 19800;
					MaxFS = 792;
					MaxDPB = 1782;
					MaxBR = 4000;
					MaxCPB = 4000;
					break;
				case H264Level.TYPE.H264LEVEL_2_2:
					MaxMBPS = 20250;
					MaxFS = 1620;
					MaxDPB = 3037;
					MaxBR = 4000;
					MaxCPB = 4000;
					break;
				case H264Level.TYPE.H264LEVEL_3_0:
					MaxMBPS = 40500;
					MaxFS = 1620;
					MaxDPB = 3037;
					MaxBR = 10000;
					MaxCPB = 10000;
					break;
				case H264Level.TYPE.H264LEVEL_3_1:
					MaxMBPS = 108000;
					MaxFS = 3600;
					MaxDPB = 6750;
					MaxBR = 14000;
					MaxCPB = 14000;
					break;
				case H264Level.TYPE.H264LEVEL_3_2:
					MaxMBPS = 216000;
					MaxFS = 5120;
					MaxDPB = 7680;
					MaxBR = 20000;
					MaxCPB = 20000;
					break;
				case H264Level.TYPE.H264LEVEL_4_0:
					MaxMBPS = 245760;
					MaxFS = 8192;
					MaxDPB = 12288;
					MaxBR = 20000;
					MaxCPB = 25000;
					break;
				case H264Level.TYPE.H264LEVEL_4_1:
					MaxMBPS = 245760;
					MaxFS = 8192;
					MaxDPB = 12288;
					MaxBR = 50000;
					MaxCPB = 62500;
					break;
				case H264Level.TYPE.H264LEVEL_4_2:
					MaxMBPS = 522240;
					MaxFS = 8704;
					MaxDPB = 13056;
					MaxBR = 50000;
					MaxCPB = 62500;
					break;
				case H264Level.TYPE.H264LEVEL_5_0:
					MaxMBPS = 589824;
					MaxFS = 22080;
					MaxDPB = 41310;
					MaxBR = 135000;
					MaxCPB = 135000;
					break;
				case H264Level.TYPE.H264LEVEL_5_1:
					MaxMBPS = 983040;
					MaxFS = 36864;
					MaxDPB = 69120;
					MaxBR = 240000;
					MaxCPB = 240000;
					break;
				default:
                    LogError("DecomposeElements: Unknown H.264 Level");
					break;
			}

			// A custom value wins only when it is above zero. For example, level 3.1 gives MaxFS
			// 3600, a customMaxFS of 8160 would replace it, and 0 or a negative value keeps 3600.
			if (h264.customMaxMBPS > 0) {
				MaxMBPS = h264.customMaxMBPS;
			}

			if (h264.customMaxFS > 0) {
				MaxFS = h264.customMaxFS;
			}

			if (h264.customMaxDPB > 0) {
				MaxDPB = h264.customMaxDPB;
			}

			if (h264.customMaxBR > 0) {
				MaxBR = h264.customMaxBR;
			}

			if (h264.customMaxCPB > 0) {
				MaxCPB = h264.customMaxCPB;
			}

			return true;
		}

		/// <summary>
		/// Every line, the last included, ends with a newline and a tab, so the text finishes with
		/// a trailing tab.
		/// </summary>
		public string DumpElements() {
			string sOut = "H.264 Elements\n\t";

			sOut += "Level " + eLevel + "\n\t";
			sOut += "MaxMBPS " + MaxMBPS + "\n\t";
			sOut += "MaxFS " + MaxFS + "\n\t";
			sOut += "MaxDPB " + MaxDPB + "\n\t";
			sOut += "MaxCPB " + MaxCPB + "\n\t";
			sOut += "MaxBR " + MaxBR + "\n\t";

			return sOut;
		}
	}
}
