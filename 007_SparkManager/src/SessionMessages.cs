/*
 * Holds the call-session messages: the active, idle and preserved call-state events, the
 * create-session request and response, the initiated, delivered, established and failed call
 * events, and the session-list request that has no fields. Each class pairs public fields with a
 * SerializeProperties that writes them as child elements through the given XmlTextWriter and a
 * DeserializeProperties that reads them back from an XML string by element name. Optional values
 * stay out of the XML in one of two ways: ints and bools go through a companion Specified flag,
 * and strings go through a null check before writing. Equality is by value in every class, and
 * hash codes come only from the base.
 */
using System;
using System.Xml;

namespace SparkManager
{
	//-------------------------------------------------------------------------
	// Session messages
	//-------------------------------------------------------------------------

	#region class CallStateActiveEvent

	public class CallStateActiveEvent : BaseMessage
	{
		/// <summary>
		/// Written and read as a required int with no Specified flag, so it is always present in
		/// the output.
		/// </summary>
		public int clientId;

		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( CallStateActiveEvent lhs, CallStateActiveEvent rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( CallStateActiveEvent lhs, CallStateActiveEvent rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  // Resolves to the overloaded ==, whose null branches return before any Equals call, so
		  // there is no recursion; null and other types give false.
		  if ((obj as CallStateActiveEvent) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  // The cast cannot throw, because the as test above already returned a non-null instance.
		  CallStateActiveEvent m = (CallStateActiveEvent)obj;

		  if (this.clientId != m.clientId)
			return false;

		  return true; 
		}
        /// <summary>
        /// The hash uses only the base value, so clientId has no effect on it; equal objects keep
        /// equal hashes only while the base hash agrees with base.Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } 

		//---------------------------------------------------------------------
		// Generate XML message.
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Convert.ToString turns the int into its decimal text, so 42 becomes the element text
			// 42.
			xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			// Read with the two-argument overload, so no presence flag is kept.
			clientId = GetElementAsInt(sXML,"clientId");
		}
	};

	#endregion

	#region class SendCallPreservedEvent

	/// <summary>
	/// Carries a preserved flag together with connection and conference ids; unlike most classes
	/// here, conferenceId has no Specified flag and is always written.
	/// </summary>
	public class SendCallPreservedEvent : BaseMessage
	{
		public bool callPreserved;
		public int connectionId;
		public int conferenceId;

		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( SendCallPreservedEvent lhs, SendCallPreservedEvent rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( SendCallPreservedEvent lhs, SendCallPreservedEvent rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  if ((obj as SendCallPreservedEvent) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  SendCallPreservedEvent m = (SendCallPreservedEvent)obj;

		  // All three fields must match; there are no flags to compare.
		  if (this.callPreserved != m.callPreserved)
			return false;
		  if (this.connectionId != m.connectionId)
			return false;
		  if (this.conferenceId != m.conferenceId)
			return false;

		  return true; 
		}
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } 

		//---------------------------------------------------------------------
		// Generate XML message.
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// All three elements are always written, in the order callPreserved, connectionId,
			// conferenceId; the bool goes through the base helper while the ints use
			// Convert.ToString.
			WriteBoolElement(xmlWriter,	"callPreserved", callPreserved);
			xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			callPreserved = GetElementAsBool(sXML,"callPreserved");
			// Plain int overloads are used here, so this class records nowhere whether an element
			// was present.
			connectionId = GetElementAsInt(sXML,"connectionId");
			conferenceId = GetElementAsInt(sXML,"conferenceId");
		}
	};
	#endregion

	#region class CallStateIdleEvent
	/// <summary>
	/// Same shape as CallStateActiveEvent, with a single clientId, but a separate type: Equals
	/// rejects an active event even with the same clientId because the as test fails.
	/// </summary>
	public class CallStateIdleEvent : BaseMessage
	{
		public int clientId;

		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( CallStateIdleEvent lhs, CallStateIdleEvent rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( CallStateIdleEvent lhs, CallStateIdleEvent rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  if ((obj as CallStateIdleEvent) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  CallStateIdleEvent m = (CallStateIdleEvent)obj;

		  if (this.clientId != m.clientId)
			return false;

		  return true; 
		}
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } 

		//---------------------------------------------------------------------
		// Generate XML message.
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			clientId = GetElementAsInt(sXML,"clientId");
		}
	};
	#endregion

    #region class CreateSessionRequest

    /// <summary>
    /// Its fields fall into three groups by how they reach the XML: written on every call, written
    /// only when non-null, and written only when their Specified flag is true.
    /// </summary>
    public class CreateSessionRequest : BaseRequest
	{
		/// <summary>
		/// Always written even if null, like subject and requestURL.
		/// </summary>
		public string				mediaType;
		public string				remoteAddress;
		/// <summary>
		/// Optional string that is left out of the XML when null.
		/// </summary>
		public string				remoteUserExtension; 
		public int					conferenceId;
		/// <summary>
		/// Controls output of conferenceId only; Equals still compares conferenceId itself whatever
		/// this flag says.
		/// </summary>
		public bool					conferenceIdSpecified;
		public string				subject;
		public string				requestURL;
		public int					lineAppearanceId;
		public bool					lineAppearanceIdSpecified;
		public string				lineAppearanceOwner;
		public string				mediaState;
		public bool					applyDialingRules;
		/// <summary>
		/// Decides whether applyDialingRules is written, and on input is set from the ref result of
		/// the bool read.
		/// </summary>
		public bool					applyDialingRulesSpecified;
        /// <summary>
        /// These four bools have no flags and are always written, so a false value is sent as an
        /// element rather than left out.
        /// </summary>
        public bool                 reuseDialingSession;
        public bool                 emergency;
        public bool                 editDialing;
        public bool                 onhookDialing;
		
		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( CreateSessionRequest lhs, CreateSessionRequest rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( CreateSessionRequest lhs, CreateSessionRequest rhs)
		{ 
			return !(lhs == rhs);
		}
				
		/// <summary>
		/// Checks all seventeen fields one by one; a new field has to be added here as well as to
		/// both XML methods, or copies that differ in it will compare equal.
		/// </summary>
		public override bool Equals(object obj)
		{ 
		  if ((obj as CreateSessionRequest) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  CreateSessionRequest m = (CreateSessionRequest)obj;

		  // Strings compare with string inequality, so null matches null and a difference in
		  // letter case counts as a difference.
		  if (this.mediaType != m.mediaType)
			return false;
		  if (this.remoteAddress != m.remoteAddress)
			return false;
		  if (this.remoteUserExtension != m.remoteUserExtension)
			return false;
		  if (this.conferenceId != m.conferenceId)
			return false;
		  if (this.conferenceIdSpecified != m.conferenceIdSpecified)
			return false;
		  if (this.subject != m.subject)
			return false;
		  if (this.requestURL != m.requestURL)
			return false;
		  if (this.lineAppearanceId != m.lineAppearanceId)
			return false;
		  if (this.lineAppearanceIdSpecified != m.lineAppearanceIdSpecified)
			return false;
		  if (this.lineAppearanceOwner != m.lineAppearanceOwner)
			return false;
		  if (this.mediaState != m.mediaState)
			return false;
		  if (this.applyDialingRules != m.applyDialingRules)
			return false;
		  if (this.applyDialingRulesSpecified != m.applyDialingRulesSpecified)
			return false;
		  if (this.reuseDialingSession != m.reuseDialingSession)
			return false;
		  if (this.emergency != m.emergency)
			return false;
		  if (this.editDialing != m.editDialing)
			return false;
		  if (this.onhookDialing != m.onhookDialing)
			return false;

		  return true; 
		}
        /// <summary>
        /// Only base.GetHashCode contributes; none of the fields above are mixed in.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } 

		//---------------------------------------------------------------------
		// Generate XML message.
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Output follows the field declaration order, and required elements are written
			// without a condition even when their string is null.
			xmlWriter.WriteElementString("mediaType", mediaType);
			xmlWriter.WriteElementString("remoteAddress", remoteAddress);

			// A null check, not a flag, decides presence for the optional strings; an empty string
			// is not null and still produces an element.
			if (remoteUserExtension!=null)
				xmlWriter.WriteElementString("remoteUserExtension", remoteUserExtension);

			// Example: conferenceId 5 with conferenceIdSpecified true writes a conferenceId
			// element with the text 5; with the flag false the 5 is dropped.
			if (conferenceIdSpecified)
				xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));

			xmlWriter.WriteElementString("subject", subject);
			xmlWriter.WriteElementString("requestURL", requestURL);

			if (lineAppearanceIdSpecified)
				xmlWriter.WriteElementString("lineAppearanceId", Convert.ToString(lineAppearanceId));

			if (lineAppearanceOwner!=null)
				xmlWriter.WriteElementString("lineAppearanceOwner", lineAppearanceOwner);
			if (mediaState!=null)
				xmlWriter.WriteElementString("mediaState", mediaState);
			// Written only when specified, so a false applyDialingRules is sent only if
			// applyDialingRulesSpecified is true.
			if (applyDialingRulesSpecified)
				WriteBoolElement(xmlWriter,	"applyDialingRules", applyDialingRules);

			// Written through WriteBoolElement like applyDialingRules, but with no condition.
			WriteBoolElement(xmlWriter,	"reuseDialingSession",	reuseDialingSession);
			WriteBoolElement(xmlWriter,	"emergency",			emergency);
			WriteBoolElement(xmlWriter,	"editDialing",			editDialing);
			WriteBoolElement(xmlWriter,	"onhookDialing",		onhookDialing);
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			// Shared by the three optional reads; each result is stored before the next call
			// passes the same local.
			bool specified = false;

			mediaType		= GetElement(sXML,"mediaType");
			remoteAddress	= GetElement(sXML,"remoteAddress");
			// Read the same way as the required strings, even though output leaves it out when
			// null.
			remoteUserExtension = GetElement(sXML,"remoteUserExtension");

			conferenceId	= GetElementAsInt(sXML,"conferenceId", ref specified);
			conferenceIdSpecified = specified;

			subject			= GetElement(sXML,"subject");
			requestURL		= GetElement(sXML,"requestURL");

			// Each flag takes the value that specified holds right after its own read.
			lineAppearanceId= GetElementAsInt(sXML,"lineAppearanceId", ref specified);
			lineAppearanceIdSpecified = specified;

			lineAppearanceOwner = GetElement(sXML,"lineAppearanceOwner");
			mediaState		= GetElement(sXML,"mediaState");

			// Uses the ref overload of GetElementAsBool so the flag mirrors what the read reports,
			// matching the conditional write.
			applyDialingRules= GetElementAsBool(sXML,"applyDialingRules", ref specified);
			applyDialingRulesSpecified = specified;

			// Plain bool reads for the four bools that are always written.
			reuseDialingSession	= GetElementAsBool(sXML,"reuseDialingSession");
			emergency		= GetElementAsBool(sXML,"emergency");
			editDialing		= GetElementAsBool(sXML,"editDialing");
			onhookDialing	= GetElementAsBool(sXML,"onhookDialing");
		}
	};	
	#endregion

    #region class CreateSessionResponse

    /// <summary>
    /// Holds a connection id and remote details: connectionId, remoteAddress and requestURL are
    /// always written, remoteUserExtension only when non-null and remoteUserContactId only when
    /// flagged.
    /// </summary>
    public class CreateSessionResponse : BaseResponse
	{
		public int				connectionId;
		public string			remoteAddress;
		public string			remoteUserExtension;
		public string			requestURL;
		public int				remoteUserContactId;
		public bool				remoteUserContactIdSpecified;

		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( CreateSessionResponse lhs, CreateSessionResponse rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( CreateSessionResponse lhs, CreateSessionResponse rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  if ((obj as CreateSessionResponse) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  CreateSessionResponse m = (CreateSessionResponse)obj;

		  if (this.connectionId != m.connectionId)
			return false;
		  if (this.remoteAddress != m.remoteAddress)
			return false;
		  if (this.remoteUserExtension != m.remoteUserExtension)
			return false;
		  if (this.requestURL != m.requestURL)
			return false;
		  if (this.remoteUserContactId != m.remoteUserContactId)
			return false;
		  if (this.remoteUserContactIdSpecified != m.remoteUserContactIdSpecified)
			return false;

		  return true; 
		}
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } 

		//---------------------------------------------------------------------
		// Generate XML message.
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// connectionId has no flag here, unlike remoteUserContactId, so it is written even
			// when never set.
			xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			xmlWriter.WriteElementString("remoteAddress", remoteAddress);

			if (remoteUserExtension!=null)
				xmlWriter.WriteElementString("remoteUserExtension", remoteUserExtension);

			// Written even when null, unlike remoteUserExtension just above.
			xmlWriter.WriteElementString("requestURL", requestURL);

			if (remoteUserContactIdSpecified)
				xmlWriter.WriteElementString("remoteUserContactId", Convert.ToString(remoteUserContactId));
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			// Only remoteUserContactId needs the ref overload; the other reads use the plain
			// forms.
			bool specified = false;

			connectionId	= GetElementAsInt(sXML,"connectionId");
			remoteAddress	= GetElement(sXML,"remoteAddress");
			remoteUserExtension= GetElement(sXML,"remoteUserExtension");
			requestURL		= GetElement(sXML,"requestURL");

			// Example: remoteUserContactId 3 with its flag true writes an element with the text 3,
			// and parsing it back sets the flag from the read.
			remoteUserContactId= GetElementAsInt(sXML,"remoteUserContactId", ref specified);
			remoteUserContactIdSpecified = specified;
		}
	};
	#endregion

	#region class ServiceInitiatedEvent

	/// <summary>
	/// The connection id is required and the conference id optional; cause is always written after
	/// them.
	/// </summary>
	public class ServiceInitiatedEvent : BaseMessage
	{
		public int				connectionId;
		public int				conferenceId;
		public bool				conferenceIdSpecified;
		public string			cause;

		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( ServiceInitiatedEvent lhs, ServiceInitiatedEvent rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( ServiceInitiatedEvent lhs, ServiceInitiatedEvent rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  if ((obj as ServiceInitiatedEvent) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  ServiceInitiatedEvent m = (ServiceInitiatedEvent)obj;

		  if (this.connectionId != m.connectionId)
			return false;
		  // conferenceId and its flag are compared separately, so a value left in an unflagged
		  // conferenceId still affects equality.
		  if (this.conferenceId != m.conferenceId)
			return false;
		  if (this.conferenceIdSpecified != m.conferenceIdSpecified)
			return false;
		  if (this.cause != m.cause)
			return false;

		  return true; 
		}
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } 

		//---------------------------------------------------------------------
		// Generate XML message.
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			// Output order is connectionId, the optional conferenceId, then cause.
			if (conferenceIdSpecified)
				xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));

			// Written last, even when null.
			xmlWriter.WriteElementString("cause", cause);						
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			bool specified = false;

			connectionId	= GetElementAsInt(sXML,"connectionId");
			conferenceId	= GetElementAsInt(sXML,"conferenceId", ref specified);
			conferenceIdSpecified = specified;

			cause			= GetElement(sXML,"cause");
		}
	};

	#endregion

	#region class DeliveredEvent

	/// <summary>
	/// Mixes naming styles: remoteUserName starts lower case while RemoteUserExtension,
	/// RemoteAddress and IsPrivacyIdSet start with a capital, and the element names copy that case.
	/// </summary>
	public class DeliveredEvent : BaseMessage
	{
		public int				connectionId;
		public int				conferenceId;
		public bool				conferenceIdSpecified;
		public string			remoteUserName;
		/// <summary>
		/// The element name is RemoteUserExtension with a capital R, unlike the remoteUserExtension
		/// element of the session request and response; XML names are case-sensitive, so the write
		/// and the read here must keep the same spelling.
		/// </summary>
		public string			RemoteUserExtension;
		public string			RemoteAddress;
		/// <summary>
		/// Has no Specified companion, so this class keeps no record of whether the element was
		/// present.
		/// </summary>
		public bool				IsPrivacyIdSet;

		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( DeliveredEvent lhs, DeliveredEvent rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( DeliveredEvent lhs, DeliveredEvent rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  if ((obj as DeliveredEvent) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  DeliveredEvent m = (DeliveredEvent)obj;

		  // Seven fields in declaration order; any difference returns false.
		  if (this.connectionId != m.connectionId)
			return false;
		  if (this.conferenceId != m.conferenceId)
			return false;
		  if (this.conferenceIdSpecified != m.conferenceIdSpecified)
			return false;
		  if (this.remoteUserName != m.remoteUserName)
			return false;
		  if (this.RemoteUserExtension != m.RemoteUserExtension)
			return false;
		  if (this.RemoteAddress != m.RemoteAddress)
			return false;
		  if (this.IsPrivacyIdSet != m.IsPrivacyIdSet)
			return false;

		  return true; 
		}
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } 

		//---------------------------------------------------------------------
		// Generate XML message.
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			if (conferenceIdSpecified)
				xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));

			// These three strings are written without a condition, unlike the null-guarded
			// optional strings in CreateSessionRequest.
			xmlWriter.WriteElementString("remoteUserName", remoteUserName);
			xmlWriter.WriteElementString("RemoteUserExtension", RemoteUserExtension);
			xmlWriter.WriteElementString("RemoteAddress", RemoteAddress);
			WriteBoolElement(xmlWriter, "IsPrivacyIdSet", IsPrivacyIdSet);			
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			bool specified = false;

			// connectionId uses the plain int read, while conferenceId uses the ref form that also
			// sets its flag.
			connectionId	= GetElementAsInt(sXML,"connectionId");
			conferenceId	= GetElementAsInt(sXML,"conferenceId", ref specified);
			conferenceIdSpecified = specified;

			remoteUserName	= GetElement(sXML,"remoteUserName");
			RemoteUserExtension= GetElement(sXML,"RemoteUserExtension");
			RemoteAddress	= GetElement(sXML,"RemoteAddress");
			// Plain bool overload, matching the write that has no condition.
			IsPrivacyIdSet  = GetElementAsBool(sXML, "IsPrivacyIdSet");
		}
	};
	#endregion
	#region class EstablishedEvent

    /// <summary>
    /// Like DeliveredEvent but without the remote address details, and with a lineId added.
    /// </summary>
    public class EstablishedEvent : BaseMessage
	{
		public int				connectionId;
		public int				conferenceId;
		public bool				conferenceIdSpecified;
		public string			remoteUserName;
		/// <summary>
		/// Starts at -1 rather than 0 and has no Specified flag, so an event whose lineId was never
		/// assigned writes an element with the text -1.
		/// </summary>
		public int				lineId = -1;

		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( EstablishedEvent lhs, EstablishedEvent rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( EstablishedEvent lhs, EstablishedEvent rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  if ((obj as EstablishedEvent) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  EstablishedEvent m = (EstablishedEvent)obj;

		  if (this.connectionId != m.connectionId)
			return false;
		  if (this.conferenceId != m.conferenceId)
			return false;
		  if (this.conferenceIdSpecified != m.conferenceIdSpecified)
			return false;
		  if (this.remoteUserName != m.remoteUserName)
			return false;
		  // lineId takes part in equality, so a fresh event with lineId -1 differs from an
		  // otherwise identical one whose lineId is 0.
		  if (this.lineId != m.lineId)
			return false;

		  return true; 
		}
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } 

		//---------------------------------------------------------------------
		// Generate XML message.
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			// Same optional conferenceId rule as the other call events.
			if (conferenceIdSpecified)
				xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));

			xmlWriter.WriteElementString("remoteUserName", remoteUserName);
			// Always written, the -1 default included.
			xmlWriter.WriteElementString("lineId", Convert.ToString(lineId));
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			bool specified = false;

			connectionId	= GetElementAsInt(sXML,"connectionId");
			conferenceId	= GetElementAsInt(sXML,"conferenceId", ref specified);
			conferenceIdSpecified = specified;

			remoteUserName	= GetElement(sXML,"remoteUserName");
			// Parsing overwrites the -1 default with whatever the plain int read returns.
			lineId			= GetElementAsInt(sXML,"lineId");
		}
	};
	#endregion
	#region class FailedEvent
	/// <summary>
	/// Carries a connection id, an errorCode and a reason string, all required on output.
	/// </summary>
	public class FailedEvent : BaseMessage
	{
		public int				connectionId;
		public int				errorCode;
		public string			reason;

		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( FailedEvent lhs, FailedEvent rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( FailedEvent lhs, FailedEvent rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  if ((obj as FailedEvent) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  FailedEvent m = (FailedEvent)obj;

		  if (this.connectionId != m.connectionId)
			return false;
		  if (this.errorCode != m.errorCode)
			return false;
		  if (this.reason != m.reason)
			return false;

		  return true; 
		}
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } 

		//---------------------------------------------------------------------
		// Generate XML message.
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// All three elements are written without a condition, reason included when it is null.
			xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			xmlWriter.WriteElementString("errorCode", Convert.ToString(errorCode));
			xmlWriter.WriteElementString("reason", reason);			
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			// Plain reads only; FailedEvent keeps no presence flags.
			connectionId	= GetElementAsInt(sXML,"connectionId");
			errorCode		= GetElementAsInt(sXML,"errorCode");
			reason			= GetElement(sXML,"reason");
		}
	};
	#endregion

	#region class GetSessionListRequest

	/// <summary>
	/// Defines no fields and no SerializeProperties override, so its XML body depends entirely on
	/// BaseRequest.
	/// </summary>
	public class GetSessionListRequest : BaseRequest
	{

		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( GetSessionListRequest lhs, GetSessionListRequest rhs)
		{ 
			// If both are null, return true.
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
  
			// If one is null, but not both, return false.
			if (((object)lhs == null) || ((object)rhs == null))
				return false;

			// Now do the comparison.
			return lhs.Equals(rhs);
		}
		
		public static bool operator != ( GetSessionListRequest lhs, GetSessionListRequest rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  // Only the type test and base.Equals decide equality, so any two non-null instances are
		  // equal whenever their base parts are.
		  if ((obj as GetSessionListRequest) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   

		  return true; 
		}
        public override int GetHashCode()
        {
            return base.GetHashCode();
        } 
	};	
	#endregion
}
