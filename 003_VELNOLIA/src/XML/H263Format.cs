// The VELNOLIA.XML CustomMPI, H263Format, after the SparkManager class of the same name (007 H263Format.cs).
using System;
using System.Xml;
using System.Collections;

namespace VELNOLIA.XML
{
	public class CustomMPI : XMLObject
	{
		public int mpi											= 0;
        public int xMax											= 0;
        public int yMax											= 0;
        
		public static bool operator ==( CustomMPI lhs, CustomMPI rhs )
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
		
		public static bool operator !=( CustomMPI lhs, CustomMPI rhs )
		{
			return !(lhs == rhs);
		}
		
		// important to override equals if overriding ==.
		public override bool Equals( object obj )
		{
			// If parameter cannot be cast to CustomMPI return false.
			if( (obj as CustomMPI) == null )
			{
				return false;
			}
			if( !base.Equals( (object)obj ) )
			{
				return false;
			}
			
			CustomMPI rhs = (CustomMPI)(obj);
			
			if( mpi != rhs.mpi )
			{
				return false;
			}
			if( xMax != rhs.xMax )
			{
				return false;
			}
			if( yMax != rhs.yMax )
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
			xmlWriter.WriteElementString( "mpi", Convert.ToString( mpi ) );
			xmlWriter.WriteElementString( "xMax", Convert.ToString( xMax ) );
			xmlWriter.WriteElementString( "yMax", Convert.ToString( yMax ) );
		}
		
		// SubMessages must implement this method
		// sXML contains submessages, not including its enclosing element.
		public override void DeserializeProperties( string sXML )
		{			
			// These three reads expect sXML to be the inner content of a customMPI element, which
			// is what H263Format passes in.
			mpi = GetElementAsInt( sXML, "mpi" );
			xMax = GetElementAsInt( sXML, "xMax" );
			yMax = GetElementAsInt( sXML, "yMax" );
		}
	}

	public class H263Format : XMLObject
	{
		public int sqcifMPI									= 0;
        public int qcifMPI									= 0;
        public int cifMPI                                   = 0;
        public int cif4MPI									= 0;
        public int cif16MPI									= 0;
        /// <summary>
        /// Optional: when null, no customMPI element is written, and on read the field is only set
        /// if that element is present.
        /// </summary>
        public CustomMPI customMPI							= null;
        public bool temporalSpatialTradeOffCapability		= false;
        public bool errorCompensation						= false;
        /// <summary>
        /// The annexes and RFC arrays are order-sensitive: Equals compares them position by
        /// position, so {X, Y} and {Y, X} differ even though they hold the same members.
        /// </summary>
        public H263Annexes.TYPE[] annexes					= null;
        public H263RTPRFC.TYPE[] RFC						= null;

		public static bool operator ==( H263Format lhs, H263Format rhs )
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
		
		public static bool operator !=( H263Format lhs, H263Format rhs )
		{
			return !(lhs == rhs);
		}
		
		// important to override equals if overriding ==.
		public override bool Equals( object obj )
		{
			// If parameter cannot be cast to H263Format return false.
			if( (obj as H263Format) == null )
			{
				return false;
			}
			if( !base.Equals( (object)obj ) )
			{
				return false;
			}
			
			H263Format rhs = (H263Format)(obj);
			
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
			if( cif4MPI != rhs.cif4MPI )
			{
				return false;
			}
			if( cif16MPI != rhs.cif16MPI )
			{
				return false;
			}		
			// test lhs == null && rhs != null || lhs != null && rhs == null
			// return false, then test lhs != null && rhs != null for value equality
			if( customMPI != rhs.customMPI )
			{
				// Both sides are typed CustomMPI, so the != above is that class's operator, which
				// handles null on either side and otherwise compares mpi, xMax and yMax by value.
				return false;
			}
			if( temporalSpatialTradeOffCapability != rhs.temporalSpatialTradeOffCapability )
			{
				return false;
			}
			if( errorCompensation != rhs.errorCompensation )
			{
				return false;
			}
		
			// test lhs == null && rhs != null || lhs != null && rhs == null
			// return false, then test lhs != null && rhs != null for value equality
			if( annexes == null &&
				rhs.annexes != null
				||
				annexes != null &&
				rhs.annexes == null )
			{
				return false;
			}
			// Only reached when both arrays are set or both are null; with both null this block is
			// skipped and the arrays count as equal.
			if( annexes != null &&
				rhs.annexes != null )
			{
				if( annexes.Length != 
					rhs.annexes.Length )
				{
					return false;
				}
				for( int i = 0; i < annexes.Length; i++ )
				{
					if( annexes[ i ] != 
						rhs.annexes[ i ] )
					{
						return false;
					}
				}
			}
			
			// test lhs == null && rhs != null || lhs != null && rhs == null
			// return false, then test lhs != null && rhs != null for value equality
			if( RFC == null &&
				rhs.RFC != null
				||
				RFC != null &&
				rhs.RFC == null )
			{
				return false;
			}
			if( RFC != null &&
				rhs.RFC != null )
			{
				if( RFC.Length != 
					rhs.RFC.Length )
				{
					return false;
				}
				for( int i = 0; i < RFC.Length; i++ )
				{
					if( RFC[ i ] != 
						rhs.RFC[ i ] )
					{
						return false;
					}
				}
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
			xmlWriter.WriteElementString( "sqcifMPI", Convert.ToString( sqcifMPI ) );
			xmlWriter.WriteElementString( "qcifMPI", Convert.ToString( qcifMPI ) );
			xmlWriter.WriteElementString( "cifMPI", Convert.ToString( cifMPI ) );
			xmlWriter.WriteElementString( "cif4MPI", Convert.ToString( cif4MPI ) );
			xmlWriter.WriteElementString( "cif16MPI", Convert.ToString( cif16MPI ) );
			// The wrapper element is written here because CustomMPI.SerializeProperties writes
			// only the inner fields; DeserializeProperties relies on the same name to find it.
			if( customMPI != null )
			{
				xmlWriter.WriteStartElement( null, "customMPI", null );
				customMPI.SerializeProperties( xmlWriter );
				xmlWriter.WriteEndElement();
			}
			
			WriteBoolElement( xmlWriter, "temporalSpatialTradeOffCapability", temporalSpatialTradeOffCapability );
			WriteBoolElement( xmlWriter, "errorCompensation", errorCompensation );
				
			// An empty array and a null array both produce no annexes elements, so after a round
			// trip into a fresh object either one comes back as null.
			if( annexes != null )
			{
				foreach( H263Annexes.TYPE t in annexes )
				{
					xmlWriter.WriteElementString( "annexes", 
						H263Annexes.GetNameFromType( t ) );
				}
			}
			
			if( RFC != null )
			{
				foreach( H263RTPRFC.TYPE t in RFC )
				{
					xmlWriter.WriteElementString( "RFC", 
						H263RTPRFC.GetNameFromType( t ) );
				}
			}
		}
		
		// SubMessages must implement this method
		// sXML contains submessages, not including its enclosing element.
		public override void DeserializeProperties( string sXML )
		{			
			int			nPos;
			string		sElem = "";
			// One list serves both the annexes and RFC scans. It is cleared and nPos is reset to 0
			// before each scan, so the second scan starts from the beginning of sXML and carries
			// none of the first scan's values.
			ArrayList	list = new ArrayList();
				
			sqcifMPI = GetElementAsInt( sXML, "sqcifMPI" );
			qcifMPI = GetElementAsInt( sXML, "qcifMPI" );
			cifMPI = GetElementAsInt( sXML, "cifMPI" );
			cif4MPI = GetElementAsInt( sXML, "cif4MPI" );
			cif16MPI = GetElementAsInt( sXML, "cif16MPI" );
			
			string sRtn = GetElement( sXML, "customMPI" );
			// An empty result means there is no customMPI element, which leaves the field
			// unchanged (null on a fresh object).
			if( sRtn != "" )
			{
				customMPI = new CustomMPI();
				customMPI.DeserializeProperties( sRtn );
			}
			
			temporalSpatialTradeOffCapability = GetElementAsBool( sXML, "temporalSpatialTradeOffCapability" );
			errorCompensation = GetElementAsBool( sXML, "errorCompensation" );
							
			nPos = 0; list.Clear();
			sElem = GetElement( sXML, "annexes", ref nPos );
			// Each call with the shared nPos returns the next annexes element in document order;
			// the loop stops at the first empty string.
			while( sElem != "" )
			{
				H263Annexes.TYPE t = H263Annexes.TYPE.UNDEFINED;
				
				t = H263Annexes.GetTypeFromName( sElem );
				
				list.Add( t );
				
				sElem = GetElement( sXML, "annexes", ref nPos );
			}
			
			// If no annexes were found the array is not reassigned, so any earlier value survives
			// this call.
			if( list.Count > 0 )
			{
				annexes = new H263Annexes.TYPE[ list.Count ];
				
				for( int i = 0; i < list.Count; i++ )
				{
					annexes[ i ] = (H263Annexes.TYPE)( list[ i ] );
				}
			}
			
			nPos = 0; list.Clear();
			sElem = GetElement( sXML, "RFC", ref nPos );
			while( sElem != "" )
			{
				H263RTPRFC.TYPE t = H263RTPRFC.TYPE.UNDEFINED;
				
				t = H263RTPRFC.GetTypeFromName( sElem );
				
				list.Add( t );
				
				sElem = GetElement( sXML, "RFC", ref nPos );
			}
			
			// The same rule holds for RFC: values that are found replace the array, and finding
			// none leaves it as it was.
			if( list.Count > 0 )
			{
				RFC = new H263RTPRFC.TYPE[ list.Count ];
				
				for( int i = 0; i < list.Count; i++ )
				{
					RFC[ i ] = (H263RTPRFC.TYPE)( list[ i ] );
				}
			}
		}
	}
}
