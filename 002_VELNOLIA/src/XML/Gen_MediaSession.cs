/*
 * Message classes for media-session operations: request and response pairs named for ending a
 * session, muting, unmuting, video fast updates, reading mute state and playing tones and alerts,
 * plus two mute events. Each class keeps its data in public fields, writes them as child elements
 * through an XmlTextWriter in SerializeProperties, and reads them back from an XML string in
 * DeserializeProperties using helpers it inherits. Optional values travel as a value plus a
 * matching ...Specified flag: the element is written only when the flag is set, and on reading the
 * flag takes the hasChild result the helper reports. Equality first requires the base part to
 * match, then compares every field declared here, flags included, while hashing uses only the base
 * part.
 */
namespace VELNOLIA.XML
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// Carries two integer ids with no presence flags, so both are always part of the message body,
	/// even when they are zero.
	/// </summary>
	public class TerminateMediaSessionRequest : BaseRequest
    {
		public int connectionId;
		public int sessionId;

		/// <summary>
		/// The casts to object make these null tests compare references, so the operator does not
		/// call itself. Two nulls are equal, exactly one null is unequal, and only two non-null
		/// operands reach Equals.
		/// </summary>
		public static bool operator == (TerminateMediaSessionRequest lhs, TerminateMediaSessionRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (TerminateMediaSessionRequest lhs, TerminateMediaSessionRequest rhs)
		{
			// Defined as the negation of ==, so the two operators can never disagree.
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			// The as-cast yields null for a null argument or any object that is not this type. The
			// comparison then runs the overloaded == with a null right side, which returns from
			// its null checks without reaching Equals, so this line cannot recurse.
			if (obj as TerminateMediaSessionRequest == (TerminateMediaSessionRequest) null)
				return false;

			// The base comparison runs before the field checks, so the fields below can only
			// narrow equality and never widen it.
			if (base.Equals(obj) == false)
				return false;

			TerminateMediaSessionRequest rhs = (TerminateMediaSessionRequest) obj;

			// Both ids must match, for example connectionId 7 with sessionId 2 never equals
			// connectionId 7 with sessionId 3.
			if (this.connectionId != rhs.connectionId)
				return false;
			if (this.sessionId != rhs.sessionId)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			// Only the base part feeds the hash. This stays consistent with Equals because two
			// equal objects must already pass base.Equals, so objects that differ only in their
			// ids share a hash but still compare unequal.
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Convert.ToString turns the int into its decimal text, so connectionId 7 is written
			// as <connectionId>7</connectionId>, followed by the sessionId element.
			xmlWriter.WriteElementString("connectionId", Convert.ToString(this.connectionId));
			xmlWriter.WriteElementString("sessionId", Convert.ToString(this.sessionId));
		}

		public override void DeserializeProperties(string sXML)
		{
			// These reads use the helper overload with no presence output, so a body that lacks an
			// id cannot be told apart from one that carries whatever value the helper returns.
			this.connectionId = GetElementAsInt(sXML, "connectionId");
			this.sessionId = GetElementAsInt(sXML, "sessionId");
		}

    }

	/// <summary>
	/// Declares no fields and does not override SerializeProperties or DeserializeProperties, so
	/// its body and its equality come entirely from the base response.
	/// </summary>
	public class TerminateMediaSessionResponse : BaseResponse
    {
		public static bool operator == (TerminateMediaSessionResponse lhs, TerminateMediaSessionResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (TerminateMediaSessionResponse lhs, TerminateMediaSessionResponse rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as TerminateMediaSessionResponse == (TerminateMediaSessionResponse) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			TerminateMediaSessionResponse rhs = (TerminateMediaSessionResponse) obj;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
    }

    

	/// <summary>
	/// Holds two optional booleans, each paired with a flag that decides whether the value is sent
	/// at all.
	/// </summary>
	public class MuteMediaRequest : BaseRequest
    {
		public bool audio;
		/// <summary>
		/// A caller that sets audio must also set audioSpecified to true. Otherwise
		/// SerializeProperties skips the element, and audio = true with audioSpecified = false
		/// sends nothing for audio.
		/// </summary>
		public bool audioSpecified;
		public bool video;
		public bool videoSpecified;

		public static bool operator == (MuteMediaRequest lhs, MuteMediaRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (MuteMediaRequest lhs, MuteMediaRequest rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as MuteMediaRequest == (MuteMediaRequest) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			MuteMediaRequest rhs = (MuteMediaRequest) obj;

			// Values and flags are compared separately. Two requests with audioSpecified false on
			// both sides but audio true on one and false on the other are unequal, even though
			// both serialize without an audio element.
			if (this.audio != rhs.audio)
				return false;
			if (this.audioSpecified != rhs.audioSpecified)
				return false;
			if (this.video != rhs.video)
				return false;
			if (this.videoSpecified != rhs.videoSpecified)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
		    // Only flagged values are written. With both flags false no child element is produced,
		    // and with only videoSpecified true just the video element appears.
		    if(this.audioSpecified) WriteBoolElement(xmlWriter, "audio", this.audio);
		    if(this.videoSpecified) WriteBoolElement(xmlWriter, "video", this.video);
		}

		public override void DeserializeProperties(string sXML)
		{
		    // A single hasChild variable serves both reads. Each flag is copied right after its
		    // own read, because the next call overwrites hasChild. Moving the copy after the video
		    // read would give audioSpecified the video result.
		    bool hasChild = false;
			this.audio = GetElementAsBool(sXML, "audio", ref hasChild); this.audioSpecified = hasChild;
			this.video = GetElementAsBool(sXML, "video", ref hasChild); this.videoSpecified = hasChild;
		}

    }

	/// <summary>
	/// Holds two optional integer reason codes, one per medium, each with its own presence flag.
	/// This code gives the numbers no meaning.
	/// </summary>
	public class MuteMediaResponse : BaseResponse
    {
		public int reasonAudio;
		public bool reasonAudioSpecified;
		public int reasonVideo;
		public bool reasonVideoSpecified;

		public static bool operator == (MuteMediaResponse lhs, MuteMediaResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (MuteMediaResponse lhs, MuteMediaResponse rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as MuteMediaResponse == (MuteMediaResponse) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			MuteMediaResponse rhs = (MuteMediaResponse) obj;

			if (this.reasonAudio != rhs.reasonAudio)
				return false;
			if (this.reasonAudioSpecified != rhs.reasonAudioSpecified)
				return false;
			if (this.reasonVideo != rhs.reasonVideo)
				return false;
			if (this.reasonVideoSpecified != rhs.reasonVideoSpecified)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
		    // With reasonAudioSpecified true and reasonAudio 3 this writes
		    // <reasonAudio>3</reasonAudio>. With the flag false nothing is written, whatever
		    // reasonAudio holds.
		    if(this.reasonAudioSpecified) xmlWriter.WriteElementString("reasonAudio", Convert.ToString(this.reasonAudio));
		    if(this.reasonVideoSpecified) xmlWriter.WriteElementString("reasonVideo", Convert.ToString(this.reasonVideo));
		}

		public override void DeserializeProperties(string sXML)
		{
		    bool hasChild = false;
			// Same read-then-copy order as the request: each Specified flag is taken from hasChild
			// immediately after the matching read.
			this.reasonAudio = GetElementAsInt(sXML, "reasonAudio", ref hasChild); this.reasonAudioSpecified = hasChild;
			this.reasonVideo = GetElementAsInt(sXML, "reasonVideo", ref hasChild); this.reasonVideoSpecified = hasChild;
		}

    }
    

	/// <summary>
	/// Same fields and element names as MuteMediaRequest, but a separate type. Equals rejects an
	/// argument of the other type at the as-cast, so a mute request and an unmute request with
	/// identical fields never compare equal.
	/// </summary>
	public class UnMuteMediaRequest : BaseRequest
    {
		public bool audio;
		public bool audioSpecified;
		public bool video;
		public bool videoSpecified;

		public static bool operator == (UnMuteMediaRequest lhs, UnMuteMediaRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (UnMuteMediaRequest lhs, UnMuteMediaRequest rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as UnMuteMediaRequest == (UnMuteMediaRequest) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			UnMuteMediaRequest rhs = (UnMuteMediaRequest) obj;

			if (this.audio != rhs.audio)
				return false;
			if (this.audioSpecified != rhs.audioSpecified)
				return false;
			if (this.video != rhs.video)
				return false;
			if (this.videoSpecified != rhs.videoSpecified)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
		    // Element names audio and video are shared with the mute request, so the bodies of the
		    // two types can be identical. Only the class tells them apart.
		    if(this.audioSpecified) WriteBoolElement(xmlWriter, "audio", this.audio);
		    if(this.videoSpecified) WriteBoolElement(xmlWriter, "video", this.video);
		}

		public override void DeserializeProperties(string sXML)
		{
		    bool hasChild = false;
			// The flag copied on each line reflects only that line's read, since hasChild is
			// overwritten by every call.
			this.audio = GetElementAsBool(sXML, "audio", ref hasChild); this.audioSpecified = hasChild;
			this.video = GetElementAsBool(sXML, "video", ref hasChild); this.videoSpecified = hasChild;
		}
    }


	/// <summary>
	/// Mirrors MuteMediaResponse: optional reasonAudio and reasonVideo codes, written only when
	/// flagged and flagged on read from hasChild.
	/// </summary>
	public class UnMuteMediaResponse : BaseResponse
    {
		public int reasonAudio;
		public bool reasonAudioSpecified;
		public int reasonVideo;
		public bool reasonVideoSpecified;

		public static bool operator == (UnMuteMediaResponse lhs, UnMuteMediaResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (UnMuteMediaResponse lhs, UnMuteMediaResponse rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as UnMuteMediaResponse == (UnMuteMediaResponse) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			UnMuteMediaResponse rhs = (UnMuteMediaResponse) obj;

			if (this.reasonAudio != rhs.reasonAudio)
				return false;
			if (this.reasonAudioSpecified != rhs.reasonAudioSpecified)
				return false;
			if (this.reasonVideo != rhs.reasonVideo)
				return false;
			if (this.reasonVideoSpecified != rhs.reasonVideoSpecified)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
		    // Unflagged reasons are left out of the body entirely, so a reader sees no element
		    // rather than a zero.
		    if(this.reasonAudioSpecified) xmlWriter.WriteElementString("reasonAudio", Convert.ToString(this.reasonAudio));
		    if(this.reasonVideoSpecified) xmlWriter.WriteElementString("reasonVideo", Convert.ToString(this.reasonVideo));
		}

		public override void DeserializeProperties(string sXML)
		{
		    bool hasChild = false;
			this.reasonAudio = GetElementAsInt(sXML, "reasonAudio", ref hasChild); this.reasonAudioSpecified = hasChild;
			this.reasonVideo = GetElementAsInt(sXML, "reasonVideo", ref hasChild); this.reasonVideoSpecified = hasChild;
		}
    }
    

    /// <summary>
    /// Same two-id layout as TerminateMediaSessionRequest. Both ids are always written and read
    /// without presence tracking.
    /// </summary>
    public class PerformVideoFastUpdateRequest : BaseRequest
    {
		public int connectionId;
		public int sessionId;

		public static bool operator == (PerformVideoFastUpdateRequest lhs, PerformVideoFastUpdateRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (PerformVideoFastUpdateRequest lhs, PerformVideoFastUpdateRequest rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as PerformVideoFastUpdateRequest == (PerformVideoFastUpdateRequest) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			PerformVideoFastUpdateRequest rhs = (PerformVideoFastUpdateRequest) obj;

			if (this.connectionId != rhs.connectionId)
				return false;
			if (this.sessionId != rhs.sessionId)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Writes connectionId before sessionId, the same element names and order used by the
			// other id-carrying requests in this namespace.
			xmlWriter.WriteElementString("connectionId", Convert.ToString(this.connectionId));
			xmlWriter.WriteElementString("sessionId", Convert.ToString(this.sessionId));
		}

		public override void DeserializeProperties(string sXML)
		{
			this.connectionId = GetElementAsInt(sXML, "connectionId");
			this.sessionId = GetElementAsInt(sXML, "sessionId");
		}
    }

	/// <summary>
	/// Adds no fields and no serialization of its own, so the message is whatever the base response
	/// carries.
	/// </summary>
	public class PerformVideoFastUpdateResponse : BaseResponse
    {
		public static bool operator == (PerformVideoFastUpdateResponse lhs, PerformVideoFastUpdateResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (PerformVideoFastUpdateResponse lhs, PerformVideoFastUpdateResponse rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as PerformVideoFastUpdateResponse == (PerformVideoFastUpdateResponse) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			PerformVideoFastUpdateResponse rhs = (PerformVideoFastUpdateResponse) obj;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    }
    

    /// <summary>
    /// Another two-id request with the same layout as the fast-update request above. The distinct
    /// type keeps Equals from matching the two even when their ids agree.
    /// </summary>
    public class SendVideoFastUpdateRequest : BaseRequest
    {
		public int connectionId;
		public int sessionId;

		public static bool operator == (SendVideoFastUpdateRequest lhs, SendVideoFastUpdateRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (SendVideoFastUpdateRequest lhs, SendVideoFastUpdateRequest rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as SendVideoFastUpdateRequest == (SendVideoFastUpdateRequest) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			SendVideoFastUpdateRequest rhs = (SendVideoFastUpdateRequest) obj;

			if (this.connectionId != rhs.connectionId)
				return false;
			if (this.sessionId != rhs.sessionId)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", Convert.ToString(this.connectionId));
			xmlWriter.WriteElementString("sessionId", Convert.ToString(this.sessionId));
		}

		public override void DeserializeProperties(string sXML)
		{
			this.connectionId = GetElementAsInt(sXML, "connectionId");
			this.sessionId = GetElementAsInt(sXML, "sessionId");
		}
    }

	/// <summary>
	/// No fields of its own: equality reduces to the type check plus the base comparison.
	/// </summary>
	public class SendVideoFastUpdateResponse : BaseResponse
    {
		public static bool operator == (SendVideoFastUpdateResponse lhs, SendVideoFastUpdateResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (SendVideoFastUpdateResponse lhs, SendVideoFastUpdateResponse rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as SendVideoFastUpdateResponse == (SendVideoFastUpdateResponse) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			SendVideoFastUpdateResponse rhs = (SendVideoFastUpdateResponse) obj;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    }
    

    /// <summary>
    /// A request with no body fields and no serialization overrides, so only what the base request
    /// writes is sent.
    /// </summary>
    public class GetMuteStateRequest : BaseRequest
    {
		public static bool operator == (GetMuteStateRequest lhs, GetMuteStateRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (GetMuteStateRequest lhs, GetMuteStateRequest rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as GetMuteStateRequest == (GetMuteStateRequest) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			GetMuteStateRequest rhs = (GetMuteStateRequest) obj;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
    }

	/// <summary>
	/// Reports two optional booleans. Each one is sent only when its flag is set, and each flag is
	/// restored from hasChild on read.
	/// </summary>
	public class GetMuteStateResponse : BaseResponse
    {
		public bool audioMuted;
		public bool audioMutedSpecified;
		public bool videoMuted;
		public bool videoMutedSpecified;

		public static bool operator == (GetMuteStateResponse lhs, GetMuteStateResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (GetMuteStateResponse lhs, GetMuteStateResponse rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as GetMuteStateResponse == (GetMuteStateResponse) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			GetMuteStateResponse rhs = (GetMuteStateResponse) obj;

			// Like the mute requests, a false flag does not hide its value from comparison. A
			// differing audioMuted still makes two responses unequal.
			if (this.audioMuted != rhs.audioMuted)
				return false;
			if (this.audioMutedSpecified != rhs.audioMutedSpecified)
				return false;
			if (this.videoMuted != rhs.videoMuted)
				return false;
			if (this.videoMutedSpecified != rhs.videoMutedSpecified)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
		    // The element names here are audioMuted and videoMuted, not the audio and video used
		    // by the mute and unmute requests.
		    if(this.audioMutedSpecified) WriteBoolElement(xmlWriter, "audioMuted", this.audioMuted);
		    if(this.videoMutedSpecified) WriteBoolElement(xmlWriter, "videoMuted", this.videoMuted);
		}

		public override void DeserializeProperties(string sXML)
		{
		    bool hasChild = false;
			// hasChild is reused for both reads, so each flag must be copied before the next call
			// runs.
			this.audioMuted = GetElementAsBool(sXML, "audioMuted", ref hasChild); this.audioMutedSpecified = hasChild;
			this.videoMuted = GetElementAsBool(sXML, "videoMuted", ref hasChild); this.videoMutedSpecified = hasChild;
		}
    }
    

    /// <summary>
    /// Derives from BaseMessage rather than a request or response base. It combines two
    /// always-present ids with two optional mute booleans.
    /// </summary>
    public class MuteStateEvent : BaseMessage
    {
		public int connectionId;
		public int sessionId;
		public bool audioMuted;
		public bool audioMutedSpecified;
		public bool videoMuted;
		public bool videoMutedSpecified;

		public static bool operator == (MuteStateEvent lhs, MuteStateEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (MuteStateEvent lhs, MuteStateEvent rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as MuteStateEvent == (MuteStateEvent) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			MuteStateEvent rhs = (MuteStateEvent) obj;

			// All six fields take part in equality, both ids and both value/flag pairs, after the
			// base part has matched.
			if (this.connectionId != rhs.connectionId)
				return false;
			if (this.sessionId != rhs.sessionId)
				return false;
			if (this.audioMuted != rhs.audioMuted)
				return false;
			if (this.audioMutedSpecified != rhs.audioMutedSpecified)
				return false;
			if (this.videoMuted != rhs.videoMuted)
				return false;
			if (this.videoMutedSpecified != rhs.videoMutedSpecified)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// The ids are written unconditionally and first, and the mute elements follow only
			// when flagged. A body therefore always has at least the two id elements.
			xmlWriter.WriteElementString("connectionId", Convert.ToString(this.connectionId));
			xmlWriter.WriteElementString("sessionId", Convert.ToString(this.sessionId));
		    if(this.audioMutedSpecified) WriteBoolElement(xmlWriter, "audioMuted", this.audioMuted);
		    if(this.videoMutedSpecified) WriteBoolElement(xmlWriter, "videoMuted", this.videoMuted);
		}

		public override void DeserializeProperties(string sXML)
		{
		    // hasChild serves only the two boolean reads. The ids use the plain overload, which
		    // reports no presence.
		    bool hasChild = false;
			this.connectionId = GetElementAsInt(sXML, "connectionId");
			this.sessionId = GetElementAsInt(sXML, "sessionId");
			this.audioMuted = GetElementAsBool(sXML, "audioMuted", ref hasChild); this.audioMutedSpecified = hasChild;
			this.videoMuted = GetElementAsBool(sXML, "videoMuted", ref hasChild); this.videoMutedSpecified = hasChild;
		}
    }
    

    /// <summary>
    /// Same fields, element names and serialization as MuteStateEvent. Only the type differs, so
    /// Equals never matches one event against the other.
    /// </summary>
    public class SessionRemoteMuteEvent : BaseMessage
    {
		public int connectionId;
		public int sessionId;
		public bool audioMuted;
		public bool audioMutedSpecified;
		public bool videoMuted;
		public bool videoMutedSpecified;

		public static bool operator == (SessionRemoteMuteEvent lhs, SessionRemoteMuteEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (SessionRemoteMuteEvent lhs, SessionRemoteMuteEvent rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as SessionRemoteMuteEvent == (SessionRemoteMuteEvent) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			SessionRemoteMuteEvent rhs = (SessionRemoteMuteEvent) obj;

			if (this.connectionId != rhs.connectionId)
				return false;
			if (this.sessionId != rhs.sessionId)
				return false;
			if (this.audioMuted != rhs.audioMuted)
				return false;
			if (this.audioMutedSpecified != rhs.audioMutedSpecified)
				return false;
			if (this.videoMuted != rhs.videoMuted)
				return false;
			if (this.videoMutedSpecified != rhs.videoMutedSpecified)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", Convert.ToString(this.connectionId));
			xmlWriter.WriteElementString("sessionId", Convert.ToString(this.sessionId));
		    // Optional elements follow the ids, for example audioMutedSpecified true with
		    // videoMutedSpecified false adds only an audioMuted element.
		    if(this.audioMutedSpecified) WriteBoolElement(xmlWriter, "audioMuted", this.audioMuted);
		    if(this.videoMutedSpecified) WriteBoolElement(xmlWriter, "videoMuted", this.videoMuted);
		}

		public override void DeserializeProperties(string sXML)
		{
		    bool hasChild = false;
			this.connectionId = GetElementAsInt(sXML, "connectionId");
			this.sessionId = GetElementAsInt(sXML, "sessionId");
			// Each flag is set from hasChild right after its own read, because the next call
			// overwrites it.
			this.audioMuted = GetElementAsBool(sXML, "audioMuted", ref hasChild); this.audioMutedSpecified = hasChild;
			this.videoMuted = GetElementAsBool(sXML, "videoMuted", ref hasChild); this.videoMutedSpecified = hasChild;
		}
    }
    

    /// <summary>
    /// A string tone plus two plain booleans with no presence flags, so all three elements are
    /// always written.
    /// </summary>
    public class PlayToneRequest : BaseRequest
    {
		public string tone;
		public bool audio;
		public bool video;

		public static bool operator == (PlayToneRequest lhs, PlayToneRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (PlayToneRequest lhs, PlayToneRequest rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as PlayToneRequest == (PlayToneRequest) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			PlayToneRequest rhs = (PlayToneRequest) obj;

			// String == compares by value and is case-sensitive. Two null tones are equal, and a
			// null tone never equals a non-null one.
			if (this.tone != rhs.tone)
				return false;
			if (this.audio != rhs.audio)
				return false;
			if (this.video != rhs.video)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// tone is passed to the writer as-is, with no conversion.
			xmlWriter.WriteElementString("tone", this.tone);
		    // Without flags, false is written just like true, so the body always states both media
		    // choices.
		    WriteBoolElement(xmlWriter, "audio", this.audio);
		    WriteBoolElement(xmlWriter, "video", this.video);
		}

		public override void DeserializeProperties(string sXML)
		{
			// All three reads use overloads with no presence output. A missing element cannot be
			// told apart from one holding the helper's default value.
			this.tone = GetElement(sXML, "tone");
			this.audio = GetElementAsBool(sXML, "audio");
			this.video = GetElementAsBool(sXML, "video");
		}
    }

	/// <summary>
	/// Four optional integers: a reason code and a tone id for each medium, each paired with its
	/// own presence flag.
	/// </summary>
	public class PlayToneResponse : BaseResponse
    {
		public int reasonAudio;
		public bool reasonAudioSpecified;
		public int reasonVideo;
		public bool reasonVideoSpecified;
		public int audioToneId;
		public bool audioToneIdSpecified;
		public int videoToneId;
		public bool videoToneIdSpecified;

		public static bool operator == (PlayToneResponse lhs, PlayToneResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (PlayToneResponse lhs, PlayToneResponse rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as PlayToneResponse == (PlayToneResponse) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			PlayToneResponse rhs = (PlayToneResponse) obj;

			// Eight comparisons cover every value and flag pair. As elsewhere, a value still
			// counts when its flag is false.
			if (this.reasonAudio != rhs.reasonAudio)
				return false;
			if (this.reasonAudioSpecified != rhs.reasonAudioSpecified)
				return false;
			if (this.reasonVideo != rhs.reasonVideo)
				return false;
			if (this.reasonVideoSpecified != rhs.reasonVideoSpecified)
				return false;
			if (this.audioToneId != rhs.audioToneId)
				return false;
			if (this.audioToneIdSpecified != rhs.audioToneIdSpecified)
				return false;
			if (this.videoToneId != rhs.videoToneId)
				return false;
			if (this.videoToneIdSpecified != rhs.videoToneIdSpecified)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
		    // Each of the four elements is written independently, so any subset can appear. For
		    // example, only audioToneIdSpecified true with audioToneId 12 gives just
		    // <audioToneId>12</audioToneId>.
		    if(this.reasonAudioSpecified) xmlWriter.WriteElementString("reasonAudio", Convert.ToString(this.reasonAudio));
		    if(this.reasonVideoSpecified) xmlWriter.WriteElementString("reasonVideo", Convert.ToString(this.reasonVideo));
		    if(this.audioToneIdSpecified) xmlWriter.WriteElementString("audioToneId", Convert.ToString(this.audioToneId));
		    if(this.videoToneIdSpecified) xmlWriter.WriteElementString("videoToneId", Convert.ToString(this.videoToneId));
		}

		public override void DeserializeProperties(string sXML)
		{
		    bool hasChild = false;
			// Four reads share one hasChild. Each flag is copied on the same line as its read,
			// before the next call can overwrite it.
			this.reasonAudio = GetElementAsInt(sXML, "reasonAudio", ref hasChild); this.reasonAudioSpecified = hasChild;
			this.reasonVideo = GetElementAsInt(sXML, "reasonVideo", ref hasChild); this.reasonVideoSpecified = hasChild;
			this.audioToneId = GetElementAsInt(sXML, "audioToneId", ref hasChild); this.audioToneIdSpecified = hasChild;
			this.videoToneId = GetElementAsInt(sXML, "videoToneId", ref hasChild); this.videoToneIdSpecified = hasChild;
		}

    }

    /// <summary>
    /// alertId is a string and alertValue an int, and together with the two booleans all four are
    /// always written, with no presence flags.
    /// </summary>
    public class PlayAlertRequest : BaseRequest
    {
		public string alertId;
		public int alertValue;
		public bool audio;
		public bool video;

		public static bool operator == (PlayAlertRequest lhs, PlayAlertRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (PlayAlertRequest lhs, PlayAlertRequest rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as PlayAlertRequest == (PlayAlertRequest) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			PlayAlertRequest rhs = (PlayAlertRequest) obj;

			// The string id is compared by value and is case-sensitive, then the integer and the
			// two booleans are checked.
			if (this.alertId != rhs.alertId)
				return false;
			if (this.alertValue != rhs.alertValue)
				return false;
			if (this.audio != rhs.audio)
				return false;
			if (this.video != rhs.video)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("alertId", this.alertId);
			// alertValue goes through Convert.ToString, so 5 is written as
			// <alertValue>5</alertValue>, after the alertId element.
			xmlWriter.WriteElementString("alertValue", Convert.ToString(this.alertValue));
		    WriteBoolElement(xmlWriter, "audio", this.audio);
		    WriteBoolElement(xmlWriter, "video", this.video);
		}

		public override void DeserializeProperties(string sXML)
		{
			// Every read here uses the overloads with no presence output, so absent elements are
			// not recorded anywhere.
			this.alertId = GetElement(sXML, "alertId");
			this.alertValue = GetElementAsInt(sXML, "alertValue");
			this.audio = GetElementAsBool(sXML, "audio");
			this.video = GetElementAsBool(sXML, "video");
		}
    }

	/// <summary>
	/// Mirrors PlayToneResponse with alert ids in place of tone ids: optional per-medium reasons
	/// and ids, each with a flag. These alert ids are integers, while the request's alertId is a
	/// string.
	/// </summary>
	public class PlayAlertResponse : BaseResponse
    {
		public int reasonAudio;
		public bool reasonAudioSpecified;
		public int reasonVideo;
		public bool reasonVideoSpecified;
		public int audioAlertId;
		public bool audioAlertIdSpecified;
		public int videoAlertId;
		public bool videoAlertIdSpecified;

		public static bool operator == (PlayAlertResponse lhs, PlayAlertResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
			    return true;
		    if ((object)lhs == null || (object)rhs == null)
			    return false;
		    return lhs.Equals(rhs);
		}
			
		public static bool operator != (PlayAlertResponse lhs, PlayAlertResponse rhs)
		{
			return ((lhs == rhs) == false);
		}

		public override bool Equals (Object obj)
		{
			if (obj as PlayAlertResponse == (PlayAlertResponse) null)
				return false;

			if (base.Equals(obj) == false)
				return false;

			PlayAlertResponse rhs = (PlayAlertResponse) obj;

			if (this.reasonAudio != rhs.reasonAudio)
				return false;
			if (this.reasonAudioSpecified != rhs.reasonAudioSpecified)
				return false;
			if (this.reasonVideo != rhs.reasonVideo)
				return false;
			if (this.reasonVideoSpecified != rhs.reasonVideoSpecified)
				return false;
			if (this.audioAlertId != rhs.audioAlertId)
				return false;
			if (this.audioAlertIdSpecified != rhs.audioAlertIdSpecified)
				return false;
			if (this.videoAlertId != rhs.videoAlertId)
				return false;
			if (this.videoAlertIdSpecified != rhs.videoAlertIdSpecified)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
    	
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
		    // Only flagged values are written, in the order reasonAudio, reasonVideo,
		    // audioAlertId, videoAlertId.
		    if(this.reasonAudioSpecified) xmlWriter.WriteElementString("reasonAudio", Convert.ToString(this.reasonAudio));
		    if(this.reasonVideoSpecified) xmlWriter.WriteElementString("reasonVideo", Convert.ToString(this.reasonVideo));
		    if(this.audioAlertIdSpecified) xmlWriter.WriteElementString("audioAlertId", Convert.ToString(this.audioAlertId));
		    if(this.videoAlertIdSpecified) xmlWriter.WriteElementString("videoAlertId", Convert.ToString(this.videoAlertId));
		}

		public override void DeserializeProperties(string sXML)
		{
		    bool hasChild = false;
			// Each Specified flag is taken from hasChild immediately after its own read, because
			// every call overwrites the shared variable.
			this.reasonAudio = GetElementAsInt(sXML, "reasonAudio", ref hasChild); this.reasonAudioSpecified = hasChild;
			this.reasonVideo = GetElementAsInt(sXML, "reasonVideo", ref hasChild); this.reasonVideoSpecified = hasChild;
			this.audioAlertId = GetElementAsInt(sXML, "audioAlertId", ref hasChild); this.audioAlertIdSpecified = hasChild;
			this.videoAlertId = GetElementAsInt(sXML, "videoAlertId", ref hasChild); this.videoAlertIdSpecified = hasChild;
		}
    }
    
}
