/*
 * Maps each codec enum value to its text label and back again through two static lookup methods
 * that share no state and need no call order. GetNameFromType turns a value into its label, and
 * GetTypeFromName matches a label against the same set of strings. For every value except
 * UNDEFINED the two calls round-trip: G729A gives "G729A", which gives G729A again. A value with
 * no label falls back to the empty string, and a label that matches nothing falls back to
 * UNDEFINED.
 */
namespace VELNOLIA.XML
{
	using System;

	public class CodecType
	{
		/// <summary>
		/// Members take implicit integers from 0 in declaration order, so H264 is 29 now, and
		/// inserting or reordering a member changes the number of every member after it.
		/// </summary>
		public enum TYPE
		{
			/// <summary>
			/// UNDEFINED is 0, so default(TYPE) and unassigned fields of this type hold it; it has
			/// no label of its own.
			/// </summary>
			UNDEFINED,
			NONE,
			NONSTD,
			G711ALAW_64K,
			G711ALAW_56K,
			G711ULAW_64K,
			G711ULAW_56K,
			G722_64K,
			G722_56K,
			G722_48K,
			G7231,
			G728,
			G729,
			G729A,
			IS11172,
			IS13818,
			G729AWSILSUPP,
			G729AB,
			G7231C,
			GSMFULLRATE,
			GSMHALFRATE,
			GSMENHANCEDFULLRATE,
			G726_32K,
			DTMF,
			G729B,
			H261,
			H263,
			H263_1998,
			H263_2000,
			H264,
		};

		/// <summary>
		/// A new member of TYPE needs a case here and a test in GetTypeFromName, or it is written
		/// as the empty string and read back as UNDEFINED.
		/// </summary>
		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.NONE :
					return "none";
				case TYPE.NONSTD :
					return "nonstd";
				case TYPE.G711ALAW_64K :
					return "G711Alaw 64k";
				case TYPE.G711ALAW_56K :
					return "G711Alaw 56k";
				case TYPE.G711ULAW_64K :
					return "G711Ulaw 64k";
				case TYPE.G711ULAW_56K :
					return "G711Ulaw 56k";
				case TYPE.G722_64K :
					return "G722 64k";
				case TYPE.G722_56K :
					return "G722 56k";
				case TYPE.G722_48K :
					return "G722 48k";
				case TYPE.G7231 :
					return "G7231";
				case TYPE.G728 :
					return "G728";
				case TYPE.G729 :
					return "G729";
				case TYPE.G729A :
					return "G729A";
				case TYPE.IS11172 :
					return "IS11172";
				case TYPE.IS13818 :
					return "IS13818";
				case TYPE.G729AWSILSUPP :
					return "G729AWSilsupp";
				case TYPE.G729AB :
					return "G729AB";
				case TYPE.G7231C :
					return "G7231C";
				case TYPE.GSMFULLRATE :
					return "GSMFullRate";
				case TYPE.GSMHALFRATE :
					return "GSMHalfRate";
				case TYPE.GSMENHANCEDFULLRATE :
					return "GSMEnhancedFullRate";
				case TYPE.G726_32K :
					return "G726 32k";
				case TYPE.DTMF :
					return "DTMF";
				case TYPE.G729B :
					return "G729B";
				case TYPE.H261 :
					return "H261";
				case TYPE.H263 :
					return "H263";
				case TYPE.H263_1998 :
					return "H263 1998";
				case TYPE.H263_2000 :
					return "H263 2000";
				case TYPE.H264 :
					return "H264";
			}
			
			// Reached for UNDEFINED and for any integer cast to TYPE outside the listed members,
			// for example (TYPE)99.
			return "";
		}

		/// <summary>
		/// Each test is an exact whole-string match, so test order does not matter: "G729A" never
		/// matches the "G729" test and falls through to its own. CompareTo is case-sensitive, so
		/// "g729" gives UNDEFINED, and a null sName throws NullReferenceException on the first
		/// test.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo("none") == 0 )
			{
				return TYPE.NONE;
			}

			if ( sName.CompareTo("nonstd") == 0 )
			{
				return TYPE.NONSTD;
			}

			if ( sName.CompareTo("G711Alaw 64k") == 0 )
			{
				return TYPE.G711ALAW_64K;
			}

			if ( sName.CompareTo("G711Alaw 56k") == 0 )
			{
				return TYPE.G711ALAW_56K;
			}

			if ( sName.CompareTo("G711Ulaw 64k") == 0 )
			{
				return TYPE.G711ULAW_64K;
			}

			if ( sName.CompareTo("G711Ulaw 56k") == 0 )
			{
				return TYPE.G711ULAW_56K;
			}

			if ( sName.CompareTo("G722 64k") == 0 )
			{
				return TYPE.G722_64K;
			}

			if ( sName.CompareTo("G722 56k") == 0 )
			{
				return TYPE.G722_56K;
			}

			if ( sName.CompareTo("G722 48k") == 0 )
			{
				return TYPE.G722_48K;
			}

			if ( sName.CompareTo("G7231") == 0 )
			{
				return TYPE.G7231;
			}

			if ( sName.CompareTo("G728") == 0 )
			{
				return TYPE.G728;
			}

			if ( sName.CompareTo("G729") == 0 )
			{
				return TYPE.G729;
			}

			if ( sName.CompareTo("G729A") == 0 )
			{
				return TYPE.G729A;
			}

			if ( sName.CompareTo("IS11172") == 0 )
			{
				return TYPE.IS11172;
			}

			if ( sName.CompareTo("IS13818") == 0 )
			{
				return TYPE.IS13818;
			}

			if ( sName.CompareTo("G729AWSilsupp") == 0 )
			{
				return TYPE.G729AWSILSUPP;
			}

			if ( sName.CompareTo("G729AB") == 0 )
			{
				return TYPE.G729AB;
			}

			if ( sName.CompareTo("G7231C") == 0 )
			{
				return TYPE.G7231C;
			}

			if ( sName.CompareTo("GSMFullRate") == 0 )
			{
				return TYPE.GSMFULLRATE;
			}

			if ( sName.CompareTo("GSMHalfRate") == 0 )
			{
				return TYPE.GSMHALFRATE;
			}

			if ( sName.CompareTo("GSMEnhancedFullRate") == 0 )
			{
				return TYPE.GSMENHANCEDFULLRATE;
			}

			if ( sName.CompareTo("G726 32k") == 0 )
			{
				return TYPE.G726_32K;
			}

			if ( sName.CompareTo("DTMF") == 0 )
			{
				return TYPE.DTMF;
			}

			if ( sName.CompareTo("G729B") == 0 )
			{
				return TYPE.G729B;
			}
			
			if ( sName.CompareTo("H261") == 0 )
			{
				return TYPE.H261;
			}

			if ( sName.CompareTo("H263") == 0 )
			{
				return TYPE.H263;
			}

			if ( sName.CompareTo("H263 1998") == 0 )
			{
				return TYPE.H263_1998;
			}

			if ( sName.CompareTo("H263 2000") == 0 )
			{
				return TYPE.H263_2000;
			}

			if ( sName.CompareTo("H264") == 0 )
			{
				return TYPE.H264;
			}
		
			// Any label not listed above ends here, including the empty string that
			// GetNameFromType gives for UNDEFINED.
			return TYPE.UNDEFINED;

		}
	}
}
