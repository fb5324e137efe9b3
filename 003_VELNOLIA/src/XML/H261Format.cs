// The VELNOLIA.XML H261Format, after the SparkManager class of the same name (007 H261Format.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class H261Format : XMLObject
	{
		public int sqcifMPI									= 0;
        public int qcifMPI									= 0;
        public int cifMPI                                   = 0;
        public bool temporalSpatialTradeOffCapability		= false;
        public bool stillImageTransmission					= false;
        public bool videoBadMBsCap                          = false;

		public static bool operator ==( H261Format lhs, H261Format rhs )
		{
			// Casting to object forces a reference comparison, so this operator does not call
			// itself while testing for null.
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
		
		public static bool operator !=( H261Format lhs, H261Format rhs )
		{
			return !(lhs == rhs);
		}
		
		// important to override equals if overriding ==.
		public override bool Equals( object obj )
		{
			// If parameter cannot be cast to H261Format return false.
			if( (obj as H261Format) == null )
			{
				return false;
			}
			if( !base.Equals( (object)obj ) )
			{
				return false;
			}
			
			H261Format rhs = (H261Format)(obj);
			
			if( sqcifMPI != rhs.sqcifMPI )
			{
				return false;
			}		
			if( qcifMPI != rhs.qcifMPI )
			{
				return false;
			}
			if( cifMPI != rhs.cifMPI )
			{
				return false;
			}
			if( temporalSpatialTradeOffCapability != rhs.temporalSpatialTradeOffCapability )
			{
				return false;
			}
			if( stillImageTransmission != rhs.stillImageTransmission )
			{
				return false;
			}
			if( videoBadMBsCap != rhs.videoBadMBsCap )
			{
				return false;
			}
			
			return true;
		}
		
		// important to override GetHashCode if overriding Equals.
		public override int GetHashCode()
		{
			// Only the base class value is returned; none of this class's fields feed into it.
			return base.GetHashCode();
		}
		
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{			
			// Convert.ToString writes plain decimal text: a qcifMPI of 2 becomes the element text
			// 2, which DeserializeProperties reads back under the same name.
			xmlWriter.WriteElementString( "sqcifMPI", Convert.ToString( sqcifMPI ) );
			xmlWriter.WriteElementString( "qcifMPI", Convert.ToString( qcifMPI ) );
			xmlWriter.WriteElementString( "cifMPI", Convert.ToString( cifMPI ) );

			WriteBoolElement( xmlWriter, "temporalSpatialTradeOffCapability", temporalSpatialTradeOffCapability );
			WriteBoolElement( xmlWriter, "stillImageTransmission", stillImageTransmission );
			WriteBoolElement( xmlWriter, "videoBadMBsCap", videoBadMBsCap );
		}
		
		// SubMessages must implement this method
		// sXML contains submessages, not including its enclosing element.
		public override void DeserializeProperties( string sXML )
		{			
			// Every field is assigned from its element, so a missing element does not keep the old
			// value; the field takes whatever the helper returns for an absent name.
			sqcifMPI = GetElementAsInt( sXML, "sqcifMPI" );
			qcifMPI = GetElementAsInt( sXML, "qcifMPI" );
			cifMPI = GetElementAsInt( sXML, "cifMPI" );
			
			temporalSpatialTradeOffCapability = GetElementAsBool( sXML, "temporalSpatialTradeOffCapability" );
			stillImageTransmission = GetElementAsBool( sXML, "stillImageTransmission" );
			videoBadMBsCap = GetElementAsBool( sXML, "videoBadMBsCap" );
		}
	}
}
