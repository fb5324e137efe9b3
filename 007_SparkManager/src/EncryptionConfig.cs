/*
 * Converts each encryption setting to its text name and back. The two helpers are inverses for
 * every member: UNDEFINED writes as an empty string, and reading that empty string, or any text
 * not listed, yields UNDEFINED. Names for UNKNOWN and NONE are lowercase; the rest repeat the
 * member name exactly.
 */
using System;

namespace SparkManager
{
	public class EncryptionConfig
	{
		/// <summary>
		/// Numeric values are set explicitly, so reordering members does not change them. UNDEFINED
		/// (0) is also what a default-initialized field holds.
		/// </summary>
		public enum TYPE
		{
			UNDEFINED	 = 0,
			UNKNOWN		 = 1,
			NONE         = 2,
			AEA          = 3,
			AES          = 4,
			SRTP_AES_CM_128_UNAUTHENTICATED  = 5,
			SRTP_AES_CM_128_HMAC_SHA1_80     = 6,
			SRTP_AES_CM_128_HMAC_SHA1_32     = 7,
			SRTP_AES_F8_128_HMAC_SHA1_80     = 8,
			SRTP_UNENCRYPTED_HMAC_SHA1_80    = 9,
			SRTP_UNENCRYPTED_HMAC_SHA1_32    = 10,
			SRTP_UNENCRYPTED_UNAUTHENTICATED = 11
		}

		#region Enum Helpers

		/// <summary>
		/// Every member except UNDEFINED has a case. UNDEFINED, and any integer outside 0 to 11
		/// cast to TYPE, fall to the default and give an empty string.
		/// </summary>
		static public String GetNameFromType(TYPE eType)
		{
			switch (eType)
			{
				case TYPE.UNKNOWN:										return "unknown"								;
				case TYPE.NONE:											return "none"									;
				case TYPE.AEA:											return "AEA"									;
				case TYPE.AES:											return "AES"									;
				case TYPE.SRTP_AES_CM_128_UNAUTHENTICATED:				return "SRTP_AES_CM_128_UNAUTHENTICATED"		;
				case TYPE.SRTP_AES_CM_128_HMAC_SHA1_80:					return "SRTP_AES_CM_128_HMAC_SHA1_80"			;
				case TYPE.SRTP_AES_CM_128_HMAC_SHA1_32:					return "SRTP_AES_CM_128_HMAC_SHA1_32"			;
				case TYPE.SRTP_AES_F8_128_HMAC_SHA1_80:					return "SRTP_AES_F8_128_HMAC_SHA1_80"			;
				case TYPE.SRTP_UNENCRYPTED_HMAC_SHA1_80:				return "SRTP_UNENCRYPTED_HMAC_SHA1_80"			;
				case TYPE.SRTP_UNENCRYPTED_HMAC_SHA1_32:				return "SRTP_UNENCRYPTED_HMAC_SHA1_32"			;
				case TYPE.SRTP_UNENCRYPTED_UNAUTHENTICATED:				return "SRTP_UNENCRYPTED_UNAUTHENTICATED"		;

				default:												return ""										;
			}
		}

		/// <summary>
		/// Tests names in declaration order with case-sensitive CompareTo, and sName must not be
		/// null. For example "aes" matches nothing and returns UNDEFINED, while "AES" returns AES.
		/// </summary>
		static public TYPE GetTypeFromName(String sName)
		{
			if (sName.CompareTo("unknown") == 0)									return TYPE.UNKNOWN								;
			if (sName.CompareTo("none") == 0)										return TYPE.NONE								;
			if (sName.CompareTo("AEA") == 0)										return TYPE.AEA									;
			if (sName.CompareTo("AES") == 0)										return TYPE.AES									;
			if (sName.CompareTo("SRTP_AES_CM_128_UNAUTHENTICATED") == 0)			return TYPE.SRTP_AES_CM_128_UNAUTHENTICATED		;
			if (sName.CompareTo("SRTP_AES_CM_128_HMAC_SHA1_80") == 0)				return TYPE.SRTP_AES_CM_128_HMAC_SHA1_80		;
			if (sName.CompareTo("SRTP_AES_CM_128_HMAC_SHA1_32") == 0)				return TYPE.SRTP_AES_CM_128_HMAC_SHA1_32		;
			if (sName.CompareTo("SRTP_AES_F8_128_HMAC_SHA1_80") == 0)				return TYPE.SRTP_AES_F8_128_HMAC_SHA1_80		;
			if (sName.CompareTo("SRTP_UNENCRYPTED_HMAC_SHA1_80") == 0)				return TYPE.SRTP_UNENCRYPTED_HMAC_SHA1_80		;
			if (sName.CompareTo("SRTP_UNENCRYPTED_HMAC_SHA1_32") == 0)				return TYPE.SRTP_UNENCRYPTED_HMAC_SHA1_32		;
			if (sName.CompareTo("SRTP_UNENCRYPTED_UNAUTHENTICATED") == 0)			return TYPE.SRTP_UNENCRYPTED_UNAUTHENTICATED	;

			return TYPE.UNDEFINED;
		}

		#endregion
	}
}
