/*
 * Defines message classes for call-session events and session media actions: IncomingSessionEvent,
 * SessionCreatedEvent, RedirectCreatedEvent and SessionUpdatedEvent derive from BaseMessage, two
 * media-action requests derive from BaseRequest, and SessionMediaActionResponse derives from
 * BaseResponse. Each class keeps its data in public fields and defines equality operators that
 * route to Equals. Equals checks the runtime type, then the base class, then each field.
 * SerializeProperties writes the fields as child elements to an XmlTextWriter, and
 * DeserializeProperties reads them back from an XML string through base-class helpers. Optional
 * integers are paired with *Specified flags that decide whether they are written and record what
 * was read. Lists travel either as a propertyList wrapper of property elements or as repeated
 * mediaType elements.
 */
using System;
using System.Collections;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{
	/// <summary>
	/// Holds an incoming session: connection id, remote party details, line appearance, privacy and
	/// redirect data, extra properties and an optional ring mode. Its fields make the round trip
	/// through SerializeProperties and DeserializeProperties.
	/// </summary>
	public class IncomingSessionEvent : BaseMessage
	{       
		public int				connectionId;		
		public String			mediaType;
		public String			remoteAddress;
		public String			remoteUserExtension;
		public String			remoteUserName;
		/// <summary>
		/// Holds a usable value only when remoteUserContactIdSpecified is true. The flag decides
		/// whether SerializeProperties writes the element, and DeserializeProperties sets it from
		/// the flag that GetElementAsInt reports.
		/// </summary>
		public int				remoteUserContactId;
		public bool				remoteUserContactIdSpecified;
		public String			subject;
		public bool				remoteSession;
		public bool				idPrivacySet;
		public int				lineAppearanceId;
		public String			lineAppearanceOwner;
		/// <summary>
		/// Goes to and from XML as a name through RedirectReason.GetNameFromType and
		/// GetTypeFromName, not as a number.
		/// </summary>
		public RedirectReason.TYPE redirectReason;
		public String			redirectName;
		public String			redirectNumber;
		/// <summary>
		/// Null and an empty array behave differently. Equals treats them as unequal.
		/// SerializeProperties writes an empty propertyList wrapper for an empty array but nothing
		/// for null. DeserializeProperties only assigns this field when it finds at least one
		/// entry.
		/// </summary>
		public Property[]		propertyList;
		/// <summary>
		/// Read together with ringModeSpecified, in the same way as remoteUserContactId and its
		/// flag.
		/// </summary>
		public int				ringMode;
		public bool				ringModeSpecified;

		#region Comparison functions
		/// <summary>
		/// The casts to object make the null tests compare references; comparing the typed operands
		/// would call this operator again and recurse. Two nulls are equal, exactly one null is
		/// unequal, and two non-null operands defer to Equals.
		/// </summary>
		public static bool operator==( IncomingSessionEvent lhs, IncomingSessionEvent rhs )
		{
			if ( (System.Object)lhs == null && (System.Object)rhs == null )
				return true;
			else if ( (System.Object)lhs == null || (System.Object)rhs == null )
				return false;
			else
				return lhs.Equals( rhs );
		}

		/// <summary>
		/// Defined as the negation of operator== so the two operators can never disagree.
		/// </summary>
		public static bool operator!=( IncomingSessionEvent lhs, IncomingSessionEvent rhs )
		{
			return !( lhs == rhs );
		}

		/// <summary>
		/// The `as` test rejects null and objects of any other type before the base fields are
		/// compared. The fields are then checked in declaration order, returning false at the first
		/// mismatch. String fields use string's value comparison.
		/// </summary>
		public override bool Equals( System.Object obj )
		{
			if ( ( obj as IncomingSessionEvent ) == null )
				return false;
		
			if ( !base.Equals( obj ) )
				return false;
			// This cast cannot fail, because the `as` check above has already confirmed the type.
			IncomingSessionEvent msg = ( IncomingSessionEvent )obj;

			if ( this.connectionId != msg.connectionId )
				return false;
		
			if ( this.mediaType != msg.mediaType )
				return false;
		
			if ( this.remoteAddress != msg.remoteAddress )
				return false;
		
			if ( this.remoteUserExtension != msg.remoteUserExtension )
				return false;
		
			if ( this.remoteUserName != msg.remoteUserName )
				return false;
		
			if ( this.remoteUserContactId != msg.remoteUserContactId )
				return false;
		
			if ( this.remoteUserContactIdSpecified != msg.remoteUserContactIdSpecified )
				return false;
		
			if ( this.subject != msg.subject )
				return false;
		
			if ( this.remoteSession != msg.remoteSession )
				return false;
		
			if ( this.idPrivacySet != msg.idPrivacySet )
				return false;
		
			if ( this.lineAppearanceId != msg.lineAppearanceId )
				return false;
		
			if ( this.lineAppearanceOwner != msg.lineAppearanceOwner )
				return false;
		
			if ( this.redirectReason != msg.redirectReason )
				return false;
		
			if ( this.redirectName != msg.redirectName )
				return false;
		
			if ( this.redirectNumber != msg.redirectNumber )
				return false;
		
			// Returns false when exactly one side is null, so a null list and a zero-length list
			// never compare equal.
			if ( this.propertyList == null && msg.propertyList != null || this.propertyList != null && msg.propertyList == null )
				return false;
			if ( this.propertyList != null && msg.propertyList != null )
			{
				if ( this.propertyList.Length != msg.propertyList.Length )
					return false;
				// Compares entries position by position with Property's != operator, so order
				// matters: [a, b] and [b, a] are unequal even though they hold the same entries.
				for ( int i = 0; i < this.propertyList.Length; i++ )
				{
					if ( this.propertyList[i] != msg.propertyList[i] )
						return false;
				}
			}
		
			if ( this.ringMode != msg.ringMode )
				return false;
		
			if ( this.ringModeSpecified != msg.ringModeSpecified )
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#region Serialization functions
		/// <summary>
		/// Writes child elements in a fixed order. Fields with no guard are always written.
		/// remoteUserExtension, lineAppearanceOwner, redirectName and redirectNumber are written
		/// only when non-null, and the two optional integers only when their Specified flag is
		/// true.
		/// </summary>
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString( "connectionId", Convert.ToString( connectionId ) );
			xmlWriter.WriteElementString( "mediaType", mediaType );
			xmlWriter.WriteElementString( "remoteAddress", remoteAddress );
			if ( remoteUserExtension != null )
			{
				xmlWriter.WriteElementString( "remoteUserExtension", remoteUserExtension );
			};
			xmlWriter.WriteElementString( "remoteUserName", remoteUserName );
			// The flag, not the value, decides here. A contact id of 0 is still written when the
			// flag is true, and any value is dropped when the flag is false.
			if ( remoteUserContactIdSpecified == true )
			{
				xmlWriter.WriteElementString( "remoteUserContactId", Convert.ToString( remoteUserContactId ) );
			};
			xmlWriter.WriteElementString( "subject", subject );
			WriteBoolElement( xmlWriter, "remoteSession", remoteSession );
			WriteBoolElement( xmlWriter, "idPrivacySet", idPrivacySet );
			xmlWriter.WriteElementString( "lineAppearanceId", Convert.ToString( lineAppearanceId ) );
			if ( lineAppearanceOwner != null )
			{
				xmlWriter.WriteElementString( "lineAppearanceOwner", lineAppearanceOwner );
			};
			// Always written, even for the enum's default value, as the name from
			// RedirectReason.GetNameFromType.
			xmlWriter.WriteElementString( "redirectReason", RedirectReason.GetNameFromType(redirectReason) );
			if ( redirectName != null )
			{
				xmlWriter.WriteElementString( "redirectName", redirectName );
			};
			if ( redirectNumber != null )
			{
				xmlWriter.WriteElementString( "redirectNumber", redirectNumber );
			};
			// Each non-null entry becomes a property element inside one propertyList wrapper,
			// filled by the entry's own SerializeProperties. Null entries are skipped, so [p,
			// null, q] is written as two property elements and reads back as an array of length 2.
			if ( propertyList != null )
			{
				xmlWriter.WriteStartElement(null, "propertyList", null);
				foreach(Property subEntry in propertyList)
				{
					if (subEntry != (Property)null)
					{
						xmlWriter.WriteStartElement(null, "property", null);
						subEntry.SerializeProperties( xmlWriter );
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			};
			if ( ringModeSpecified == true )
			{
				xmlWriter.WriteElementString( "ringMode", Convert.ToString( ringMode ) );
			};

		}
		
		/// <summary>
		/// Fills every field from sXML by element name through the base-class helpers. Optional
		/// integers go through the ref overload so their Specified flags can be set.
		/// </summary>
		public override void DeserializeProperties( String sXML )
		{
			String subStr = "";
			int pos = 0;
			// One flag variable serves every optional integer. Each result is copied into its own
			// *Specified field right after its read, before the next read reuses the variable.
			bool specified = false;
			ArrayList subList = new ArrayList();

			connectionId = GetElementAsInt( sXML, "connectionId" );
			mediaType = GetElement( sXML, "mediaType" );
			remoteAddress = GetElement( sXML, "remoteAddress" );
			remoteUserExtension = GetElement( sXML, "remoteUserExtension" );
			remoteUserName = GetElement( sXML, "remoteUserName" );
			remoteUserContactId = GetElementAsInt( sXML, "remoteUserContactId", ref specified );
			remoteUserContactIdSpecified = specified;
			subject = GetElement( sXML, "subject" );
			remoteSession = GetElementAsBool( sXML, "remoteSession" );
			idPrivacySet = GetElementAsBool( sXML, "idPrivacySet" );
			lineAppearanceId = GetElementAsInt( sXML, "lineAppearanceId" );
			lineAppearanceOwner = GetElement( sXML, "lineAppearanceOwner" );
			redirectReason = RedirectReason.GetTypeFromName( GetElement( sXML, "redirectReason" ) );
			redirectName = GetElement( sXML, "redirectName" );
			redirectNumber = GetElement( sXML, "redirectNumber" );
			// Reset so that the scan for property elements starts at the beginning of the
			// extracted propertyList text.
			pos = 0;
			// Parse sequence
			subList.Clear();
			// Extracts the propertyList content first, so that property elements are searched for
			// only inside that wrapper and not elsewhere in the message.
			String tempStr = GetElement( sXML, "propertyList" );
			subStr = GetElement( tempStr, "property", ref pos );
			// The scan ends when GetElement returns an empty string, and it depends on GetElement
			// advancing pos through its ref parameter between calls. An entry whose content comes
			// back empty also ends the scan, the same way a missing entry does.
			while ( subStr != "" ) 
			{
				Property subEntry = new Property();
				subEntry.DeserializeProperties( subStr );
				subList.Add( subEntry );

				subStr = GetElement( tempStr, "property", ref pos );
			} // WHILE
			// The array is built only when at least one entry was parsed. Otherwise propertyList
			// keeps its previous value, which is null on a new object.
			if ( subList.Count > 0 )
			{
				propertyList = new Property[subList.Count];
				for ( int i = 0; i < subList.Count; i++ )
				{
					propertyList[i] = ( Property )subList[i];
				}
			};

			// Reuses the shared flag variable; the copy into ringModeSpecified on the next line
			// must stay right after this read.
			ringMode = GetElementAsInt( sXML, "ringMode", ref specified );
			ringModeSpecified = specified;

		}
		#endregion
	}

//*****************************************************************************
	/// <summary>
	/// A session causes a visual call window (new or focused) to appear
	/// in the clients user interface and show the progress of the call.
	/// </summary>
	public class SessionCreatedEvent : BaseMessage
	{
		/// <summary>
		/// Holds a created session. It is like IncomingSessionEvent, but adds an optional
		/// conference id and the emergencyCall, editDialing and outgoing flags, and has no
		/// idPrivacySet or ring mode.
		/// </summary>
		public int				connectionId;
		public int				conferenceId;
		public bool				conferenceIdSpecified;
		public String			mediaType;
		public String			remoteAddress;
		public String			remoteUserExtension;
		public String			remoteUserName;
		public int				remoteUserContactId;
		public bool				remoteUserContactIdSpecified;
		public String			subject;
		public int				lineAppearanceId;
		public String			lineAppearanceOwner;
		public bool				remoteSession;
		public RedirectReason.TYPE	redirectReason;
		public String			redirectName;
		public String			redirectNumber;
		public Property[]		propertyList;
		public bool				emergencyCall;
		public bool				editDialing;
		/// <summary>
		/// Starts as true on a new object. DeserializeProperties overwrites it with whatever
		/// GetElementAsBool returns for the outgoing element.
		/// </summary>
		public bool				outgoing = true;

		#region Comparison functions
		/// <summary>
		/// Casts to object to test for null by reference without recursing into this operator, then
		/// defers to Equals.
		/// </summary>
		public static bool operator==( SessionCreatedEvent lhs, SessionCreatedEvent rhs )
		{
			if ( (System.Object)lhs == null && (System.Object)rhs == null )
				return true;
			else if ( (System.Object)lhs == null || (System.Object)rhs == null )
				return false;
			else
				return lhs.Equals( rhs );
		}

		public static bool operator!=( SessionCreatedEvent lhs, SessionCreatedEvent rhs )
		{
			return !( lhs == rhs );
		}

		/// <summary>
		/// Same pattern as the other Equals methods: type check, base check, then every field
		/// including conferenceId with its flag and the three trailing booleans. The first
		/// difference returns false.
		/// </summary>
		public override bool Equals( System.Object obj )
		{
			if ( ( obj as SessionCreatedEvent ) == null )
				return false;
		
			if ( !base.Equals( obj ) )
				return false;
			SessionCreatedEvent msg = ( SessionCreatedEvent )obj;

			if ( this.connectionId != msg.connectionId )
				return false;
		
			if ( this.conferenceId != msg.conferenceId )
				return false;
		
			if ( this.conferenceIdSpecified != msg.conferenceIdSpecified )
				return false;
		
			if ( this.mediaType != msg.mediaType )
				return false;
		
			if ( this.remoteAddress != msg.remoteAddress )
				return false;
		
			if ( this.remoteUserExtension != msg.remoteUserExtension )
				return false;
		
			if ( this.remoteUserName != msg.remoteUserName )
				return false;
		
			if ( this.remoteUserContactId != msg.remoteUserContactId )
				return false;
		
			if ( this.remoteUserContactIdSpecified != msg.remoteUserContactIdSpecified )
				return false;
		
			if ( this.subject != msg.subject )
				return false;
		
			if ( this.lineAppearanceId != msg.lineAppearanceId )
				return false;
		
			if ( this.lineAppearanceOwner != msg.lineAppearanceOwner )
				return false;
		
			if ( this.remoteSession != msg.remoteSession )
				return false;
		
			if ( this.redirectReason != msg.redirectReason )
				return false;
		
			if ( this.redirectName != msg.redirectName )
				return false;
		
			if ( this.redirectNumber != msg.redirectNumber )
				return false;
		
			if ( this.propertyList == null && msg.propertyList != null || this.propertyList != null && msg.propertyList == null )
				return false;
			if ( this.propertyList != null && msg.propertyList != null )
			{
				if ( this.propertyList.Length != msg.propertyList.Length )
					return false;
				for ( int i = 0; i < this.propertyList.Length; i++ )
				{
					if ( this.propertyList[i] != msg.propertyList[i] )
						return false;
				}
			}
		
			if ( this.emergencyCall != msg.emergencyCall )
				return false;
		
			if ( this.editDialing != msg.editDialing )
				return false;
		
			if ( this.outgoing != msg.outgoing )
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
		
		#region Serialization functions
		/// <summary>
		/// Writes conferenceId and remoteUserContactId only when their flags are set, and the four
		/// optional strings only when non-null. The booleans remoteSession, emergencyCall,
		/// editDialing and outgoing are always written through WriteBoolElement.
		/// </summary>
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString( "connectionId", Convert.ToString( connectionId ) );
			if ( conferenceIdSpecified == true )
			{
				xmlWriter.WriteElementString( "conferenceId", Convert.ToString( conferenceId ) );
			};
			xmlWriter.WriteElementString( "mediaType", mediaType );
			xmlWriter.WriteElementString( "remoteAddress", remoteAddress );
			if ( remoteUserExtension != null )
			{
				xmlWriter.WriteElementString( "remoteUserExtension", remoteUserExtension );
			};
			xmlWriter.WriteElementString( "remoteUserName", remoteUserName );
			if ( remoteUserContactIdSpecified == true )
			{
				xmlWriter.WriteElementString( "remoteUserContactId", Convert.ToString( remoteUserContactId ) );
			};
			xmlWriter.WriteElementString( "subject", subject );
			xmlWriter.WriteElementString( "lineAppearanceId", Convert.ToString( lineAppearanceId ) );
			if ( lineAppearanceOwner != null )
			{
				xmlWriter.WriteElementString( "lineAppearanceOwner", lineAppearanceOwner );
			};
			WriteBoolElement( xmlWriter, "remoteSession", remoteSession );
			xmlWriter.WriteElementString( "redirectReason", RedirectReason.GetNameFromType(redirectReason) );
			if ( redirectName != null )
			{
				xmlWriter.WriteElementString( "redirectName", redirectName );
			};
			if ( redirectNumber != null )
			{
				xmlWriter.WriteElementString( "redirectNumber", redirectNumber );
			};
			// Same wrapper layout as in IncomingSessionEvent: one propertyList element, with one
			// property element per non-null entry.
			if ( propertyList != null )
			{
				xmlWriter.WriteStartElement(null, "propertyList", null);
				foreach(Property subEntry in propertyList)
				{
					if (subEntry != (Property)null)
					{
						xmlWriter.WriteStartElement(null, "property", null);
						subEntry.SerializeProperties( xmlWriter );
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			};
			WriteBoolElement( xmlWriter, "emergencyCall", emergencyCall );
			WriteBoolElement( xmlWriter, "editDialing", editDialing );
			WriteBoolElement( xmlWriter, "outgoing", outgoing );

		}
		
		/// <summary>
		/// Reads fields by name. The conferenceId and remoteUserContactId flags share one variable,
		/// and each is copied immediately after its read.
		/// </summary>
		public override void DeserializeProperties( String sXML )
		{
			String subStr = "";
			int pos = 0;
			bool specified = false;
			ArrayList subList = new ArrayList();

			connectionId = GetElementAsInt( sXML, "connectionId" );
			conferenceId = GetElementAsInt( sXML, "conferenceId", ref specified );
			conferenceIdSpecified = specified;
			mediaType = GetElement( sXML, "mediaType" );
			remoteAddress = GetElement( sXML, "remoteAddress" );
			remoteUserExtension = GetElement( sXML, "remoteUserExtension" );
			remoteUserName = GetElement( sXML, "remoteUserName" );
			remoteUserContactId = GetElementAsInt( sXML, "remoteUserContactId", ref specified );
			remoteUserContactIdSpecified = specified;
			subject = GetElement( sXML, "subject" );
			lineAppearanceId = GetElementAsInt( sXML, "lineAppearanceId" );
			lineAppearanceOwner = GetElement( sXML, "lineAppearanceOwner" );
			remoteSession = GetElementAsBool( sXML, "remoteSession" );
			redirectReason = RedirectReason.GetTypeFromName( GetElement( sXML, "redirectReason" ) );
			redirectName = GetElement( sXML, "redirectName" );
			redirectNumber = GetElement( sXML, "redirectNumber" );
			pos = 0;
			// Parse sequence
			subList.Clear();
			// Narrows the search to the propertyList content so that property elements outside the
			// wrapper are not picked up.
			String tempStr = GetElement( sXML, "propertyList" );
			subStr = GetElement( tempStr, "property", ref pos );
			while ( subStr != "" ) 
			{
				Property subEntry = new Property();
				subEntry.DeserializeProperties( subStr );
				subList.Add( subEntry );

				subStr = GetElement( tempStr, "property", ref pos );
			} // WHILE
			// Only replaces propertyList when entries were found; otherwise any earlier array
			// stays in place.
			if ( subList.Count > 0 )
			{
				propertyList = new Property[subList.Count];
				for ( int i = 0; i < subList.Count; i++ )
				{
					propertyList[i] = ( Property )subList[i];
				}
			};
			emergencyCall = GetElementAsBool( sXML, "emergencyCall" );
			editDialing = GetElementAsBool( sXML, "editDialing" );
			// Replaces the field's initial true with the parsed value, so the default holds only
			// until this method runs.
			outgoing = GetElementAsBool( sXML, "outgoing" );
		}
		#endregion
	}

//*****************************************************************************
	public class RedirectCreatedEvent : BaseMessage
	{
		/// <summary>
		/// RedirectCreatedEvent carries a reduced set of session fields: no extension, conference
		/// id, redirect data or booleans. Its XML therefore has fewer elements than
		/// SessionCreatedEvent.
		/// </summary>
		public int				connectionId;
		public String			mediaType;
		public String			remoteAddress;
		public String			remoteUserName;
		public int				remoteUserContactId;
		public bool				remoteUserContactIdSpecified;
		public String			subject;
		public int				lineAppearanceId;
		public String			lineAppearanceOwner;
		public Property[]		propertyList;

		#region Comparison functions
		public static bool operator==( RedirectCreatedEvent lhs, RedirectCreatedEvent rhs )
		{
			if ( (System.Object)lhs == null && (System.Object)rhs == null )
				return true;
			else if ( (System.Object)lhs == null || (System.Object)rhs == null )
				return false;
			else
				return lhs.Equals( rhs );
		}

		public static bool operator!=( RedirectCreatedEvent lhs, RedirectCreatedEvent rhs )
		{
			return !( lhs == rhs );
		}

		/// <summary>
		/// Checks type and base first, then each field in declaration order, with the propertyList
		/// null and length checks before the per-entry comparison.
		/// </summary>
		public override bool Equals( System.Object obj )
		{
			if ( ( obj as RedirectCreatedEvent ) == null )
				return false;
		
			if ( !base.Equals( obj ) )
				return false;
			RedirectCreatedEvent msg = ( RedirectCreatedEvent )obj;

			if ( this.connectionId != msg.connectionId )
				return false;
		
			if ( this.mediaType != msg.mediaType )
				return false;
		
			if ( this.remoteAddress != msg.remoteAddress )
				return false;
		
			if ( this.remoteUserName != msg.remoteUserName )
				return false;
		
			if ( this.remoteUserContactId != msg.remoteUserContactId )
				return false;
		
			if ( this.remoteUserContactIdSpecified != msg.remoteUserContactIdSpecified )
				return false;
		
			if ( this.subject != msg.subject )
				return false;
		
			if ( this.lineAppearanceId != msg.lineAppearanceId )
				return false;
		
			if ( this.lineAppearanceOwner != msg.lineAppearanceOwner )
				return false;
		
			if ( this.propertyList == null && msg.propertyList != null || this.propertyList != null && msg.propertyList == null )
				return false;
			if ( this.propertyList != null && msg.propertyList != null )
			{
				if ( this.propertyList.Length != msg.propertyList.Length )
					return false;
				for ( int i = 0; i < this.propertyList.Length; i++ )
				{
					if ( this.propertyList[i] != msg.propertyList[i] )
						return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#region Serialization fucntions
		/// <summary>
		/// connectionId, mediaType, remoteAddress, remoteUserName, subject and lineAppearanceId are
		/// always written. lineAppearanceOwner is written only when non-null, remoteUserContactId
		/// only when flagged, and propertyList only when non-null.
		/// </summary>
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString( "connectionId", Convert.ToString( connectionId ) );
			xmlWriter.WriteElementString( "mediaType", mediaType );
			xmlWriter.WriteElementString( "remoteAddress", remoteAddress );
			xmlWriter.WriteElementString( "remoteUserName", remoteUserName );
			if ( remoteUserContactIdSpecified == true )
			{
				xmlWriter.WriteElementString( "remoteUserContactId", Convert.ToString( remoteUserContactId ) );
			};
			xmlWriter.WriteElementString( "subject", subject );
			xmlWriter.WriteElementString( "lineAppearanceId", Convert.ToString( lineAppearanceId ) );
			if ( lineAppearanceOwner != null )
			{
				xmlWriter.WriteElementString( "lineAppearanceOwner", lineAppearanceOwner );
			};
			if ( propertyList != null )
			{
				xmlWriter.WriteStartElement(null, "propertyList", null);
				foreach(Property subEntry in propertyList)
				{
					if (subEntry != (Property)null)
					{
						xmlWriter.WriteStartElement(null, "property", null);
						subEntry.SerializeProperties( xmlWriter );
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			};

		}
		
		/// <summary>
		/// Mirrors SerializeProperties field for field, then collects property entries from inside
		/// the propertyList wrapper.
		/// </summary>
		public override void DeserializeProperties( String sXML )
		{
			String subStr = "";
			int pos = 0;
			bool specified = false;
			ArrayList subList = new ArrayList();

			connectionId = GetElementAsInt( sXML, "connectionId" );
			mediaType = GetElement( sXML, "mediaType" );
			remoteAddress = GetElement( sXML, "remoteAddress" );
			remoteUserName = GetElement( sXML, "remoteUserName" );
			remoteUserContactId = GetElementAsInt( sXML, "remoteUserContactId", ref specified );
			remoteUserContactIdSpecified = specified;
			subject = GetElement( sXML, "subject" );
			lineAppearanceId = GetElementAsInt( sXML, "lineAppearanceId" );
			lineAppearanceOwner = GetElement( sXML, "lineAppearanceOwner" );
			pos = 0;
			// Parse sequence
			subList.Clear();
			String tempStr = GetElement( sXML, "propertyList" );
			subStr = GetElement( tempStr, "property", ref pos );
			// Stops on an empty result from GetElement and relies on pos moving forward after each
			// match.
			while ( subStr != "" ) 
			{
				Property subEntry = new Property();
				subEntry.DeserializeProperties( subStr );
				subList.Add( subEntry );

				subStr = GetElement( tempStr, "property", ref pos );
			} // WHILE
			if ( subList.Count > 0 )
			{
				propertyList = new Property[subList.Count];
				for ( int i = 0; i < subList.Count; i++ )
				{
					propertyList[i] = ( Property )subList[i];
				}
			};
		}
		#endregion
	}

//*****************************************************************************
	/// <summary>
	/// This event is sent when the call state or call information is changed
	/// </summary>
	public class SessionUpdatedEvent : BaseMessage
	{
		/// <summary>
		/// SessionUpdatedEvent carries a changed session state. Compared with SessionCreatedEvent,
		/// it drops the line appearance and redirect fields and adds inDialingState and
		/// isPrivacyIdSet.
		/// </summary>
		public int				connectionId;
		public int				conferenceId;
		public bool				conferenceIdSpecified;
		public String			mediaType;
		public String			remoteAddress;
		public String			remoteUserExtension;
		public String			remoteUserName;
		public int				remoteUserContactId;
		public bool				remoteUserContactIdSpecified;
		public bool				remoteSession;
		public String			subject;
		public Property[]		propertyList;
		public bool				inDialingState;
		public bool				isPrivacyIdSet;

		#region Comparison functions
		public static bool operator==( SessionUpdatedEvent lhs, SessionUpdatedEvent rhs )
		{
			if ( (System.Object)lhs == null && (System.Object)rhs == null )
				return true;
			else if ( (System.Object)lhs == null || (System.Object)rhs == null )
				return false;
			else
				return lhs.Equals( rhs );
		}

		public static bool operator!=( SessionUpdatedEvent lhs, SessionUpdatedEvent rhs )
		{
			return !( lhs == rhs );
		}

		/// <summary>
		/// Compares type, then base, then every field in order, including the two trailing
		/// booleans. The property list is compared as in the other event classes.
		/// </summary>
		public override bool Equals( System.Object obj )
		{
			if ( ( obj as SessionUpdatedEvent ) == null )
				return false;
		
			if ( !base.Equals( obj ) )
				return false;
			SessionUpdatedEvent msg = ( SessionUpdatedEvent )obj;

			if ( this.connectionId != msg.connectionId )
				return false;
		
			if ( this.conferenceId != msg.conferenceId )
				return false;
		
			if ( this.conferenceIdSpecified != msg.conferenceIdSpecified )
				return false;
		
			if ( this.mediaType != msg.mediaType )
				return false;
		
			if ( this.remoteAddress != msg.remoteAddress )
				return false;
		
			if ( this.remoteUserExtension != msg.remoteUserExtension )
				return false;
		
			if ( this.remoteUserName != msg.remoteUserName )
				return false;
		
			if ( this.remoteUserContactId != msg.remoteUserContactId )
				return false;
		
			if ( this.remoteUserContactIdSpecified != msg.remoteUserContactIdSpecified )
				return false;
		
			if ( this.remoteSession != msg.remoteSession )
				return false;
		
			if ( this.subject != msg.subject )
				return false;
		
			if ( this.propertyList == null && msg.propertyList != null || this.propertyList != null && msg.propertyList == null )
				return false;
			if ( this.propertyList != null && msg.propertyList != null )
			{
				if ( this.propertyList.Length != msg.propertyList.Length )
					return false;
				for ( int i = 0; i < this.propertyList.Length; i++ )
				{
					if ( this.propertyList[i] != msg.propertyList[i] )
						return false;
				}
			}
		
			if ( this.inDialingState != msg.inDialingState )
				return false;
		
			if ( this.isPrivacyIdSet != msg.isPrivacyIdSet )
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#region Serialization functions
		/// <summary>
		/// Unlike SessionCreatedEvent, every string here, including mediaType, remoteAddress,
		/// remoteUserName and subject, is written only when non-null. connectionId, remoteSession,
		/// inDialingState and isPrivacyIdSet are always written.
		/// </summary>
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString( "connectionId", Convert.ToString( connectionId ) );
			if ( conferenceIdSpecified == true )
			{
				xmlWriter.WriteElementString( "conferenceId", Convert.ToString( conferenceId ) );
			};
			if ( mediaType != null )
			{
				xmlWriter.WriteElementString( "mediaType", mediaType );
			};
			if ( remoteAddress != null )
			{
				xmlWriter.WriteElementString( "remoteAddress", remoteAddress );
			};
			if ( remoteUserExtension != null )
			{
				xmlWriter.WriteElementString( "remoteUserExtension", remoteUserExtension );
			};
			if ( remoteUserName != null )
			{
				xmlWriter.WriteElementString( "remoteUserName", remoteUserName );
			};
			if ( remoteUserContactIdSpecified == true )
			{
				xmlWriter.WriteElementString( "remoteUserContactId", Convert.ToString( remoteUserContactId ) );
			};
			WriteBoolElement( xmlWriter, "remoteSession", remoteSession );
			if ( subject != null )
			{
				xmlWriter.WriteElementString( "subject", subject );
			};
			if ( propertyList != null )
			{
				xmlWriter.WriteStartElement(null, "propertyList", null);
				foreach(Property subEntry in propertyList)
				{
					if (subEntry != (Property)null)
					{
						xmlWriter.WriteStartElement(null, "property", null);
						subEntry.SerializeProperties( xmlWriter );
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			};
			WriteBoolElement( xmlWriter, "inDialingState", inDialingState );
			WriteBoolElement( xmlWriter, "isPrivacyIdSet", isPrivacyIdSet );

		}
		
		/// <summary>
		/// Reads each field by name. Strings that SerializeProperties left out come back as
		/// whatever GetElement returns for a missing element.
		/// </summary>
		public override void DeserializeProperties( String sXML )
		{
			String subStr = "";
			int pos = 0;
			bool specified = false;
			ArrayList subList = new ArrayList();

			connectionId = GetElementAsInt( sXML, "connectionId" );
			conferenceId = GetElementAsInt( sXML, "conferenceId", ref specified );
			conferenceIdSpecified = specified;
			mediaType = GetElement( sXML, "mediaType" );
			remoteAddress = GetElement( sXML, "remoteAddress" );
			remoteUserExtension = GetElement( sXML, "remoteUserExtension" );
			remoteUserName = GetElement( sXML, "remoteUserName" );
			remoteUserContactId = GetElementAsInt( sXML, "remoteUserContactId", ref specified );
			remoteUserContactIdSpecified = specified;
			remoteSession = GetElementAsBool( sXML, "remoteSession" );
			subject = GetElement( sXML, "subject" );
			pos = 0;
			// Parse sequence
			subList.Clear();
			// Looks for property elements only within the extracted propertyList content.
			String tempStr = GetElement( sXML, "propertyList" );
			subStr = GetElement( tempStr, "property", ref pos );
			while ( subStr != "" ) 
			{
				Property subEntry = new Property();
				subEntry.DeserializeProperties( subStr );
				subList.Add( subEntry );

				subStr = GetElement( tempStr, "property", ref pos );
			} // WHILE
			// A message without property entries leaves propertyList unchanged.
			if ( subList.Count > 0 )
			{
				propertyList = new Property[subList.Count];
				for ( int i = 0; i < subList.Count; i++ )
				{
					propertyList[i] = ( Property )subList[i];
				}
			};
			inDialingState = GetElementAsBool( sXML, "inDialingState" );
			isPrivacyIdSet = GetElementAsBool( sXML, "isPrivacyIdSet" );
		}
		#endregion
	}

//*****************************************************************************
  // This is the request the client sends to change the media capabilities
  //  of the client, not necessarily the session.
  public class ChangeSessionMediaCapabilitiesRequest : BaseRequest
  {
		/// <summary>
		/// ChangeSessionMediaCapabilitiesRequest identifies the connection, one MediaAction value
		/// and a list of media types. It has no wrapper element for the list.
		/// </summary>
		public int				connectionId;
		public MediaAction.TYPE	action;
		/// <summary>
		/// Serialized as repeated sibling mediaType elements, one per entry and in array order,
		/// rather than inside a wrapper.
		/// </summary>
		public MediaType.TYPE[]	mediaType;
		
		#region Comparison functions
		/// <summary>
		/// Uses reference null checks through the object casts so the operator does not call
		/// itself, then defers to Equals.
		/// </summary>
		public static bool operator==( ChangeSessionMediaCapabilitiesRequest lhs, ChangeSessionMediaCapabilitiesRequest rhs )
		{
			if ( (System.Object)lhs == null && (System.Object)rhs == null )
				return true;
			else if ( (System.Object)lhs == null || (System.Object)rhs == null )
				return false;
			else
				return lhs.Equals( rhs );
		}

		public static bool operator!=( ChangeSessionMediaCapabilitiesRequest lhs, ChangeSessionMediaCapabilitiesRequest rhs )
		{
			return !( lhs == rhs );
		}

		/// <summary>
		/// The mediaType arrays are compared in order after the null and length checks, so [a, b]
		/// and [b, a] are unequal.
		/// </summary>
		public override bool Equals( System.Object obj )
		{
			if ( ( obj as ChangeSessionMediaCapabilitiesRequest ) == null )
				return false;
		
			if ( !base.Equals( obj ) )
				return false;
			ChangeSessionMediaCapabilitiesRequest msg = ( ChangeSessionMediaCapabilitiesRequest )obj;

			if ( this.connectionId != msg.connectionId )
				return false;
		
			if ( this.action != msg.action )
				return false;
		
			if ( this.mediaType == null && msg.mediaType != null || this.mediaType != null && msg.mediaType == null )
				return false;
			if ( this.mediaType != null && msg.mediaType != null )
			{
				if ( this.mediaType.Length != msg.mediaType.Length )
					return false;
				for ( int i = 0; i < this.mediaType.Length; i++ )
				{
					if ( this.mediaType[i] != msg.mediaType[i] )
						return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#region Serialization functions
		/// <summary>
		/// Always writes connectionId and action, then one mediaType element per array entry. A
		/// null array writes no mediaType elements at all.
		/// </summary>
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString( "connectionId", Convert.ToString( connectionId ) );
			xmlWriter.WriteElementString( "action", MediaAction.GetNameFromType(action) );
			if ( mediaType != null )
			{
				foreach ( MediaType.TYPE sEntry in mediaType )
				{
					xmlWriter.WriteElementString( "mediaType", MediaType.GetNameFromType(sEntry) );
				}
			};
		}
		
		/// <summary>
		/// Reads connectionId and action by name, then scans the whole of sXML for successive
		/// mediaType elements. Each name is mapped back through MediaType.GetTypeFromName.
		/// </summary>
		public override void DeserializeProperties( String sXML )
		{
			String subStr = "";
			int pos = 0;
			MediaType.TYPE subEnum = MediaType.TYPE.UNDEFINED;
			ArrayList subList = new ArrayList();

			connectionId = GetElementAsInt( sXML, "connectionId" );
			action = MediaAction.GetTypeFromName( GetElement( sXML, "action" ) );
			pos = 0;
			// Parse sequence,
			subList.Clear();
			subStr = GetElement( sXML, "mediaType", ref pos );
			// Each found name becomes one enum entry. The scan stops when GetElement returns an
			// empty string, so it depends on pos advancing past each match.
			while ( subStr != "" ) 
			{
				subEnum = MediaType.TYPE.UNDEFINED;
				subEnum = MediaType.GetTypeFromName( subStr );
				subList.Add( subEnum );

				subStr = GetElement( sXML, "mediaType", ref pos );
			}; // WHILE
			// ArrayList stores the enum values boxed. The cast below unboxes each one into the
			// typed array. With no matches, mediaType keeps its previous value.
			if ( subList.Count > 0)
			{
				mediaType = new MediaType.TYPE[subList.Count];
				for ( int i = 0; i < subList.Count; i++ )
				{
					mediaType[i] = ( MediaType.TYPE )subList[i];
				}
			};
		}
		#endregion
  } // ChangeSessionMediaCapabilitiesRequest

//*****************************************************************************
/// <summary>
/// The purpose of this action is to apply an action such as video severance
/// to an existing session which has no conference identifier.
/// </summary>
	public class SessionMediaActionRequest : BaseRequest
	{
		/// <summary>
		/// SessionMediaActionRequest is like ChangeSessionMediaCapabilitiesRequest but adds an
		/// optional conference id with its Specified flag.
		/// </summary>
		public int				connectionId;
		public int				conferenceId;
		public bool				conferenceIdSpecified;
		public MediaAction.TYPE	action;
		public MediaType.TYPE[]	mediaType;
		
		#region Comparison functions
		/// <summary>
		/// Null handling uses the object casts to avoid recursing into this operator; non-null
		/// operands go to Equals.
		/// </summary>
		public static bool operator==( SessionMediaActionRequest lhs, SessionMediaActionRequest rhs )
		{
			if ( (System.Object)lhs == null && (System.Object)rhs == null )
				return true;
			else if ( (System.Object)lhs == null || (System.Object)rhs == null )
				return false;
			else
				return lhs.Equals( rhs );
		}

		public static bool operator!=( SessionMediaActionRequest lhs, SessionMediaActionRequest rhs )
		{
			return !( lhs == rhs );
		}

		/// <summary>
		/// Checks type and base, then connectionId, conferenceId and its flag, action, and the
		/// mediaType array in order.
		/// </summary>
		public override bool Equals( System.Object obj )
		{
			if ( ( obj as SessionMediaActionRequest ) == null )
				return false;
		
			if ( !base.Equals( obj ) )
				return false;
			SessionMediaActionRequest msg = ( SessionMediaActionRequest )obj;

			if ( this.connectionId != msg.connectionId )
				return false;
		
			if ( this.conferenceId != msg.conferenceId )
				return false;
		
			if ( this.conferenceIdSpecified != msg.conferenceIdSpecified )
				return false;
		
			if ( this.action != msg.action )
				return false;
		
			if ( this.mediaType == null && msg.mediaType != null || this.mediaType != null && msg.mediaType == null )
				return false;
			if ( this.mediaType != null && msg.mediaType != null )
			{
				if ( this.mediaType.Length != msg.mediaType.Length )
					return false;
				for ( int i = 0; i < this.mediaType.Length; i++ )
				{
					if ( this.mediaType[i] != msg.mediaType[i] )
						return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#region Serialization functions
		/// <summary>
		/// conferenceId is written only when conferenceIdSpecified is true. connectionId and action
		/// are always written, and mediaType is written as repeated sibling elements in array
		/// order.
		/// </summary>
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString( "connectionId", Convert.ToString( connectionId ) );
			if ( conferenceIdSpecified == true )
			{
				xmlWriter.WriteElementString( "conferenceId", Convert.ToString( conferenceId ) );
			};
			xmlWriter.WriteElementString( "action", MediaAction.GetNameFromType(action) );
			if ( mediaType != null )
			{
				foreach ( MediaType.TYPE sEntry in mediaType )
				{
					xmlWriter.WriteElementString( "mediaType", MediaType.GetNameFromType(sEntry) );
				}
			};
		}
		
		/// <summary>
		/// Reads the scalar fields by name, copies the conferenceId flag right after its read, then
		/// collects every mediaType element in sXML.
		/// </summary>
		public override void DeserializeProperties( String sXML )
		{
			String subStr = "";
			int pos = 0;
			bool specified = false;
			MediaType.TYPE subEnum = MediaType.TYPE.UNDEFINED;
			ArrayList subList = new ArrayList();

			connectionId = GetElementAsInt( sXML, "connectionId" );
			conferenceId = GetElementAsInt( sXML, "conferenceId", ref specified );
			conferenceIdSpecified = specified;
			action = MediaAction.GetTypeFromName( GetElement( sXML, "action" ) );
			pos = 0;
			// Parse sequence,
			subList.Clear();
			// pos starts at 0, so the scan covers the whole message. It is the same
			// repeated-element loop as in ChangeSessionMediaCapabilitiesRequest.
			subStr = GetElement( sXML, "mediaType", ref pos );
			while ( subStr != "" ) 
			{
				subEnum = MediaType.TYPE.UNDEFINED;
				subEnum = MediaType.GetTypeFromName( subStr );
				subList.Add( subEnum );

				subStr = GetElement( sXML, "mediaType", ref pos );
			}; // WHILE
			if ( subList.Count > 0)
			{
				mediaType = new MediaType.TYPE[subList.Count];
				for ( int i = 0; i < subList.Count; i++ )
				{
					mediaType[i] = ( MediaType.TYPE )subList[i];
				}
			};
		}
		#endregion
	}

//*****************************************************************************
  // This is the response the server sends when the action completes.
	public class SessionMediaActionResponse : BaseResponse
	{
		#region Comparison functions
		/// <summary>
		/// SessionMediaActionResponse declares no fields of its own. The casts keep the null checks
		/// by reference, and non-null operands go to Equals.
		/// </summary>
		public static bool operator==( SessionMediaActionResponse lhs, SessionMediaActionResponse rhs )
		{
			if ( (System.Object)lhs == null && (System.Object)rhs == null )
				return true;
			else if ( (System.Object)lhs == null || (System.Object)rhs == null )
				return false;
			else
				return lhs.Equals( rhs );
		}

		public static bool operator!=( SessionMediaActionResponse lhs, SessionMediaActionResponse rhs )
		{
			return !( lhs == rhs );
		}

		/// <summary>
		/// With no fields of its own, equality comes down to matching type plus the base class's
		/// Equals.
		/// </summary>
		public override bool Equals( System.Object obj )
		{
			if ( ( obj as SessionMediaActionResponse ) == null )
				return false;
		
			if ( !base.Equals( obj ) )
				return false;
			SessionMediaActionResponse msg = ( SessionMediaActionResponse )obj;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
	}

}
