/*
 * Defines XML-serializable audio messages: requests to play or stop audio files, set the audio
 * destination and set the alert table index; events for audio end, ring-tone parsing and audio
 * push status; and the DeviceStatus, Note and Cadence value types. Each class writes its fields as
 * child elements in SerializeProperties and reads them back by the same element names in
 * DeserializeProperties, using helpers from BaseRequest, BaseMessage or XMLObject. Equality works
 * the same way in every class: operator== handles nulls and then calls Equals, which checks the
 * runtime type, then base.Equals, then each declared field in turn.
 */
using System;
using System.Xml;

using Logger;

namespace SparkManager
{
	/// <summary>
	/// Play request holding a file name, a device id and five flags; serializing it writes seven
	/// child elements, and deserializing reads the same seven names back.
	/// </summary>
	public class PlayAudioFileRequest : BaseRequest
	{
		/// <summary>
		/// Filename
		/// </summary>
		public string fileName = null;

		/// <summary>
		/// DeviceId
		/// </summary>
		public int deviceID = 0;

		/// <summary>
		/// PlayLocal
		/// </summary>
		public bool playLocal = false;

		/// <summary>
		/// MixLocal
		/// </summary>
		public bool mixLocal = false;

		/// <summary>
		/// PlayRemote
		/// </summary>
		public bool playRemote = false;

		/// <summary>
		/// MixRemote
		/// </summary>
		public bool mixRemote = false;

		/// <summary>
		/// Repeat
		/// </summary>
		public bool repeat = false;

		/// <summary>
		/// Casting to object makes these null tests compare references; writing lhs == null would
		/// call this operator again and recurse without end.
		/// </summary>
		public static bool operator==(PlayAudioFileRequest lhs,PlayAudioFileRequest rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			// When exactly one side is null the two cannot be equal; when both are non-null,
			// Equals decides.
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}
			// Field-by-field comparison happens in Equals, so operator== and Equals give the same
			// answer for non-null operands.
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(PlayAudioFileRequest lhs,PlayAudioFileRequest rhs)
		{
			// Defined as the negation of operator== so that the two operators can never disagree.
			return !(lhs == rhs);
		}

		/// <summary>
		/// Checks in order: runtime type, base state, then each field declared here; the first
		/// mismatch returns false.
		/// </summary>
		public override bool Equals(object obj)
		{
			// The as cast yields null both when obj is null and when it is not a
			// PlayAudioFileRequest, so either case is rejected before the later cast; an instance
			// of a derived class passes this check.
			if (obj as PlayAudioFileRequest == null)
			{
				return false;
			}
			
			// Compares the base class state first, so two requests whose fields match can still be
			// unequal.
			if (!base.Equals(obj))
			{
				return false;
			}

			PlayAudioFileRequest rhs = (PlayAudioFileRequest) obj;
	
			// String != compares contents, not references; two null file names count as equal, but
			// null and a non-null name do not.
			if (this.fileName != rhs.fileName)
			{
				return false;
			}

			if (this.deviceID != rhs.deviceID)
			{
				return false;
			}

			if (this.playLocal != rhs.playLocal)
			{
				return false;
			}

			if (this.mixLocal != rhs.mixLocal)
			{
				return false;
			}

			if (this.playRemote != rhs.playRemote)
			{
				return false;
			}

			if (this.mixRemote != rhs.mixRemote)
			{
				return false;
			}

			if (this.repeat != rhs.repeat) {
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Returns the base hash unchanged; none of the fields declared in this class feed into it.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Each element name written here must match the name read in DeserializeProperties, or the
		/// value is lost on a round trip; for example deviceID 3 is written as the element deviceID
		/// with text 3.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("fileName", this.fileName);
			xmlWriter.WriteElementString(
				"deviceID", System.Convert.ToString(this.deviceID));
			// The five flags are written through the shared WriteBoolElement helper, so they use
			// the same text form that GetElementAsBool reads back.
			WriteBoolElement(
				xmlWriter, "playLocal", this.playLocal);
			WriteBoolElement(
				xmlWriter, "mixLocal", this.mixLocal);
			WriteBoolElement(
				xmlWriter, "playRemote", this.playRemote);
			WriteBoolElement(
				xmlWriter, "mixRemote", this.mixRemote);
			WriteBoolElement(
				xmlWriter, "repeat", this.repeat);
		}

		/// <summary>
		/// Each field is read from the XML string by element name and overwritten; the order of
		/// these calls does not depend on the order the elements were written in.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			this.fileName = GetElement(sXML, "fileName");
			this.deviceID = GetElementAsInt(sXML, "deviceID");
			this.playLocal = GetElementAsBool(sXML, "playLocal");
			this.mixLocal = GetElementAsBool(sXML, "mixLocal");
			this.playRemote = GetElementAsBool(sXML, "playRemote");
			this.mixRemote = GetElementAsBool(sXML, "mixRemote");
			this.repeat = GetElementAsBool(sXML, "repeat");
		}
	}

	/// <summary>
	/// Stop request identified only by device id, so two stop requests for the same device compare
	/// equal if their base parts match.
	/// </summary>
	public class StopAudioFileRequest : BaseRequest
	{
		/// <summary>
		/// DevicdId
		/// </summary>
		public int deviceID = 0;

		public static bool operator==(StopAudioFileRequest lhs,StopAudioFileRequest rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(StopAudioFileRequest lhs,StopAudioFileRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as StopAudioFileRequest == null)
			{
				return false;
			}
			
			if (!base.Equals(obj))
			{
				return false;
			}

			StopAudioFileRequest rhs = (StopAudioFileRequest) obj;
	
			// deviceID is the only field this class adds to the comparison.
			if (this.deviceID != rhs.deviceID)
			{
				return false;
			}
			
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString(
				"deviceID", System.Convert.ToString(this.deviceID));
		}

		public override void DeserializeProperties(string sXML)
		{
			this.deviceID = GetElementAsInt(sXML, "deviceID");
		}
	}
	

	/// <summary>
	/// Request carrying a single destination string; it has no default, so a new instance holds
	/// null until it is set or deserialized.
	/// </summary>
	public class SetAudioDestinationRequest : BaseRequest
	{
		/// <summary>
		/// AudioDestination
		/// </summary>
		public string audioDestination;

		public static bool operator==(SetAudioDestinationRequest lhs,SetAudioDestinationRequest rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(SetAudioDestinationRequest lhs,SetAudioDestinationRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as SetAudioDestinationRequest == null)
			{
				return false;
			}
			
			if (!base.Equals(obj))
			{
				return false;
			}

			SetAudioDestinationRequest rhs = (SetAudioDestinationRequest) obj;
	
			// Content comparison of the destination strings; null matches only null.
			if (this.audioDestination != rhs.audioDestination)
			{
				return false;
			}
			
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("audioDestination", this.audioDestination);
		}

		public override void DeserializeProperties(string sXML)
		{
			this.audioDestination = GetElement(sXML, "audioDestination");
		}
	}

	#region Events	
	/// <summary>
	/// Derives from BaseMessage rather than BaseRequest and carries a connection id with a reason
	/// code that defaults to 0.
	/// </summary>
	public class EndAudioEvent : BaseMessage 
	{
		/// <summary>
		/// ConnectionId
		/// </summary>
		public int connectionId;

		/// <summary>
		/// ReasonCode
		/// </summary>
		public int reasonCode = 0;

		public static bool operator==(EndAudioEvent lhs,EndAudioEvent rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(EndAudioEvent lhs,EndAudioEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as EndAudioEvent == null)
			{
				return false;
			}
			
			if (!base.Equals(obj))
			{
				return false;
			}

			EndAudioEvent rhs = (EndAudioEvent) obj;
	
			if (this.connectionId != rhs.connectionId)
			{
				return false;
			}

			if (this.reasonCode != rhs.reasonCode)
			{
				return false;
			}
			
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString(
				"connectionId", System.Convert.ToString(this.connectionId));
			// The reason code is written as its decimal text, for example 5 becomes 5, and is read
			// back with GetElementAsInt.
			xmlWriter.WriteElementString("reasonCode", Convert.ToString(this.reasonCode));
		}

		public override void DeserializeProperties(string sXML)
		{
			this.connectionId = GetElementAsInt(sXML, "connectionId");
			this.reasonCode = GetElementAsInt(sXML, "reasonCode");
		}
	}
	
	/// <summary>
	/// Request carrying a single integer index, serialized as the element alertTableIndex.
	/// </summary>
	public class SetAlertTableIndexRequest : BaseRequest
	{
		/// <summary>
		/// AlertTableIndex
		/// </summary>
		public int alertTableIndex;
		
		public static bool operator==(SetAlertTableIndexRequest lhs,SetAlertTableIndexRequest rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(SetAlertTableIndexRequest lhs,SetAlertTableIndexRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as SetAlertTableIndexRequest == null)
			{
				return false;
			}
			
			if (!base.Equals(obj))
			{
				return false;
			}

			SetAlertTableIndexRequest rhs = (SetAlertTableIndexRequest) obj;
	
			if (this.alertTableIndex != rhs.alertTableIndex)
			{
				return false;
			}
			
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString(
				"alertTableIndex", System.Convert.ToString(this.alertTableIndex));
		}

		public override void DeserializeProperties(string sXML)
		{
			this.alertTableIndex = GetElementAsInt(sXML, "alertTableIndex");
		}
	}
		
	/// <summary>
	/// Event pairing a parsed RingTone with an unsigned index; its serialized form nests the ring
	/// tone's own elements inside a ringTone element.
	/// </summary>
	public class XmlRingToneParsedEvent : BaseMessage 
	{
		/// <summary>
		/// Ring Tone
		/// </summary>
		public RingTone ringTone = null;

		/// <summary>
		/// Index
		/// </summary>
		public uint index = 0;

		public static bool operator==(XmlRingToneParsedEvent lhs,XmlRingToneParsedEvent rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(XmlRingToneParsedEvent lhs,XmlRingToneParsedEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as XmlRingToneParsedEvent == null)
			{
				return false;
			}
			
			if (!base.Equals(obj))
			{
				return false;
			}

			XmlRingToneParsedEvent rhs = (XmlRingToneParsedEvent) obj;
	
			// Uses the != operator available for RingTone, which is reference comparison unless
			// RingTone defines its own operator.
			if (this.ringTone != rhs.ringTone)
			{
				return false;
			}

			if (this.index != rhs.index)
			{
				return false;
			}
			
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// A null ringTone writes no element at all, so on the receiving side the ringTone
			// element is absent.
			if (this.ringTone != null)
			{
				// Null prefix and namespace write a plain ringTone element, and the ring tone's
				// fields become its children.
				xmlWriter.WriteStartElement(null, "ringTone", null);
				this.ringTone.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			xmlWriter.WriteElementString(
				"index", System.Convert.ToString(this.index));
		}

		public override void DeserializeProperties(string sXML)
		{
			// Pulls out the ringTone element's content so it can be handed to
			// RingTone.DeserializeProperties as its own XML string.
			string elementXML = GetElement(sXML, "ringTone");
			// A RingTone is created only when that content is non-empty; otherwise ringTone keeps
			// whatever value the object already held, which is null on a new instance.
			if (elementXML != "")
			{
				this.ringTone = new RingTone();
				this.ringTone.DeserializeProperties(elementXML);
			}
			// The index is read as unsigned to match its uint field, so it is written and parsed
			// without a sign.
			this.index = GetElementAsUInt(sXML, "index");
		}
	}
	#endregion //Events

	#region Custom Types

	/// <summary>
	/// Status event for an audio push, identified by client and request ids, with a status value, a
	/// transmit flag, free-text information and a priority.
	/// </summary>
	public class AudioPushStatusEvent : BaseMessage 
	{
		/// <summary>
		/// ClientId
		/// </summary>
		public int clientId;

		/// <summary>
		/// RequestId
		/// </summary>
		public int requestId;

		/// <summary>
		/// Status
		/// </summary>
		public AudioPushStatusType.TYPE status;

		/// <summary>
		/// IsTransmit
		/// </summary>
		public bool isTransmit = false;

		/// <summary>
		/// Information
		/// </summary>
		public string information = null;

		/// <summary>
		/// Priority takes part in Equals and serialization just like the documented fields, under
		/// the element name Priority.
		/// </summary>
		public int Priority = 0;

		public static bool operator==(AudioPushStatusEvent lhs,AudioPushStatusEvent rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(AudioPushStatusEvent lhs,AudioPushStatusEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as AudioPushStatusEvent == null)
			{
				return false;
			}
			
			if (!base.Equals(obj))
			{
				return false;
			}

			AudioPushStatusEvent rhs = (AudioPushStatusEvent) obj;
	
			if (this.clientId != rhs.clientId)
			{
				return false;
			}
			
			if (this.requestId != rhs.requestId)
			{
				return false;
			}
			
			if (this.status != rhs.status)
			{
				return false;
			}
			
			if (this.isTransmit != rhs.isTransmit)
			{
				return false;
			}
			
			// Content comparison of the information text; null equals only null.
			if (this.information != rhs.information)
			{
				return false;
			}
			
			if (this.Priority != rhs.Priority)
			{
				return false;
			}
			
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString(
				"clientId", System.Convert.ToString(this.clientId));
			xmlWriter.WriteElementString(
				"requestId", System.Convert.ToString(this.requestId));
			// The status travels as a name produced by AudioPushStatusType, not as a number, and
			// is turned back into the type by GetTypeFromName when read.
			xmlWriter.WriteElementString(
				"status", AudioPushStatusType.GetNameFromType(this.status));
			WriteBoolElement(
				xmlWriter, "isTransmit", this.isTransmit);
			xmlWriter.WriteElementString("information", this.information);
			xmlWriter.WriteElementString("Priority", System.Convert.ToString(this.Priority));
		}

		public override void DeserializeProperties(string sXML)
		{
			this.clientId = GetElementAsInt(sXML, "clientId");
			this.requestId = GetElementAsInt(sXML, "requestId");
			// The status element text is converted through AudioPushStatusType, so a name that
			// type does not recognize yields whatever value GetTypeFromName returns for it.
			this.status = AudioPushStatusType.GetTypeFromName(
				GetElement(sXML, "status"));
			this.isTransmit = GetElementAsBool(sXML, "isTransmit");
			this.information = GetElement(sXML, "information");
			this.Priority = GetElementAsInt(sXML, "Priority");
		}
	}

	/// <summary>
	/// Device state value object derived from XMLObject; volume is optional and volumeSpecified
	/// records whether it is present.
	/// </summary>
	public class DeviceStatus : XMLObject 
	{
		/// <summary>
		/// Type
		/// </summary>
		public string type = null;

		/// <summary>
		/// Name
		/// </summary>
		public string name = null;

		/// <summary>
		/// State
		/// </summary>
		public bool state = false;
		
		/// <summary>
		/// Preferred
		/// </summary>
		public bool preferred = false;
		
		/// <summary>
		/// Volume
		/// </summary>
		public int volume = 0;

		/// <summary>
		/// Indicates if volume is specified.
		/// </summary>
		public bool volumeSpecified = false;

		public static bool operator==(DeviceStatus lhs,DeviceStatus rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(DeviceStatus lhs,DeviceStatus rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as DeviceStatus == null)
			{
				return false;
			}
			
			if (!base.Equals(obj))
			{
				return false;
			}

			DeviceStatus rhs = (DeviceStatus) obj;
	
			if (this.type != rhs.type)
			{
				return false;
			}

			if (this.name != rhs.name)
			{
				return false;
			}
			
			if (this.state != rhs.state)
			{
				return false;
			}
			
			if (this.preferred != rhs.preferred)
			{
				return false;
			}
			
			if (this.volume != rhs.volume)
			{
				return false;
			}

			// The flag is compared as well as the value, so volume 0 with the flag set differs
			// from volume 0 without it.
			if (this.volumeSpecified != rhs.volumeSpecified)
			{
				return false;
			}
			
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("type", this.type);
			xmlWriter.WriteElementString("name", this.name);
			WriteBoolElement(
				xmlWriter, "state", this.state);
			WriteBoolElement(
				xmlWriter, "preferred", this.preferred);

			// When volumeSpecified is false no volume element is written, so the receiver can tell
			// an absent volume from volume 0.
			if(this.volumeSpecified)
			{
				xmlWriter.WriteElementString(
					"volume", System.Convert.ToString(this.volume));
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			// Set by the GetElementAsInt overload below through ref, then copied into
			// volumeSpecified.
			bool specified = false;

			this.type = GetElement(sXML, "type");
			this.name = GetElement(sXML, "name");
			this.state = GetElementAsBool(sXML, "state");
			this.preferred = GetElementAsBool(sXML, "preferred");
			// Reading volume also reports whether the element was found, so deserializing output
			// written with the flag false gives back volumeSpecified false.
			this.volume = GetElementAsInt(sXML, "volume", ref specified);
			this.volumeSpecified = specified;
		}
	}

	/// <summary>
	/// Holds four unsigned pulse values that are compared, written and read as one unit.
	/// </summary>
	public class Note : XMLObject
	{
		public uint PulseType = 0;
		public uint PulseNextState = 0;
		public uint PulseFreqMask = 0;
		public uint PulseTime = 0;

		public static bool operator==(Note lhs,Note rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(Note lhs,Note rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as Note == null)
			{
				return false;
			}
			
			if (!base.Equals(obj))
			{
				return false;
			}

			Note rhs = (Note) obj;
	
			if (this.PulseType != rhs.PulseType)
			{
				return false;
			}

			if (this.PulseNextState != rhs.PulseNextState)
			{
				return false;
			}

			if (this.PulseFreqMask != rhs.PulseFreqMask)
			{
				return false;
			}

			if (this.PulseTime != rhs.PulseTime)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// All four values are written as decimal text under their field names and read back with
		/// GetElementAsUInt.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString(
				"PulseType", System.Convert.ToString(this.PulseType));
			xmlWriter.WriteElementString(
				"PulseNextState", System.Convert.ToString(this.PulseNextState));
			xmlWriter.WriteElementString(
				"PulseFreqMask", System.Convert.ToString(this.PulseFreqMask));
			xmlWriter.WriteElementString(
				"PulseTime", System.Convert.ToString(this.PulseTime));
		}

		public override void DeserializeProperties(string sXML)
		{
			this.PulseType = GetElementAsUInt(sXML, "PulseType");
			this.PulseNextState = GetElementAsUInt(sXML, "PulseNextState");
			this.PulseFreqMask = GetElementAsUInt(sXML, "PulseFreqMask");
			this.PulseTime = GetElementAsUInt(sXML, "PulseTime");
		}
	}

	/// <summary>
	/// Holds four unsigned values named Status, Duration, NextState and NextIndex; like Note, it
	/// adds no logic beyond equality and XML round-tripping.
	/// </summary>
	public class Cadence: XMLObject
	{
		public uint Status = 0;
		public uint Duration = 0;
		public uint NextState = 0;
		public uint NextIndex = 0;

		public static bool operator==(Cadence lhs,Cadence rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if (((object)lhs == null) || ((object)rhs == null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(Cadence lhs,Cadence rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as Cadence == null)
			{
				return false;
			}
			
			if (!base.Equals(obj))
			{
				return false;
			}

			Cadence rhs = (Cadence) obj;
	
			if (this.Status != rhs.Status)
			{
				return false;
			}

			if (this.Duration != rhs.Duration)
			{
				return false;
			}

			if (this.NextState != rhs.NextState)
			{
				return false;
			}

			if (this.NextIndex != rhs.NextIndex)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// The element names match the field names exactly, including their capitalization, and
		/// DeserializeProperties reads them under the same names.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString(
				"Status", System.Convert.ToString(this.Status));
			xmlWriter.WriteElementString(
				"Duration", System.Convert.ToString(this.Duration));
			xmlWriter.WriteElementString(
				"NextState", System.Convert.ToString(this.NextState));
			xmlWriter.WriteElementString(
				"NextIndex", System.Convert.ToString(this.NextIndex));
		}

		/// <summary>
		/// Each of the four values is overwritten from its element as an unsigned integer.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			this.Status = GetElementAsUInt(sXML, "Status");
			this.Duration = GetElementAsUInt(sXML, "Duration");
			this.NextState = GetElementAsUInt(sXML, "NextState");
			this.NextIndex = GetElementAsUInt(sXML, "NextIndex");
		}
	}

	#endregion // Custom Types
}
