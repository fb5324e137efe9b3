/*
 * Translates encryption setting values to text labels and back through two static methods that
 * share no state. The SRTP labels spell out the member names exactly, while the first four values
 * use short labels. UNDEFINED has no label but UNKNOWN does, so UNKNOWN survives a round trip as
 * "unknown" while UNDEFINED is written as the empty string.
 */
namespace VELNOLIA.XML
{
	using System;

	public class EncryptionConfig
	{
		public enum TYPE
		{
			/// <summary>
			/// UNDEFINED (0) marks a value that was not set or could not be parsed, and it is
			/// distinct from UNKNOWN, which has its own label.
			/// </summary>
			UNDEFINED,
			UNKNOWN,
			NONE,
			AEA,
			AES,
			SRTP_AES_CM_128_UNAUTHENTICATED,
			SRTP_AES_CM_128_HMAC_SHA1_80,
			SRTP_AES_CM_128_HMAC_SHA1_32,
			SRTP_AES_F8_128_HMAC_SHA1_80,
			SRTP_UNENCRYPTED_HMAC_SHA1_80,
			SRTP_UNENCRYPTED_HMAC_SHA1_32,
			SRTP_UNENCRYPTED_UNAUTHENTICATED
		};

		/// <summary>
		/// Every member except UNDEFINED has a case, so only UNDEFINED and out-of-range casts reach
		/// the empty-string return.
		/// </summary>
		public static string GetNameFromType( TYPE eType )
		{
			switch( eType )
			{
				case TYPE.UNKNOWN:
					return "unknown";
				case TYPE.NONE:
					return "none";
				case TYPE.AEA:
					return "AEA";
				case TYPE.AES:
					return "AES";
				case TYPE.SRTP_AES_CM_128_UNAUTHENTICATED:
					return "SRTP_AES_CM_128_UNAUTHENTICATED";
				case TYPE.SRTP_AES_CM_128_HMAC_SHA1_80:
					return "SRTP_AES_CM_128_HMAC_SHA1_80";
				case TYPE.SRTP_AES_CM_128_HMAC_SHA1_32:
					return "SRTP_AES_CM_128_HMAC_SHA1_32";
				case TYPE.SRTP_AES_F8_128_HMAC_SHA1_80:
					return "SRTP_AES_F8_128_HMAC_SHA1_80";
				case TYPE.SRTP_UNENCRYPTED_HMAC_SHA1_80:
					return "SRTP_UNENCRYPTED_HMAC_SHA1_80";
				case TYPE.SRTP_UNENCRYPTED_HMAC_SHA1_32:
					return "SRTP_UNENCRYPTED_HMAC_SHA1_32";
				case TYPE.SRTP_UNENCRYPTED_UNAUTHENTICATED:
					return "SRTP_UNENCRYPTED_UNAUTHENTICATED";
			}
			
			return "";
		}

		/// <summary>
		/// Matching is exact and case-sensitive: "aes" returns UNDEFINED, not AES, and a null sName
		/// throws NullReferenceException before any test.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo( "unknown" ) == 0 ) 
			{
				return TYPE.UNKNOWN;
			}

			if ( sName.CompareTo( "none" ) == 0 ) 
			{
				return TYPE.NONE;
			}

			if ( sName.CompareTo( "AEA" ) == 0 ) 
			{
				return TYPE.AEA;
			}

			if ( sName.CompareTo( "AES" ) == 0 ) 
			{
				return TYPE.AES;
			}

			if ( sName.CompareTo( "SRTP_AES_CM_128_UNAUTHENTICATED" ) == 0 ) 
			{
				return TYPE.SRTP_AES_CM_128_UNAUTHENTICATED;
			}

			if ( sName.CompareTo( "SRTP_AES_CM_128_HMAC_SHA1_80" ) == 0 ) 
			{
				return TYPE.SRTP_AES_CM_128_HMAC_SHA1_80;
			}

			if ( sName.CompareTo( "SRTP_AES_CM_128_HMAC_SHA1_32" ) == 0 ) 
			{
				return TYPE.SRTP_AES_CM_128_HMAC_SHA1_32;
			}

			if ( sName.CompareTo( "SRTP_AES_F8_128_HMAC_SHA1_80" ) == 0 ) 
			{
				return TYPE.SRTP_AES_F8_128_HMAC_SHA1_80;
			}

			if ( sName.CompareTo( "SRTP_UNENCRYPTED_HMAC_SHA1_80" ) == 0 ) 
			{
				return TYPE.SRTP_UNENCRYPTED_HMAC_SHA1_80;
			}

			if ( sName.CompareTo( "SRTP_UNENCRYPTED_HMAC_SHA1_32" ) == 0 ) 
			{
				return TYPE.SRTP_UNENCRYPTED_HMAC_SHA1_32;
			}

			if ( sName.CompareTo( "SRTP_UNENCRYPTED_UNAUTHENTICATED" ) == 0 ) 
			{
				return TYPE.SRTP_UNENCRYPTED_UNAUTHENTICATED;
			}

			// Any unmatched label, including the empty string, maps here rather than to UNKNOWN.
			return TYPE.UNDEFINED;
		}
	}
}
