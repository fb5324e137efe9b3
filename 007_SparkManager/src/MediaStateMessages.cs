/*
 * Holds the set-media-state request, its response and the media-state-updated event. All three
 * share one optional-id pattern: connectionId and conferenceId each pair with a Specified flag,
 * serialization writes an id element only when its flag is true, and parsing sets the flag from
 * the ref result of GetElementAsInt. Equality uses the same null-aware operators and
 * field-by-field Equals as the other messages, comparing each id and its flag separately. The
 * request and the event always write mediaState, while the response has no mediaState at all.
 */
using System;
using System.Xml;

namespace SparkManager
{
	//-------------------------------------------------------------------------
	// SetMediaState request/response message handler classes.
	//-------------------------------------------------------------------------

	#region class SetMediaStateRequest

    public class SetMediaStateRequest : BaseRequest	
	{
		/// <summary>
		/// Always written as an element, even when null, and compared with string ==, so matching
		/// is by value and case-sensitive.
		/// </summary>
		public string			mediaState;
		public int				connectionId;
		/// <summary>
		/// Decides whether connectionId is written; when false the id still sits in the object but
		/// never reaches the XML.
		/// </summary>
		public bool				connectionIdSpecified;
		public int				conferenceId;
		public bool				conferenceIdSpecified;
		
		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( SetMediaStateRequest lhs, SetMediaStateRequest rhs)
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
		
		public static bool operator != ( SetMediaStateRequest lhs, SetMediaStateRequest rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  // Gives false for null and for anything that is not a SetMediaStateRequest; an instance
		  // of a subclass still passes the as test.
		  if ((obj as SetMediaStateRequest) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  SetMediaStateRequest m = (SetMediaStateRequest)obj;

		  if (this.mediaState != m.mediaState)
			return false;
		  // Ids are compared even when their flags are false, so two requests that would write
		  // identical XML can still be unequal if a leftover id differs.
		  if (this.connectionId != m.connectionId)
			return false;
		  if (this.connectionIdSpecified != m.connectionIdSpecified)
			return false;
		  if (this.conferenceId != m.conferenceId)
			return false;
		  if (this.conferenceIdSpecified != m.conferenceIdSpecified)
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
			xmlWriter.WriteElementString("mediaState", mediaState);
			// Example: connectionId 12 with its flag true writes a connectionId element holding
			// the text 12; with the flag false no element is written.
			if (connectionIdSpecified)
				xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			if (conferenceIdSpecified)
				xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			// One local serves both optional reads, so each result is copied into its flag
			// straight after the call, before the next read reuses it.
			bool specified = false;	
			
			this.mediaState				= GetElement(sXML,"mediaState");
			this.connectionId			= GetElementAsInt(sXML,"connectionId", ref specified);
			this.connectionIdSpecified	= specified;
			this.conferenceId			= GetElementAsInt(sXML,"conferenceId", ref specified);
			this.conferenceIdSpecified	= specified;
		}
	};	
	
	#endregion

	#region class MediaStateResponse

	/// <summary>
	/// Carries only the two optional ids beyond what BaseResponse holds.
	/// </summary>
	public class MediaStateResponse : BaseResponse
	{
		public int				connectionId;
		public bool				connectionIdSpecified;
		public int				conferenceId;
		public bool				conferenceIdSpecified;
		
		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( MediaStateResponse lhs, MediaStateResponse rhs)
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
		
		public static bool operator != ( MediaStateResponse lhs, MediaStateResponse rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  if ((obj as MediaStateResponse) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  MediaStateResponse m = (MediaStateResponse)obj;

		  if (this.connectionId != m.connectionId)
			return false;
		  if (this.connectionIdSpecified != m.connectionIdSpecified)
			return false;
		  if (this.conferenceId != m.conferenceId)
			return false;
		  if (this.conferenceIdSpecified != m.conferenceIdSpecified)
			return false;

		  return true; 
		}
        /// <summary>
        /// Only the base hash is used, so responses that differ only in their ids share a hash.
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
			// With both flags false this method writes no elements.
			if (connectionIdSpecified)
				xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			if (conferenceIdSpecified)
				xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			bool specified = false;

			// Order matters: the conferenceId read reuses specified, so connectionIdSpecified must
			// be taken first.
			connectionId		= GetElementAsInt(sXML,"connectionId", ref specified);
			connectionIdSpecified = specified;

			conferenceId		= GetElementAsInt(sXML,"conferenceId", ref specified);
			conferenceIdSpecified = specified;
		}
	};

	#endregion
	
	//-------------------------------------------------------------------------
	// MediaStateUpdated event message class.
	//-------------------------------------------------------------------------

	#region class MediaStateUpdatedEvent

    public class MediaStateUpdatedEvent : BaseMessage
	{
		/// <summary>
		/// Unlike the ids below, clientId and requestId have no flags; they are always written and
		/// are read with the plain int overload.
		/// </summary>
		public int				clientId;
		public int				requestId;
		public int				connectionId;
		public bool				connectionIdSpecified;
		public int				conferenceId;
		public bool				conferenceIdSpecified;
		public string			mediaState;
		
		//---------------------------------------------------------------------
		// Overriden GetHashCode and Equals methods as required by the Equality
		// operators
		//
		public static bool operator == ( MediaStateUpdatedEvent lhs, MediaStateUpdatedEvent rhs)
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
		
		public static bool operator != ( MediaStateUpdatedEvent lhs, MediaStateUpdatedEvent rhs)
		{ 
			return !(lhs == rhs);
		}
				
		public override bool Equals(object obj)
		{ 
		  if ((obj as MediaStateUpdatedEvent) == null)
			return false;

		  if (!base.Equals(obj))
			return false;   
  
		  MediaStateUpdatedEvent m = (MediaStateUpdatedEvent)obj;

		  // Compares all seven fields, flags included, in declaration order; the first mismatch
		  // returns false.
		  if (this.clientId != m.clientId)
			return false;
		  if (this.requestId != m.requestId)
			return false;
		  if (this.connectionId != m.connectionId)
			return false;
		  if (this.connectionIdSpecified != m.connectionIdSpecified)
			return false;
		  if (this.conferenceId != m.conferenceId)
			return false;
		  if (this.conferenceIdSpecified != m.conferenceIdSpecified)
			return false;
		  if (this.mediaState != m.mediaState)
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
			// Output order is clientId, requestId, the optional ids, then mediaState; each read
			// below passes the element's name.
			xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
			xmlWriter.WriteElementString("requestId", Convert.ToString(requestId));

			if (connectionIdSpecified)
				xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));

			if (conferenceIdSpecified)
				xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));

			// Written last and without a condition, even when null.
			xmlWriter.WriteElementString("mediaState", mediaState);			
		}
	
		//---------------------------------------------------------------------
		// Parse XML message.
		//
		public override void DeserializeProperties(string sXML)
		{
			bool specified = false;

			clientId = GetElementAsInt(sXML,"clientId");
			requestId= GetElementAsInt(sXML,"requestId");

            // The two-argument overload serves the required ids above; the ref overload here
            // serves the optional ones whose presence must be recorded.
            connectionId        = GetElementAsInt(sXML, "connectionId", ref specified);
            connectionIdSpecified = specified;

            conferenceId        = GetElementAsInt(sXML, "conferenceId", ref specified);
            conferenceIdSpecified = specified;

			mediaState			= GetElement(sXML,"mediaState");
		}
	};	

	#endregion
}
