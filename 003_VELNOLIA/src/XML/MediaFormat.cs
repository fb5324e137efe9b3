// The VELNOLIA.XML MediaFormat, after the SparkManager class of the same name (007 MediaFormat.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class MediaFormat : XMLObject
	{
		public int payloadType							= 0;
		/// <summary>
		/// codec goes onto the wire by name, through CodecType.GetNameFromType and GetTypeFromName;
		/// codecString is stored and compared separately, so the two can disagree.
		/// </summary>
		public CodecType.TYPE codec;
		public string codecString;
		public int maxBitRate							= 0;
		public VideoFormat videoFormat					= null;
		public AudioFormat audioFormat					= null;
		
		public static bool operator ==( MediaFormat lhs, MediaFormat rhs )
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
		
		public static bool operator !=( MediaFormat lhs, MediaFormat rhs )
		{
			return !(lhs == rhs);
		}
		
		// important to override equals if overriding ==.
		public override bool Equals( object obj )
		{
			// If parameter cannot be cast to MediaFormat return false.
			if( (obj as MediaFormat) == null )
			{
				return false;
			}
			if( !base.Equals( (object)obj ) )
			{
				return false;
			}
			
			MediaFormat rhs = (MediaFormat)(obj);

			if( payloadType != rhs.payloadType )
			{
				return false;
			}
			if( codec != rhs.codec )
			{
				return false;
			}
			// string != compares contents, so null equals null but does not equal an empty string.
			if( codecString != rhs.codecString )
			{
				return false;
			}
			if( maxBitRate != rhs.maxBitRate )
			{
				return false;
			}
			// test lhs == null && rhs != null || lhs != null && rhs == null
			// return false, then test lhs != null && rhs != null for value equality
			if( videoFormat != rhs.videoFormat )
			{
				return false;
			}
			if( audioFormat != rhs.audioFormat )
			{
				return false;
			}
			
			return true;
		}
		
		// important to override GetHashCode if overriding Equals.
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{			
			xmlWriter.WriteElementString( "payloadType", Convert.ToString(payloadType) );
			xmlWriter.WriteElementString( "codec", CodecType.GetNameFromType(codec) );
			xmlWriter.WriteElementString( "codecString", codecString );
			xmlWriter.WriteElementString( "maxBitRate", Convert.ToString(maxBitRate) );
			// A format may carry both nested objects; each is written and read independently of
			// the other.
			if( videoFormat != null )
			{
				xmlWriter.WriteStartElement( null, "videoFormat", null );
				videoFormat.SerializeProperties( xmlWriter );
				xmlWriter.WriteEndElement();
			}
			
			if( audioFormat != null )
			{
				xmlWriter.WriteStartElement( null, "audioFormat", null );
				audioFormat.SerializeProperties( xmlWriter );
				xmlWriter.WriteEndElement();
			}
		}
		
		// SubMessages must implement this method
		// sXML contains submessages, not including its enclosing element.
		public override void DeserializeProperties( string sXML )
		{			
			payloadType = GetElementAsInt( sXML, "payloadType" );
			codec = CodecType.GetTypeFromName( GetElement( sXML, "codec" ) );
			codecString = GetElement( sXML, "codecString" );
			maxBitRate = GetElementAsInt( sXML, "maxBitRate" );
				
			string sRtn = GetElement( sXML, "videoFormat" );
			// If there is no videoFormat element the field is left as it was, which is null on a
			// fresh object.
			if( sRtn != "" )
			{
				videoFormat = new VideoFormat();
				videoFormat.DeserializeProperties( sRtn );
			}
			
			sRtn = GetElement( sXML, "audioFormat" );
			if( sRtn != "" )
			{
				audioFormat = new AudioFormat();
				audioFormat.DeserializeProperties( sRtn );
			}
		}
	}
}
