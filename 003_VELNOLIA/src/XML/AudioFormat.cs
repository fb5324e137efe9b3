// The VELNOLIA.XML AudioFormat, after the SparkManager class of the same name (007 AudioFormat.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class AudioFormat : XMLObject
	{
		/// <summary>
		/// All four fields default to 0, and a zero-valued field still writes its element, so the
		/// text 0 round-trips like any other value.
		/// </summary>
		public int sampleRate		= 0;
		public int frameRate		= 0;
		public int packetSize		= 0;
		public int channels			= 0;

		public static bool operator ==( AudioFormat lhs, AudioFormat rhs )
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
		
		public static bool operator !=( AudioFormat lhs, AudioFormat rhs )
		{
			return !(lhs == rhs);
		}
		
		// important to override equals if overriding ==.
		public override bool Equals( object obj )
		{
			// If parameter cannot be cast to AudioFormat return false.
			if( (obj as AudioFormat) == null )
			{
				return false;
			}
			// The field comparison runs only after the base class reports the two objects equal.
			if( !base.Equals( (object)obj ) )
			{
				return false;
			}
			
			AudioFormat rhs = (AudioFormat)(obj);
			
			if( sampleRate != rhs.sampleRate )
			{
				return false;
			}		
			if( frameRate != rhs.frameRate )
			{
				return false;
			}
			if( packetSize != rhs.packetSize )
			{
				return false;
			}
			if( channels != rhs.channels )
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
			xmlWriter.WriteElementString( "sampleRate", Convert.ToString( sampleRate ) );
			xmlWriter.WriteElementString( "frameRate", Convert.ToString( frameRate ) );
			xmlWriter.WriteElementString( "packetSize", Convert.ToString( packetSize ) );
			xmlWriter.WriteElementString( "channels", Convert.ToString( channels ) );
		}
		
		// SubMessages must implement this method
		// sXML contains submessages, not including its enclosing element.
		public override void DeserializeProperties( string sXML )
		{		
			// Each field is reassigned on every call, so a missing element does not preserve the
			// old value; the field takes whatever GetElementAsInt yields for an absent name.
			sampleRate = GetElementAsInt( sXML, "sampleRate" );
			frameRate = GetElementAsInt( sXML, "frameRate" );
			packetSize = GetElementAsInt( sXML, "packetSize" );
			channels = GetElementAsInt( sXML, "channels" );			
		}
	}
}
