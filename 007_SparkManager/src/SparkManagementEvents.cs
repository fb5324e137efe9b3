/*
 * Defines message classes for volume changes, call details, VoIP statistics, audio-monitor
 * requests, microphone level and two test results, each carrying public fields that travel as XML
 * child elements. Every class follows one pattern. SerializeProperties writes its fields through
 * an XmlTextWriter. DeserializeProperties reads them back from a raw XML string by element name,
 * using inherited GetElement helpers. The ==, != and Equals members compare field by field after
 * the base class has been checked. The element names used for writing and reading must match
 * exactly, because nothing else links a field to its XML. In the statistics and monitor classes,
 * the connection and conference ids are optional and paired with Specified flags that decide
 * whether they are written and record whether they were found.
 */
using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// Carries three fields for a device. A null deviceType or deviceName still compares equal to
	/// another null in Equals, and WriteElementString turns it into an empty element.
	/// </summary>
	public class VolumeUpdatedEvent : BaseMessage
	{
		
		
		public string deviceType;
		
		public string deviceName;
		
		/// <summary>
		/// Written as decimal text, e.g. 42 becomes &lt;volume&gt;42&lt;/volume&gt;, and parsed
		/// back through GetElementAsInt.
		/// </summary>
		public Int32 volume;

        /// <summary>
        /// The null checks go through object casts so they use reference comparison instead of
        /// calling this operator again. Only when both sides are non-null does it hand over to
        /// Equals.
        /// </summary>
        public static bool operator ==(VolumeUpdatedEvent lhs, VolumeUpdatedEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                // both are null
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                // 1 is null not the other
                return false;
            }

            return lhs.Equals(rhs);
        }
        /// <summary>
        /// Defined as the negation of == so the two can never disagree. Two nulls give false here.
        /// </summary>
        public static bool operator !=(VolumeUpdatedEvent lhs, VolumeUpdatedEvent rhs) { return !(lhs == rhs); }

        /// <summary>
        /// Returns false for null or for any object that isn't this type. It then lets the base
        /// class rule before comparing this class's own fields in declaration order, stopping at
        /// the first difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as-cast gives null for a null or foreign object. Comparing it with null invokes
            // the overloaded == with a null right side, which returns at its null checks and never
            // reaches Equals, so no recursion occurs.
            if (((obj as VolumeUpdatedEvent) == null))
            {
                return false;
            }
 
            // Fields held by the base class are compared there. A mismatch in them ends the check
            // before any field below is examined.
            if (!base.Equals(obj))
            {
                return false;
            }

            VolumeUpdatedEvent msg = (VolumeUpdatedEvent)obj;
            
            // String != compares contents, not references, so two separately parsed equal strings
            // match, and null matches only null.
            if (deviceType != msg.deviceType)
            {
                return false;
            }
            
            if (deviceName != msg.deviceName)
            {
                return false;
            }
            
            if (volume != msg.volume)
            {
                return false;
            }
            
            return true;
        }
  
        /// <summary>
        /// Returns the base class value unchanged. The fields declared in this class play no part
        /// in it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes one child element per field in the order deviceType, deviceName, volume.
        /// DeserializeProperties must ask for these same names.
        /// </summary>
        public override void SerializeProperties( XmlTextWriter xmlWriter )
        {
			
			xmlWriter.WriteElementString( "deviceType", deviceType );
			
			xmlWriter.WriteElementString( "deviceName", deviceName );
			
			xmlWriter.WriteElementString( "volume", Convert.ToString( volume ) );
			

		}
		
		/// <summary>
		/// Fills every field from the given XML text by looking up each element name that
		/// SerializeProperties writes. If an element is renamed on one side only, the field gets
		/// whatever the helper yields for an element it cannot find.
		/// </summary>
		public override void DeserializeProperties( string sXML )
		{
			
			deviceType = GetElement( sXML, "deviceType" );
			
			deviceName = GetElement( sXML, "deviceName" );
			
			volume = GetElementAsInt( sXML, "volume" );
			

		}
		
	}//end class
	
	
	
	
	/// <summary>
	/// Carries details of a connection: its id, destination address and port, codec, packet size,
	/// and separate receive and transmit idle-timeout flags.
	/// </summary>
	public class CallInformationEvent : BaseMessage
	{
		
		
		public Int32 connectionId;

		public string destinationIPAddress;
		
		/// <summary>
		/// Kept as Int32 and written as plain decimal text. No check against the valid port range
		/// is made here.
		/// </summary>
		public Int32 destinationPort;
		
		public string codec;
		
		public Int32 packetSize;
		
		/// <summary>
		/// Both timeout flags go through WriteBoolElement and GetElementAsBool instead of
		/// Convert.ToString, so their text form is set by those inherited helpers and both sides
		/// must keep using them.
		/// </summary>
		public bool isRxIdleTimeout;
		
		public bool isTxIdleTimeout;

        /// <summary>
        /// Same null handling as the other message classes: reference checks first, and Equals only
        /// for two non-null objects.
        /// </summary>
        public static bool operator ==(CallInformationEvent lhs, CallInformationEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                // both are null
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                // 1 is null not the other
                return false;
            }

            return lhs.Equals(rhs);
        }
        public static bool operator !=(CallInformationEvent lhs, CallInformationEvent rhs) { return !(lhs == rhs); }

        /// <summary>
        /// All seven fields must match after the base check. For example, two events that differ
        /// only in isTxIdleTimeout pass every earlier test and fail at the last one.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (((obj as CallInformationEvent) == null))
            {
                return false;
            }
 
            if (!base.Equals(obj))
            {
                return false;
            }

            CallInformationEvent msg = (CallInformationEvent)obj;

            if (connectionId != msg.connectionId)
            {
                return false;
            }
            if (destinationIPAddress != msg.destinationIPAddress)
            {
                return false;
            }
            if (destinationPort != msg.destinationPort)
            {
                return false;
            }
            if (codec != msg.codec)
            {
                return false;
            }
            if (packetSize != msg.packetSize)
            {
                return false;
            }
            if (isRxIdleTimeout != msg.isRxIdleTimeout)
            {
                return false;
            }
            if (isTxIdleTimeout != msg.isTxIdleTimeout)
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
		/// All seven elements are written unconditionally, so a null destinationIPAddress or codec
		/// still produces its element, left empty.
		/// </summary>
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			
			
			xmlWriter.WriteElementString( "connectionId", Convert.ToString( connectionId ) );
			
			xmlWriter.WriteElementString( "destinationIPAddress", destinationIPAddress );
			
			xmlWriter.WriteElementString( "destinationPort", Convert.ToString( destinationPort ) );
			
			xmlWriter.WriteElementString( "codec", codec );
			
			xmlWriter.WriteElementString( "packetSize", Convert.ToString( packetSize ) );
			
			WriteBoolElement( xmlWriter, "isRxIdleTimeout", isRxIdleTimeout );
			
			WriteBoolElement( xmlWriter, "isTxIdleTimeout", isTxIdleTimeout );
			

		}
		
		/// <summary>
		/// Reads each of the seven elements by name. Numeric fields go through GetElementAsInt and
		/// the two flags through GetElementAsBool, mirroring how SerializeProperties wrote them.
		/// </summary>
		public override void DeserializeProperties( string sXML )
		{
			
			
			connectionId = GetElementAsInt( sXML, "connectionId" );
			
			destinationIPAddress = GetElement( sXML, "destinationIPAddress" );
			
			destinationPort = GetElementAsInt( sXML, "destinationPort" );
			
			codec = GetElement( sXML, "codec" );
			
			packetSize = GetElementAsInt( sXML, "packetSize" );
			
			isRxIdleTimeout = GetElementAsBool( sXML, "isRxIdleTimeout" );
			
			isTxIdleTimeout = GetElementAsBool( sXML, "isTxIdleTimeout" );
			

		}
		
	}//end class
	
	
	
	
	/// <summary>
	/// Carries packet, jitter, delay and codec figures for a connection or a conference. Each of
	/// the two ids is optional and guarded by its own Specified flag, so a message may name either
	/// id, both, or neither.
	/// </summary>
	public class VoIPStatisticsEvent : BaseMessage
	{
		
		
		public Int32 connectionId;
		
		/// <summary>
		/// Decides whether connectionId is written at all and, after reading, records whether the
		/// element was found. The flag has no element of its own in the XML.
		/// </summary>
		public bool connectionIdSpecified;
		
		public Int32 conferenceId;
		
		public bool conferenceIdSpecified;
		
		public Int32 discardedPackets;
		
		public Int32 droppedPackets;
		
		public Int32 jitterBuffer;
		
		public Int32 receiveDelay;
		
		public string direction;
		
		public bool silenceSuppressionApplied;
		
		public bool validData;
		
		public string codecName;
		
		public Int32 packetLoss;
		
		public Int32 packetizationDelay;

        public static bool operator ==(VoIPStatisticsEvent lhs, VoIPStatisticsEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                // both are null
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                // 1 is null not the other
                return false;
            }

            return lhs.Equals(rhs);
        }
        public static bool operator !=(VoIPStatisticsEvent lhs, VoIPStatisticsEvent rhs) { return !(lhs == rhs); }

        public override bool Equals(object obj)
        {
            if (((obj as VoIPStatisticsEvent) == null))
            {
                return false;
            }
 
            if (!base.Equals(obj))
            {
                return false;
            }

            VoIPStatisticsEvent msg = (VoIPStatisticsEvent)obj;

            // The ids are compared even when their Specified flags are false, so the value left in
            // an unset id still counts toward equality.
            if (connectionId != msg.connectionId)
            {
                return false;
            }

            if (connectionIdSpecified != msg.connectionIdSpecified)
            {
                return false;
            }

            if (conferenceId != msg.conferenceId)
            {
                return false;
            }

            if (conferenceIdSpecified != msg.conferenceIdSpecified)
            {
                return false;
            }

            if (discardedPackets != msg.discardedPackets)
            {
                return false;
            }

            if (droppedPackets != msg.droppedPackets)
            {
                return false;
            }

            if (jitterBuffer != msg.jitterBuffer)
            {
                return false;
            }

            if (receiveDelay != msg.receiveDelay)
            {
                return false;
            }

            if (direction != msg.direction)
            {
                return false;
            }

            if (silenceSuppressionApplied != msg.silenceSuppressionApplied)
            {
                return false;
            }

            if (validData != msg.validData)
            {
                return false;
            }

            if (codecName != msg.codecName)
            {
                return false;
            }

            if (packetLoss != msg.packetLoss)
            {
                return false;
            }

            if (packetizationDelay != msg.packetizationDelay)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			
			// Only ids whose flag is set are written. With both flags false, the XML starts
			// directly at discardedPackets.
			if (connectionIdSpecified)
			{
				xmlWriter.WriteElementString( "connectionId", Convert.ToString( connectionId ) );			
			}
			if (conferenceIdSpecified)
			{
				xmlWriter.WriteElementString( "conferenceId", Convert.ToString( conferenceId ) );				
			}
			// The remaining statistics are always written, in this order, whatever the id flags
			// say.
			xmlWriter.WriteElementString( "discardedPackets", Convert.ToString( discardedPackets ) );
			
			xmlWriter.WriteElementString( "droppedPackets", Convert.ToString( droppedPackets ) );
			
			xmlWriter.WriteElementString( "jitterBuffer", Convert.ToString( jitterBuffer ) );
			
			xmlWriter.WriteElementString( "receiveDelay", Convert.ToString( receiveDelay ) );
			
			xmlWriter.WriteElementString( "direction", direction );
			
			WriteBoolElement(xmlWriter, "silenceSuppressionApplied", silenceSuppressionApplied);
			
			WriteBoolElement(xmlWriter, "validData", validData);
			
			xmlWriter.WriteElementString( "codecName", codecName );
			
			xmlWriter.WriteElementString( "packetLoss", Convert.ToString( packetLoss ) );
			
			xmlWriter.WriteElementString( "packetizationDelay", Convert.ToString( packetizationDelay ) );
			

		}
		
		/// <summary>
		/// Reverses SerializeProperties, using the presence-reporting overload only for the two
		/// optional ids.
		/// </summary>
		public override void DeserializeProperties( string sXML )
		{
			
			// One local flag is shared by both optional reads. The ref overload sets it on each
			// lookup, so it must be copied into the matching Specified field before it is passed
			// again.
			bool localIdSpecified = false;
			
			connectionId = GetElementAsInt( sXML, "connectionId", ref localIdSpecified );
			// Copied now because the conferenceId read on the next line reuses and overwrites the
			// same local. Moving this assignment below that line would give connectionIdSpecified
			// the conference result.
			connectionIdSpecified = localIdSpecified;
			conferenceId = GetElementAsInt( sXML, "conferenceId", ref localIdSpecified );
			conferenceIdSpecified = localIdSpecified;
			// From here on, the elements are read with the plain helpers, which report no
			// presence, so a missing element cannot be told apart from whatever default the helper
			// yields.
			discardedPackets = GetElementAsInt( sXML, "discardedPackets" );
			
			droppedPackets = GetElementAsInt( sXML, "droppedPackets" );
			
			jitterBuffer = GetElementAsInt( sXML, "jitterBuffer" );
			
			receiveDelay = GetElementAsInt( sXML, "receiveDelay" );
			
			direction = GetElement( sXML, "direction" );
			
			silenceSuppressionApplied = GetElementAsBool( sXML, "silenceSuppressionApplied" );
			
			validData = GetElementAsBool( sXML, "validData" );
			
			codecName = GetElement( sXML, "codecName" );
			
			packetLoss = GetElementAsInt( sXML, "packetLoss" );
			
			packetizationDelay = GetElementAsInt( sXML, "packetizationDelay" );
			

		}
		
	}//end class
	/// <summary>
	/// Derives from BaseRequest instead of BaseMessage, and its payload is nothing but the two
	/// optional ids with their Specified flags.
	/// </summary>
	public class StartAudioMonitorRequest : BaseRequest
	{
		
		
		public Int32 connectionId;
		
		public bool connectionIdSpecified;
		
		public Int32 conferenceId;
		
		public bool conferenceIdSpecified;

        public static bool operator ==(StartAudioMonitorRequest lhs, StartAudioMonitorRequest rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                // both are null
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                // 1 is null not the other
                return false;
            }

            return lhs.Equals(rhs);
        }
        public static bool operator !=(StartAudioMonitorRequest lhs, StartAudioMonitorRequest rhs) { return !(lhs == rhs); }

        public override bool Equals(object obj)
        {
            if (((obj as StartAudioMonitorRequest) == null))
            {
                return false;
            }
 
            if (!base.Equals(obj))
            {
                return false;
            }

            StartAudioMonitorRequest msg = (StartAudioMonitorRequest)obj;

            if (connectionId != msg.connectionId)
            {
                return false;
            }

            if (connectionIdSpecified != msg.connectionIdSpecified)
            {
                return false;
            }

            if (conferenceId != msg.conferenceId)
            {
                return false;
            }

            if (conferenceIdSpecified != msg.conferenceIdSpecified)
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
		/// Writes only the ids whose flags are set, so a request with both flags false serialises
		/// to no child elements at all.
		/// </summary>
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			
			if (connectionIdSpecified)
			{
				xmlWriter.WriteElementString( "connectionId", Convert.ToString( connectionId ) );			
			}
			if (conferenceIdSpecified)
			{
				xmlWriter.WriteElementString( "conferenceId", Convert.ToString( conferenceId ) );				
			}

		}
		
		/// <summary>
		/// Uses the same shared-flag pattern as VoIPStatisticsEvent: each flag is copied out before
		/// the local is reused for the next id.
		/// </summary>
		public override void DeserializeProperties( string sXML )
		{
			
			bool localIdSpecified = false;
			
			connectionId = GetElementAsInt( sXML, "connectionId", ref localIdSpecified );
			connectionIdSpecified = localIdSpecified;
			conferenceId = GetElementAsInt( sXML, "conferenceId", ref localIdSpecified );
			conferenceIdSpecified = localIdSpecified;

		}
		
	}//end class
	/// <summary>
	/// Has the same fields, XML layout and equality rules as StartAudioMonitorRequest. A Start and
	/// an End request with equal ids are still never Equal, because the as-cast in Equals rejects
	/// the other type.
	/// </summary>
	public class EndAudioMonitorRequest : BaseRequest
	{
		
		
		public Int32 connectionId;
		
		public bool connectionIdSpecified;
		
		public Int32 conferenceId;
		
		public bool conferenceIdSpecified;

        public static bool operator ==(EndAudioMonitorRequest lhs, EndAudioMonitorRequest rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                // both are null
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                // 1 is null not the other
                return false;
            }

            return lhs.Equals(rhs);
        }
        public static bool operator !=(EndAudioMonitorRequest lhs, EndAudioMonitorRequest rhs) { return !(lhs == rhs); }

        public override bool Equals(object obj)
        {
            if (((obj as EndAudioMonitorRequest) == null))
            {
                return false;
            }
 
            if (!base.Equals(obj))
            {
                return false;
            }

            EndAudioMonitorRequest msg = (EndAudioMonitorRequest)obj;

            // As in the other id-carrying classes, ids are compared regardless of their flags,
            // then the flags themselves.
            if (connectionId != msg.connectionId)
            {
                return false;
            }

            if (connectionIdSpecified != msg.connectionIdSpecified)
            {
                return false;
            }

            if (conferenceId != msg.conferenceId)
            {
                return false;
            }

            if (conferenceIdSpecified != msg.conferenceIdSpecified)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			
			if (connectionIdSpecified)
			{
				xmlWriter.WriteElementString( "connectionId", Convert.ToString( connectionId ) );			
			}
			if (conferenceIdSpecified)
			{
				xmlWriter.WriteElementString( "conferenceId", Convert.ToString( conferenceId ) );				
			}

		}
		
		public override void DeserializeProperties( string sXML )
		{
			
			bool localIdSpecified = false;
			
			connectionId = GetElementAsInt( sXML, "connectionId", ref localIdSpecified );
			connectionIdSpecified = localIdSpecified;
			conferenceId = GetElementAsInt( sXML, "conferenceId", ref localIdSpecified );
			conferenceIdSpecified = localIdSpecified;

		}
		
	}//end class
	
	/// <summary>
	/// Holds a single integer level, written as decimal text under the level element and read back
	/// with GetElementAsInt.
	/// </summary>
	public class MicrophoneLevelEvent : BaseMessage
	{
		
		
		public Int32 level;

        public static bool operator ==(MicrophoneLevelEvent lhs, MicrophoneLevelEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                // both are null
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                // 1 is null not the other
                return false;
            }

            return lhs.Equals(rhs);
        }
        public static bool operator !=(MicrophoneLevelEvent lhs, MicrophoneLevelEvent rhs) { return !(lhs == rhs); }

        /// <summary>
        /// Equality reduces to the base check plus the single level value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (((obj as MicrophoneLevelEvent) == null))
            {
                return false;
            }
 
            if (!base.Equals(obj))
            {
                return false;
            }

            MicrophoneLevelEvent msg = (MicrophoneLevelEvent)obj;

            if (level != msg.level)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			
			xmlWriter.WriteElementString( "level", Convert.ToString( level ) );
			

		}
		
		public override void DeserializeProperties( string sXML )
		{
			
			level = GetElementAsInt( sXML, "level" );
			

		}
		
	}//end class

    #region Test Events

    /// <summary>
    /// Reports the outcome of a test with a status code, a reason string and a receiveClarity
    /// figure. All three are written on every serialisation, with no optional elements.
    /// </summary>
    public class ReceiveClarityTestEndedEvent : BaseMessage
	{
		
		
		public Int32 statusCode;
		
		public string reason;
		
		public Int32 receiveClarity;

        public static bool operator ==(ReceiveClarityTestEndedEvent lhs, ReceiveClarityTestEndedEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                // both are null
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                // 1 is null not the other
                return false;
            }

            return lhs.Equals(rhs);
        }
        public static bool operator !=(ReceiveClarityTestEndedEvent lhs, ReceiveClarityTestEndedEvent rhs) { return !(lhs == rhs); }

        public override bool Equals(object obj)
        {
            if (((obj as ReceiveClarityTestEndedEvent) == null))
            {
                return false;
            }
 
            if (!base.Equals(obj))
            {
                return false;
            }

            ReceiveClarityTestEndedEvent msg = (ReceiveClarityTestEndedEvent)obj;

            // statusCode is compared first, so differing results are rejected before the string
            // comparison of reason.
            if (statusCode != msg.statusCode)
            {
                return false;
            }

            if (reason != msg.reason)
            {
                return false;
            }

            if (receiveClarity != msg.receiveClarity)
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
		/// Writes three elements in fixed order. A null reason still yields a reason element,
		/// empty.
		/// </summary>
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			
			xmlWriter.WriteElementString( "statusCode", Convert.ToString( statusCode ) );
			
			xmlWriter.WriteElementString( "reason", reason );
			
			xmlWriter.WriteElementString( "receiveClarity", Convert.ToString( receiveClarity ) );
			

		}
		
		public override void DeserializeProperties( string sXML )
		{
			
			statusCode = GetElementAsInt( sXML, "statusCode" );
			
			reason = GetElement( sXML, "reason" );
			
			receiveClarity = GetElementAsInt( sXML, "receiveClarity" );
			

		}
		
	}//end class
	
	/// <summary>
	/// Like ReceiveClarityTestEndedEvent but without a measured value: only statusCode and reason
	/// travel, so the two test results' XML differs only by the receiveClarity element.
	/// </summary>
	public class BackgroundNoiseTestEndedEvent : BaseMessage
	{
		
		
		public Int32 statusCode;
		
		public string reason;

        public static bool operator ==(BackgroundNoiseTestEndedEvent lhs, BackgroundNoiseTestEndedEvent rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                // both are null
                return true;
            }

            if (((object)lhs == null) || ((object)rhs == null))
            {
                // 1 is null not the other
                return false;
            }

            return lhs.Equals(rhs);
        }
        public static bool operator !=(BackgroundNoiseTestEndedEvent lhs, BackgroundNoiseTestEndedEvent rhs) { return !(lhs == rhs); }

        public override bool Equals(object obj)
        {
            if (((obj as BackgroundNoiseTestEndedEvent) == null))
            {
                return false;
            }
 
            if (!base.Equals(obj))
            {
                return false;
            }

            BackgroundNoiseTestEndedEvent msg = (BackgroundNoiseTestEndedEvent)obj;

            if (statusCode != msg.statusCode)
            {
                return false;
            }

            if (reason != msg.reason)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			
			xmlWriter.WriteElementString( "statusCode", Convert.ToString( statusCode ) );
			
			xmlWriter.WriteElementString( "reason", reason );
			

		}
		
		/// <summary>
		/// Reads back the two elements written above. Any other elements present in sXML, such as
		/// receiveClarity, are never looked up.
		/// </summary>
		public override void DeserializeProperties( string sXML )
		{
			
			statusCode = GetElementAsInt( sXML, "statusCode" );
			
			reason = GetElement( sXML, "reason" );
			

		}
        
    }//end class

    #endregion
}
