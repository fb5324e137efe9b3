using System;

namespace oneXCOutlookIntegrator.API
{
	// <xsd:complexType name="SessionMediaUpdatedEvent">
	public class SessionMediaUpdatedEvent : BaseMessage
	{
		// <xsd:element name="clientId" type="xsd:int"/>
		public int clientId;
		// <xsd:element name="requestId" type="xsd:int"/>
		public int requestId;
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;
		// <xsd:element name="audioUpdated" type="xsd:boolean"/>
		public bool audioUpdated;
		// <xsd:element name="videoUpdated" type="xsd:boolean"/>
		public bool videoUpdated;

		//
		// Equality operator overrides
		//
		public static bool operator ==(SessionMediaUpdatedEvent lhs, SessionMediaUpdatedEvent rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(SessionMediaUpdatedEvent lhs, SessionMediaUpdatedEvent rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as SessionMediaUpdatedEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			SessionMediaUpdatedEvent cOther = (SessionMediaUpdatedEvent) obj;

			if (clientId != cOther.clientId) return false;
			if (requestId != cOther.requestId) return false;
			if (connectionId != cOther.connectionId) return false;
			if (audioUpdated != cOther.audioUpdated) return false;
			if (videoUpdated != cOther.videoUpdated) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("clientId", System.Convert.ToString(clientId));
			xmlWriter.WriteElementString("requestId", System.Convert.ToString(requestId));
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
			WriteBoolElement (xmlWriter, "audioUpdated", audioUpdated);
			WriteBoolElement (xmlWriter, "videoUpdated", videoUpdated);
		}

		public override void DeserializeProperties (string sXML)
		{
			this.clientId = GetElementAsInt (sXML, "clientId");
			this.requestId = GetElementAsInt (sXML, "requestId");
			this.connectionId = GetElementAsInt (sXML, "connectionId");
			this.audioUpdated = GetElementAsBool (sXML, "audioUpdated");
			this.videoUpdated = GetElementAsBool (sXML, "videoUpdated");
		}

	}

	// <xsd:complexType name="JoinSessionRequest">
	public class JoinSessionRequest : BaseRequest
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(JoinSessionRequest lhs, JoinSessionRequest rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(JoinSessionRequest lhs, JoinSessionRequest rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as JoinSessionRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			JoinSessionRequest cOther = (JoinSessionRequest) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}

	// <xsd:complexType name="JoinSessionResponse">
	public class JoinSessionResponse : BaseResponse
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(JoinSessionResponse lhs, JoinSessionResponse rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(JoinSessionResponse lhs, JoinSessionResponse rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as JoinSessionResponse == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			JoinSessionResponse cOther = (JoinSessionResponse) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}

	// <xsd:complexType name="JoinFailedEvent">
	public class JoinFailedEvent : BaseMessage
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;
		// <xsd:simpleType name="JoinType.TYPE">
		public JoinType.TYPE joinType;
		// <xsd:element name="errorCode" type="xsd:int"/>
		public int errorCode;
		// <xsd:element name="reason" type="xsd:string" minOccurs="0"/>
		public string reason;

		//
		// Equality operator overrides
		//
		public static bool operator ==(JoinFailedEvent lhs, JoinFailedEvent rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(JoinFailedEvent lhs, JoinFailedEvent rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as JoinFailedEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			JoinFailedEvent cOther = (JoinFailedEvent) obj;

			if (connectionId != cOther.connectionId) return false;
			if (joinType != cOther.joinType) return false;
			if (errorCode != cOther.errorCode) return false;
			if (reason != cOther.reason) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
			xmlWriter.WriteElementString("joinType", JoinType.GetNameFromType(joinType));
			xmlWriter.WriteElementString("errorCode", System.Convert.ToString(errorCode));
			if (reason != null)
				xmlWriter.WriteElementString("reason", reason);
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
			this.joinType = JoinType.GetTypeFromName (GetElement (sXML, "joinType"));
			this.errorCode = GetElementAsInt (sXML, "errorCode");
			this.reason = GetElement (sXML, "reason");
		}

	}

	// <xsd:complexType name="EndSessionRequest">
	public class EndSessionRequest : BaseRequest
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(EndSessionRequest lhs, EndSessionRequest rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(EndSessionRequest lhs, EndSessionRequest rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as EndSessionRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			EndSessionRequest cOther = (EndSessionRequest) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}

	// <xsd:complexType name="EndSessionResponse">
	public class EndSessionResponse : BaseResponse
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(EndSessionResponse lhs, EndSessionResponse rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(EndSessionResponse lhs, EndSessionResponse rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as EndSessionResponse == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			EndSessionResponse cOther = (EndSessionResponse) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}

	// <xsd:complexType name="SessionEndedEvent">
	public class SessionEndedEvent : BaseMessage
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;
		// <xsd:element name="missed" type="xsd:boolean"/>
		public bool missed;
		// <xsd:element name="cause" type="tel:callOriginationType"/>
		public string cause;
		// <xsd:element name="toneId" type="tel:toneIdType" minOccurs="0"/>
		public int toneId;
		public bool toneIdSpecified;

		//
		// Equality operator overrides
		//
		public static bool operator ==(SessionEndedEvent lhs, SessionEndedEvent rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(SessionEndedEvent lhs, SessionEndedEvent rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as SessionEndedEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			SessionEndedEvent cOther = (SessionEndedEvent) obj;

			if (connectionId != cOther.connectionId) return false;
			if (missed != cOther.missed) return false;
			if (cause != cOther.cause) return false;
			if (toneId != cOther.toneId) return false;
			if (toneIdSpecified != cOther.toneIdSpecified) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
			WriteBoolElement (xmlWriter, "missed", missed);
			xmlWriter.WriteElementString("cause", cause);
			if (toneIdSpecified)
				xmlWriter.WriteElementString("toneId", System.Convert.ToString(toneId));
		}

		public override void DeserializeProperties (string sXML)
		{
			bool bOut = false;
			this.connectionId = GetElementAsInt (sXML, "connectionId");
			this.missed = GetElementAsBool (sXML, "missed");
			this.cause = GetElement (sXML, "cause");
			this.toneId = GetElementAsInt (sXML, "toneId", ref bOut);
			this.toneIdSpecified = bOut;
		}

	}

	// <xsd:complexType name="TransferSessionRequest">
	public class TransferSessionRequest : BaseRequest
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;
		// <xsd:element name="lineAppearanceId" type="xsd:int"/>
		public int lineAppearanceId;
		// <xsd:element name="transferTarget" type="xsd:string" minOccurs="0"/>
		public string transferTarget;
		// <xsd:element name="transferTargetConnectionId" type="xsd:int" minOccurs="0"/>
		public int transferTargetConnectionId;
		public bool transferTargetConnectionIdSpecified;
		// <xsd:element name="applyDialingRules" type="xsd:boolean" minOccurs="0"/>
		public bool applyDialingRules;
		public bool applyDialingRulesSpecified;
		// <xsd:element name="displayTransferStatus" type="xsd:boolean"/>
		public bool displayTransferStatus = true;

		//
		// Equality operator overrides
		//
		public static bool operator ==(TransferSessionRequest lhs, TransferSessionRequest rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(TransferSessionRequest lhs, TransferSessionRequest rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as TransferSessionRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			TransferSessionRequest cOther = (TransferSessionRequest) obj;

			if (connectionId != cOther.connectionId) return false;
			if (lineAppearanceId != cOther.lineAppearanceId) return false;
			if (transferTarget != cOther.transferTarget) return false;
			if (transferTargetConnectionId != cOther.transferTargetConnectionId) return false;
			if (transferTargetConnectionIdSpecified != cOther.transferTargetConnectionIdSpecified) return false;
			if (applyDialingRules != cOther.applyDialingRules) return false;
			if (applyDialingRulesSpecified != cOther.applyDialingRulesSpecified) return false;
			if (displayTransferStatus != cOther.displayTransferStatus) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
			xmlWriter.WriteElementString("lineAppearanceId", System.Convert.ToString(lineAppearanceId));
			if (transferTarget != null)
				xmlWriter.WriteElementString("transferTarget", transferTarget);
			if (transferTargetConnectionIdSpecified)
				xmlWriter.WriteElementString("transferTargetConnectionId", System.Convert.ToString(transferTargetConnectionId));
			if (applyDialingRulesSpecified)
				WriteBoolElement (xmlWriter, "applyDialingRules", applyDialingRules);
			WriteBoolElement (xmlWriter, "displayTransferStatus", displayTransferStatus);
		}

		public override void DeserializeProperties (string sXML)
		{
			bool bOut = false;
			this.connectionId = GetElementAsInt (sXML, "connectionId");
			this.lineAppearanceId = GetElementAsInt (sXML, "lineAppearanceId");
			this.transferTarget = GetElement (sXML, "transferTarget");
			this.transferTargetConnectionId = GetElementAsInt (sXML, "transferTargetConnectionId", ref bOut);
			this.transferTargetConnectionIdSpecified = bOut;
			this.applyDialingRules = GetElementAsBool (sXML, "applyDialingRules", ref bOut);
			this.applyDialingRulesSpecified = bOut;
			this.displayTransferStatus = GetElementAsBool (sXML, "displayTransferStatus");
		}

	}

	// <xsd:complexType name="TransferSessionResponse">
	public class TransferSessionResponse : BaseResponse
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;
		// <xsd:element name="displayTransferStatus" type="xsd:boolean"/>
		public bool displayTransferStatus = true;

		//
		// Equality operator overrides
		//
		public static bool operator ==(TransferSessionResponse lhs, TransferSessionResponse rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(TransferSessionResponse lhs, TransferSessionResponse rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as TransferSessionResponse == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			TransferSessionResponse cOther = (TransferSessionResponse) obj;

			if (connectionId != cOther.connectionId) return false;
			if (displayTransferStatus != cOther.displayTransferStatus) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
			WriteBoolElement (xmlWriter, "displayTransferStatus", displayTransferStatus);
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
			this.displayTransferStatus = GetElementAsBool (sXML, "displayTransferStatus");
		}

	}

	// <xsd:complexType name="HoldSessionRequest">
	public class HoldSessionRequest : BaseRequest
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(HoldSessionRequest lhs, HoldSessionRequest rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(HoldSessionRequest lhs, HoldSessionRequest rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as HoldSessionRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			HoldSessionRequest cOther = (HoldSessionRequest) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}

	// <xsd:complexType name="HoldSessionResponse">
	public class HoldSessionResponse : BaseResponse
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(HoldSessionResponse lhs, HoldSessionResponse rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(HoldSessionResponse lhs, HoldSessionResponse rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as HoldSessionResponse == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			HoldSessionResponse cOther = (HoldSessionResponse) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}

	// <xsd:complexType name="HeldEvent">
	public class HeldEvent : BaseMessage
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(HeldEvent lhs, HeldEvent rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(HeldEvent lhs, HeldEvent rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as HeldEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			HeldEvent cOther = (HeldEvent) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}

	// <xsd:complexType name="UnholdSessionRequest">
	public class UnholdSessionRequest : BaseRequest
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(UnholdSessionRequest lhs, UnholdSessionRequest rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(UnholdSessionRequest lhs, UnholdSessionRequest rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as UnholdSessionRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			UnholdSessionRequest cOther = (UnholdSessionRequest) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}

	// <xsd:complexType name="UnholdSessionResponse">
	public class UnholdSessionResponse : BaseResponse
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(UnholdSessionResponse lhs, UnholdSessionResponse rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(UnholdSessionResponse lhs, UnholdSessionResponse rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as UnholdSessionResponse == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			UnholdSessionResponse cOther = (UnholdSessionResponse) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}


	// <xsd:complexType name="UnheldEvent">
	public class UnheldEvent : BaseMessage
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(UnheldEvent lhs, UnheldEvent rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(UnheldEvent lhs, UnheldEvent rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as UnheldEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			UnheldEvent cOther = (UnheldEvent) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}

	// <xsd:complexType name="AcceptSessionRequest">
	public class AcceptSessionRequest : BaseRequest
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(AcceptSessionRequest lhs, AcceptSessionRequest rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(AcceptSessionRequest lhs, AcceptSessionRequest rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as AcceptSessionRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			AcceptSessionRequest cOther = (AcceptSessionRequest) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}

	// <xsd:complexType name="AcceptSessionResponse">
	public class AcceptSessionResponse : BaseResponse
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(AcceptSessionResponse lhs, AcceptSessionResponse rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(AcceptSessionResponse lhs, AcceptSessionResponse rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as AcceptSessionResponse == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			AcceptSessionResponse cOther = (AcceptSessionResponse) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}
	
	// <xsd:complexType name="SessionDeniedEvent">
	public class SessionDeniedEvent : BaseMessage
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;
		// <xsd:element name="denialCode" type="xsd:int"/>
		public int denialCode;

		//
		// Equality operator overrides
		//
		public static bool operator ==(SessionDeniedEvent lhs, SessionDeniedEvent rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(SessionDeniedEvent lhs, SessionDeniedEvent rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as SessionDeniedEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			SessionDeniedEvent cOther = (SessionDeniedEvent) obj;

			if (connectionId != cOther.connectionId) return false;
			if (denialCode != cOther.denialCode) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
			xmlWriter.WriteElementString("denialCode", System.Convert.ToString(denialCode));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
			this.denialCode = GetElementAsInt (sXML, "denialCode");
		}

	}

	// <xsd:complexType name="DenySessionRequest">
	public class DenySessionRequest : BaseRequest
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;
		// <xsd:element name="denialCode" type="xsd:int"/>
		public int denialCode;
		// <xsd:element name="reason" type="xsd:string" minOccurs="0"/>
		public string reason;

		//
		// Equality operator overrides
		//
		public static bool operator ==(DenySessionRequest lhs, DenySessionRequest rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(DenySessionRequest lhs, DenySessionRequest rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as DenySessionRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			DenySessionRequest cOther = (DenySessionRequest) obj;

			if (connectionId != cOther.connectionId) return false;
			if (denialCode != cOther.denialCode) return false;
			if (reason != cOther.reason) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
			xmlWriter.WriteElementString("denialCode", System.Convert.ToString(denialCode));
			if (reason != null)
				xmlWriter.WriteElementString("reason", reason);
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
			this.denialCode = GetElementAsInt (sXML, "denialCode");
			this.reason = GetElement (sXML, "reason");
		}
	}

	// <xsd:complexType name="DenySessionResponse">
	public class DenySessionResponse : BaseResponse
	{
		// <xsd:element name="connectionId" type="xsd:int"/>
		public int connectionId;

		//
		// Equality operator overrides
		//
		public static bool operator ==(DenySessionResponse lhs, DenySessionResponse rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(DenySessionResponse lhs, DenySessionResponse rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as DenySessionResponse == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			DenySessionResponse cOther = (DenySessionResponse) obj;

			if (connectionId != cOther.connectionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
		}

		public override void DeserializeProperties (string sXML)
		{
			this.connectionId = GetElementAsInt (sXML, "connectionId");
		}

	}

	// <xsd:complexType name="SendIMMessageRequest">
	public class SendIMMessageRequest : BaseRequest
	{
		// <xsd:element name="connectionId" type="xsd:int" minOccurs="0"/>
		public int connectionId;
		public bool connectionIdSpecified;
		// <xsd:element name="remoteAddress" type="xsd:string" minOccurs="0"/>
		public string remoteAddress;
		// <xsd:element name="message" type="xsd:string"/>
		public string message;

		//
		// Equality operator overrides
		//
		public static bool operator ==(SendIMMessageRequest lhs, SendIMMessageRequest rhs) 
		{
			// This handles the case when both lhs and rhs are null.
			if ((object) lhs == null && (object) rhs == null) 
				return true;
			// This handles the case of only one is null.
			else if ((object) lhs == null || (object) rhs == null)
				return false;
			// This handles non-null lhs and rhs cases.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(SendIMMessageRequest lhs, SendIMMessageRequest rhs) 
		{ return !(lhs == rhs); }

		public override bool Equals(Object obj)
		{
			// Check for null and make sure the values are of the same type
			if (obj as SendIMMessageRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
            
			SendIMMessageRequest cOther = (SendIMMessageRequest) obj;

			if (connectionId != cOther.connectionId) return false;
			if (connectionIdSpecified != cOther.connectionIdSpecified) return false;
			if (remoteAddress != cOther.remoteAddress) return false;
			if (message != cOther.message) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties (System.Xml.XmlTextWriter xmlWriter)
		{
			if (connectionIdSpecified)
				xmlWriter.WriteElementString("connectionId", System.Convert.ToString(connectionId));
			if (remoteAddress != null)
				xmlWriter.WriteElementString("remoteAddress", remoteAddress);
			xmlWriter.WriteElementString("message", message);
		}

		public override void DeserializeProperties (string sXML)
		{
			bool bOut = false;
			this.connectionId = GetElementAsInt (sXML, "connectionId", ref bOut);
			this.connectionIdSpecified = bOut;
			this.remoteAddress = GetElement (sXML, "remoteAddress");
			this.message = GetElement (sXML, "message");
		}

	}


};// namespace oneXCOutlookIntegrator.API
