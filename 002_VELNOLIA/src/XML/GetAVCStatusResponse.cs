/*
 * Status reply carrying listen and signaling endpoints, a control client number, a list of client
 * socket addresses, a video interface address and two enum states. SerializeProperties writes the
 * scalar fields as text elements, each non-null client as its own uiClients element wrapping that
 * address's properties, and the enums by name. DeserializeProperties reverses this and gathers the
 * repeated uiClients elements into an array. Equals compares every field, including the client
 * list element by element.
 */
namespace VELNOLIA.XML
{
	using System.Xml;
	using System.Collections;

	public class GetAVCStatusResponse : BaseResponse
	{
		public string uiListenIP;
		public int uiListenPort;
		public int uiControlClient;
		/// <summary>
		/// Deserialization leaves this unchanged when no uiClients element is found, and otherwise
		/// replaces it with an array of at least one entry.
		/// </summary>
		public SocketAddr[] uiClients;
		public string signalingIP;
		public int signalingPort;
		public string videoInterfaceIP;
		public VideoSystemState.TYPE videoSystemState;
		public SignalingEntityState.TYPE signalingState;

		public static bool operator==( GetAVCStatusResponse lhs, 
			GetAVCStatusResponse rhs )
		{
			if( ((object)lhs == null) && ((object)rhs == null) )
				return true;
			if( ((object)lhs == null) || ((object)rhs == null) )
				return false;
			return lhs.Equals( rhs );
		}

		public static bool operator!=( GetAVCStatusResponse lhs, 
			GetAVCStatusResponse rhs )
		{
			return !( lhs == rhs );
		}

		public override bool Equals(object obj)
		{
			int	i;
			if( (obj as GetAVCStatusResponse) == null )
				return false;

			if( base.Equals(obj) == false )
				return false;

			GetAVCStatusResponse objA = (GetAVCStatusResponse) obj;

			if( this.uiListenIP != objA.uiListenIP )
				return false;

			if( this.uiListenPort != objA.uiListenPort )
				return false;

			if( this.uiControlClient != objA.uiControlClient )
				return false;

			// One list null and the other not counts as a mismatch; two null lists count as equal
			// and skip the element loop.
			if( (this.uiClients == null) && (objA.uiClients != null) ||
				(this.uiClients != null) && (objA.uiClients == null)
			  )
				return false;

			if( (this.uiClients != null) && (objA.uiClients != null) )
			{
				if( this.uiClients.Length != objA.uiClients.Length )
					return false;

				for( i = 0; i < this.uiClients.Length; i++ )
				{
					// Compares position by position with SocketAddr's != operator, so the same
					// entries in a different order are unequal.
					if( this.uiClients[i] != objA.uiClients[i] )
						return false;
				}
			}

			if( this.signalingIP != objA.signalingIP )
				return false;

			if( this.signalingPort != objA.signalingPort )
				return false;

			if( this.videoInterfaceIP != objA.videoInterfaceIP )
				return false;

			if( this.videoSystemState != objA.videoSystemState )
				return false;

			if( this.signalingState != objA.signalingState )
				return false;

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public override void SerializeProperties( XmlTextWriter xmlWriter )			
		{
			xmlWriter.WriteElementString( "uiListenIP", this.uiListenIP );
			xmlWriter.WriteElementString( "uiListenPort", 
				System.Convert.ToString( this.uiListenPort ) );
			xmlWriter.WriteElementString( "uiControlClient", 
				System.Convert.ToString( this.uiControlClient ) );			

			if( this.uiClients != null )
			{
				foreach( SocketAddr socketAddr in this.uiClients )
				{
					// Null entries are skipped, so an array like [a, null, b] is written as two
					// uiClients elements and reads back with Length 2.
					if( socketAddr != null )
					{
						xmlWriter.WriteStartElement( null, "uiClients", null );
						socketAddr.SerializeProperties( xmlWriter );
						xmlWriter.WriteEndElement();	
					}
				}
			}

			xmlWriter.WriteElementString( "signalingIP", this.signalingIP );
			xmlWriter.WriteElementString( "signalingPort", 
				System.Convert.ToString( this.signalingPort ) );
			xmlWriter.WriteElementString( "videoInterfaceIP", this.videoInterfaceIP );
			// Enum values go out as names from GetNameFromType and come back through
			// GetTypeFromName, so both mappings must stay in step.
			xmlWriter.WriteElementString( "videoSystemState", 
                VideoSystemState.GetNameFromType( this.videoSystemState ) );
			xmlWriter.WriteElementString( "signalingState", 
                SignalingEntityState.GetNameFromType( this.signalingState ) );
		}

		public override void DeserializeProperties( string sXML )
		{						
			int 	nPos;
			string  sElement = "";
			ArrayList    alClients = new ArrayList();

			this.uiListenIP = GetElement( sXML, "uiListenIP" ); 
			this.uiListenPort = GetElementAsInt( sXML, "uiListenPort" );
			this.uiControlClient = GetElementAsInt( sXML, "uiControlClient" );

			nPos = 0;
			alClients.Clear();
			// nPos is passed by reference so each call can continue after the previous match; an
			// empty result ends the loop.
			sElement = GetElement( sXML, "uiClients", ref nPos );
			while( sElement != "" )
			{
				SocketAddr socketAddr = new SocketAddr();
				socketAddr.DeserializeProperties( sElement );
				alClients.Add( socketAddr );
				sElement = GetElement( sXML, "uiClients", ref nPos );
			}

			// With no uiClients elements, the field keeps whatever value it held before.
			if( alClients.Count > 0 )
			{
				this.uiClients = new SocketAddr[ alClients.Count ];
				for( int i = 0; i < alClients.Count; i++ )
				{
					this.uiClients[i] = (SocketAddr) alClients[i];
				}
			}


			this.signalingIP = GetElement( sXML, "signalingIP" ); 
			this.signalingPort = GetElementAsInt( sXML, "signalingPort" );
			this.videoInterfaceIP = GetElement( sXML, "videoInterfaceIP" ); 
			this.videoSystemState = VideoSystemState.GetTypeFromName( 
                GetElement( sXML ,"videoSystemState" ) );
			this.signalingState = SignalingEntityState.GetTypeFromName( 
                GetElement( sXML ,"signalingState" ) );

		}
	}
}
