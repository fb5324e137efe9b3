// The VELNOLIA.XML VideoFormat, after the SparkManager class of the same name (007 VideoFormat.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class VideoFormat : XMLObject
	{		
		public bool isTxCodec						= false;
		public uint subType							= 0;
		public H261Format h261						= null;
		public H263Format h263						= null;
		public H264Format h264						= null;
	
		public static bool operator ==( VideoFormat lhs, VideoFormat rhs )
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
		
		public static bool operator !=( VideoFormat lhs, VideoFormat rhs )
		{
			return !(lhs == rhs);
		}
		
		// important to override equals if overriding ==.
		public override bool Equals( object obj )
		{
			// If parameter cannot be cast to VideoFormat return false.
			if( (obj as VideoFormat) == null )
			{
				return false;
			}
			if( !base.Equals( (object)obj ) )
			{
				return false;
			}
			
			VideoFormat rhs = (VideoFormat)(obj);

			if( isTxCodec != rhs.isTxCodec )
			{
				return false;
			}
			if( subType != rhs.subType )
			{
				return false;
			}
			// test lhs == null && rhs != null || lhs != null && rhs == null
			// return false, then test lhs != null && rhs != null for value equality
			if( h261 != rhs.h261 )
			{
				return false;
			}
			if( h263 != rhs.h263 )
			{
				return false;
			}
			if( h264 != rhs.h264 )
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
			WriteBoolElement( xmlWriter, "isTxCodec", isTxCodec );
			
			xmlWriter.WriteElementString( "subType", Convert.ToString( subType ) );

			// Any combination of the three blocks may be written; nothing here requires exactly
			// one, and the reader checks each wrapper independently.
			if( h261 != null )
			{
				xmlWriter.WriteStartElement( null, "h261", null );
				h261.SerializeProperties( xmlWriter );
				xmlWriter.WriteEndElement();
			}
			
			if( h263 != null )
			{
				xmlWriter.WriteStartElement( null, "h263", null );
				h263.SerializeProperties( xmlWriter );
				xmlWriter.WriteEndElement();
			}
			
			if( h264 != null )
			{
				xmlWriter.WriteStartElement( null, "h264", null );
				h264.SerializeProperties( xmlWriter );
				xmlWriter.WriteEndElement();
			}
		}
		
		// SubMessages must implement this method
		// sXML contains submessages, not including its enclosing element.
		public override void DeserializeProperties( string sXML )
		{			
			isTxCodec = GetElementAsBool( sXML, "isTxCodec" );
			
			// subType is unsigned and read with GetElementAsUInt, matching the Convert.ToString
			// text written for it.
			subType = GetElementAsUInt( sXML, "subType" );
				
			string sRtn = GetElement( sXML, "h261" );
			// An empty string means the wrapper was absent; the field then keeps its previous
			// value instead of being reset to null.
			if( sRtn != "" )
			{
				h261 = new H261Format();
				h261.DeserializeProperties( sRtn );
			}
			
			sRtn = GetElement( sXML, "h263" );
			if( sRtn != "" )
			{
				h263 = new H263Format();
				h263.DeserializeProperties( sRtn );
			}

			sRtn = GetElement( sXML, "h264" );
			if( sRtn != "" )
			{
				h264 = new H264Format();
				h264.DeserializeProperties( sRtn );
			}
		}
	}
}
