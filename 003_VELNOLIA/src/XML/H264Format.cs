// The VELNOLIA.XML H264Format, after the SparkManager class of the same name (007 H264Format.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class H264Format : XMLObject
	{
		/// <summary>
		/// profile and level travel as names, through GetNameFromType on write and GetTypeFromName
		/// on read, so each conversion must map back to the same enum value for a round trip to
		/// compare equal.
		/// </summary>
		public H264Profile.TYPE profile;
		public int profile_iop					= 0;
		public H264Level.TYPE level;
        public int customMaxMBPS				= 0;
        public int customMaxFS					= 0;
        public int customMaxDPB					= 0;
        public int customMaxBR					= 0;
        public int customMaxCPB					= 0;
        public int packetizationMode			= 0;
        public bool parameterAdd				= false;
        public bool redundantPicCap				= false;
        /// <summary>
        /// This field is unsigned, so it is read with GetElementAsUInt rather than the signed
        /// helper used for the other limits.
        /// </summary>
        public uint maxRcmdNaluSize				= 0;
		/// <summary>
		/// These strings have no initializer, so they start as null; string != compares contents,
		/// so two nulls are equal but a null differs from an empty string.
		/// </summary>
		public string nearSpropParameterSets;
		public string farSpropParameterSets;

		public static bool operator ==( H264Format lhs, H264Format rhs )
		{
			if( (object)lhs == null && (object)rhs == null )
			{
				return true;
			}
			else if( (object)lhs == null || (object)rhs == null )
			{
				return false;
			}
			
			return lhs.Equals( (object)rhs );
		}
		
		public static bool operator !=( H264Format lhs, H264Format rhs )
		{
			return !(lhs == rhs);
		}
		
		// important to override equals if overriding ==.
		public override bool Equals( object obj )
		{
			// If parameter cannot be cast to H264Format return false.
			if( (obj as H264Format) == null )
			{
				return false;
			}
			if( !base.Equals( (object)obj ) )
			{
				return false;
			}
			
			H264Format rhs = (H264Format)(obj);
			
			if( profile != rhs.profile )
			{
				return false;
			}
			if( profile_iop != rhs.profile_iop )
			{
				return false;
			}
			if( level != rhs.level )
			{
				return false;
			}
			if( customMaxMBPS != rhs.customMaxMBPS )
			{
				return false;
			}
			if( customMaxFS != rhs.customMaxFS )
			{
				return false;
			}
			if( customMaxDPB != rhs.customMaxDPB )
			{
				return false;
			}
			if( customMaxBR != rhs.customMaxBR )
			{
				return false;
			}
			if( customMaxCPB != rhs.customMaxCPB )
			{
				return false;
			}
			if( packetizationMode != rhs.packetizationMode )
			{
				return false;
			}
			if( parameterAdd != rhs.parameterAdd )
			{
				return false;
			}
			if( redundantPicCap != rhs.redundantPicCap )
			{
				return false;
			}
			if( maxRcmdNaluSize != rhs.maxRcmdNaluSize )
			{
				return false;
			}
			if( nearSpropParameterSets != rhs.nearSpropParameterSets )
			{
				return false;
			}
			if( farSpropParameterSets != rhs.farSpropParameterSets )
			{
				return false;
			}

			return true;
		}
		
		// important to override GetHashCode if overriding Equals.
		public override int GetHashCode()
		{
			// Only the base class value is returned; none of the fields here contribute to it.
			return base.GetHashCode();
		}

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{			
			xmlWriter.WriteElementString( "profile", 
				H264Profile.GetNameFromType( profile ) );
			// profile_iop is written as decimal text, so 64 becomes the element text 64, which
			// GetElementAsInt reads back.
			xmlWriter.WriteElementString( "profile_iop", Convert.ToString( profile_iop ) );
			xmlWriter.WriteElementString( "level", 
				H264Level.GetNameFromType( level ) );
			xmlWriter.WriteElementString( "customMaxMBPS", 
				Convert.ToString( customMaxMBPS ) );
			xmlWriter.WriteElementString( "customMaxFS", 
				Convert.ToString( customMaxFS ) );
			xmlWriter.WriteElementString( "customMaxDPB", 
				Convert.ToString( customMaxDPB ) );
			xmlWriter.WriteElementString( "customMaxBR", 
				Convert.ToString( customMaxBR ) );
			xmlWriter.WriteElementString( "customMaxCPB", 
				Convert.ToString( customMaxCPB ) );
			xmlWriter.WriteElementString( "packetizationMode", 
				Convert.ToString( packetizationMode ) );

			WriteBoolElement( xmlWriter, "parameterAdd", parameterAdd );			
			WriteBoolElement( xmlWriter, "redundantPicCap", redundantPicCap );
			
			xmlWriter.WriteElementString( "maxRcmdNaluSize", 
				Convert.ToString( maxRcmdNaluSize ) );
			// The strings are written as stored, with WriteElementString escaping any markup
			// characters in them.
			xmlWriter.WriteElementString( "nearSpropParameterSets", nearSpropParameterSets );
			xmlWriter.WriteElementString( "farSpropParameterSets", farSpropParameterSets );
		}

		// SubMessages must implement this method
		// sXML contains submessages, not including its enclosing element.
		public override void DeserializeProperties( string sXML )
		{					
			// Every field here is overwritten on each call, so no earlier value is kept; a missing
			// element gives whatever the helpers return for an absent name.
			profile = H264Profile.GetTypeFromName( GetElement( sXML, "profile" ) );
			profile_iop = GetElementAsInt( sXML, "profile_iop" );
			level = H264Level.GetTypeFromName( GetElement( sXML, "level" ) );
			customMaxMBPS = GetElementAsInt( sXML, "customMaxMBPS" );
			customMaxFS = GetElementAsInt( sXML, "customMaxFS" );
			customMaxDPB = GetElementAsInt( sXML, "customMaxDPB" );
			customMaxBR = GetElementAsInt( sXML, "customMaxBR" );
			customMaxCPB = GetElementAsInt( sXML, "customMaxCPB" );
			packetizationMode = GetElementAsInt( sXML, "packetizationMode" );

			parameterAdd = GetElementAsBool( sXML, "parameterAdd" );
			redundantPicCap = GetElementAsBool( sXML, "redundantPicCap" );

			maxRcmdNaluSize = GetElementAsUInt( sXML, "maxRcmdNaluSize" );
			nearSpropParameterSets = GetElement( sXML, "nearSpropParameterSets" );
			farSpropParameterSets = GetElement( sXML, "farSpropParameterSets" );
		}
	}
}
