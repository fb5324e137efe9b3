/*
 * Converts media direction values to the labels "rx", "tx" and "both" and back; UNDEFINED is
 * written as the empty string, and any other label reads as UNDEFINED.
 */
namespace VELNOLIA.XML
{
	using System;

	public class MediaDirection
	{ 
		public enum TYPE
		{
			UNDEFINED,
			RX,
			TX,
			BOTH,
		};

		public static string GetNameFromType( TYPE eType )
		{
			switch ( eType )
			{
				case TYPE.RX:
					return "rx";
				case TYPE.TX:
					return "tx";
				case TYPE.BOTH:
					return "both";
			}

			return "";
		}

		/// <summary>
		/// A null sName throws NullReferenceException at the first test.
		/// </summary>
		public static TYPE GetTypeFromName( string sName )
		{
			if ( sName.CompareTo("rx") == 0 ) 
			{
				return TYPE.RX;
			}

			if ( sName.CompareTo("tx") == 0 ) 
			{
				return TYPE.TX;
			}

			if ( sName.CompareTo("both") == 0 ) 
			{
				return TYPE.BOTH;
			}

			return TYPE.UNDEFINED;
		}
	}
}
