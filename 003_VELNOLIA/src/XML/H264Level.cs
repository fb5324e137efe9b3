/*
 * Converts H264 level values to short labels such as "3_1" and parses those labels back, through
 * two static methods with no shared state. Each label drops the H264LEVEL_ prefix and keeps the
 * underscore between the major and minor digits. Anything unlisted becomes the empty string in one
 * direction and UNDEFINED in the other.
 */
namespace VELNOLIA.XML
{
	using System;

	public class H264Level
	{
		/// <summary>
		/// Members are numbered from 0 in ascending level order, from H264LEVEL_1_0 = 1 up to
		/// H264LEVEL_6_0 = 17, so inserting a level shifts the number of every later one.
		/// </summary>
		public enum TYPE
		{
			UNDEFINED,
			H264LEVEL_1_0,
			H264LEVEL_1_1,
			H264LEVEL_1_2,
			H264LEVEL_1_3,
			H264LEVEL_2_0,
			H264LEVEL_2_1,
			H264LEVEL_2_2,
			H264LEVEL_3_0,
			H264LEVEL_3_1,
			H264LEVEL_3_2,
			H264LEVEL_4_0,
			H264LEVEL_4_1,
			H264LEVEL_4_2,
			H264LEVEL_5_0,
			H264LEVEL_5_1,
			H264LEVEL_5_2,
			H264LEVEL_6_0,
		};

		/// <summary>
		/// For example, H264LEVEL_4_2 returns "4_2", and UNDEFINED falls through to the empty
		/// string at the end.
		/// </summary>
		public static string GetNameFromType( TYPE eType)
		{
			switch ( eType )
			{
				case TYPE.H264LEVEL_1_0:
					return "1_0";
				case TYPE.H264LEVEL_1_1:
					return "1_1";
				case TYPE.H264LEVEL_1_2:
					return "1_2";
				case TYPE.H264LEVEL_1_3:
					return "1_3";
				case TYPE.H264LEVEL_2_0:
					return "2_0";
				case TYPE.H264LEVEL_2_1:
					return "2_1";
				case TYPE.H264LEVEL_2_2:
					return "2_2";
				case TYPE.H264LEVEL_3_0:
					return "3_0";
				case TYPE.H264LEVEL_3_1:
					return "3_1";
				case TYPE.H264LEVEL_3_2:
					return "3_2";
				case TYPE.H264LEVEL_4_0:
					return "4_0";
				case TYPE.H264LEVEL_4_1:
					return "4_1";
				case TYPE.H264LEVEL_4_2:
					return "4_2";
				case TYPE.H264LEVEL_5_0:
					return "5_0";
				case TYPE.H264LEVEL_5_1:
					return "5_1";
				case TYPE.H264LEVEL_5_2:
					return "5_2";
				case TYPE.H264LEVEL_6_0:
					return "6_0";
			}
			
			return "";
		}

		/// <summary>
		/// The label must use an underscore and both digits: "3_1" gives H264LEVEL_3_1, while
		/// "3.1", "31" or "3" return UNDEFINED. A null sName throws on the first CompareTo.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo( "1_0" ) == 0 )
			{
				return TYPE.H264LEVEL_1_0;
			}

			if ( sName.CompareTo( "1_1" ) == 0 )
			{
				return TYPE.H264LEVEL_1_1;
			}

			if ( sName.CompareTo( "1_2" ) == 0 )
			{
				return TYPE.H264LEVEL_1_2;
			}

			if ( sName.CompareTo("1_3") == 0 )
			{
				return TYPE.H264LEVEL_1_3;
			}

			if ( sName.CompareTo("2_0") == 0 )
			{
				return TYPE.H264LEVEL_2_0;
			}

			if ( sName.CompareTo("2_1") == 0 )
			{
				return TYPE.H264LEVEL_2_1;
			}

			if ( sName.CompareTo("2_2") == 0 )
			{
				return TYPE.H264LEVEL_2_2;
			}

			if ( sName.CompareTo("3_0") == 0 )
			{
				return TYPE.H264LEVEL_3_0;
			}

			if ( sName.CompareTo("3_1") == 0 )
			{
				return TYPE.H264LEVEL_3_1;
			}

			if ( sName.CompareTo("3_2") == 0 )
			{
				return TYPE.H264LEVEL_3_2;
			}

			if ( sName.CompareTo("4_0") == 0 )
			{
				return TYPE.H264LEVEL_4_0;
			}

			if ( sName.CompareTo("4_1") == 0 )
			{
				return TYPE.H264LEVEL_4_1;
			}

			if ( sName.CompareTo("4_2") == 0 )
			{
				return TYPE.H264LEVEL_4_2;
			}

			if ( sName.CompareTo("5_0") == 0 )
			{
				return TYPE.H264LEVEL_5_0;
			}

			if ( sName.CompareTo("5_1") == 0 )
			{
				return TYPE.H264LEVEL_5_1;
			}

			if ( sName.CompareTo("5_2") == 0 )
			{
				return TYPE.H264LEVEL_5_2;
			}

			if ( sName.CompareTo("6_0") == 0 )
			{
				return TYPE.H264LEVEL_6_0;
			}

			// Also reached for the empty string and for levels the enum lacks, such as "6_1".
			return TYPE.UNDEFINED;
		}
	}
}
