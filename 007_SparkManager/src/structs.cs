/*
 * Conference and BridgeConferenceParticipant are XMLObject data classes that write their fields as
 * child elements through an XmlTextWriter and read them back from an XML string with the base
 * GetElement helpers. Each optional scalar field is paired with a Specified flag: the element is
 * written only when the flag is true, and on reading the flag is set from the found result passed
 * back by reference. Null strings are left out on write, and startTime is always written. Equals
 * compares every field and flag after base.Equals, while GetHashCode stays with the base.
 * Conference is also nested as a "conference" element inside the conference events.
 */
using System;
using System.Collections;
using System.Xml;
using System.Web;

namespace SparkManager
{

  	// Conference

  	public class Conference : XMLObject
  	{
		public string			bridgeConferenceId;	//	0
		public string			conferenceBridgeId;	//	0
		public string			conferenceName;	//	0
		public string			conferenceAccountCode;	//	0
		/// <summary>
		/// conferenceDateStarted pairs with conferenceDateStartedSpecified to form one optional
		/// element. When the flag is false the element is skipped on write, and the flag comes back
		/// false when the element was absent on read.
		/// </summary>
		public ulong			conferenceDateStarted;	//	0
		public bool				conferenceDateStartedSpecified;  //  0
		public string			conferenceBillingCode;	//	0
		public string			conferenceParticipantCode;	//	0
		public int				conferenceParticipantCount;	//	0
		public bool				conferenceParticipantCountSpecified;  //  0
		/// <summary>
		/// participantId is a repeated element, and each array entry becomes its own participantId
		/// element. Null means no entries, and DeserializeProperties never builds a zero-length
		/// array.
		/// </summary>
		public string			[]participantId;	//	unbounded
		public string			conferenceModeratorCode;	//	0
		public bool				conferenceMuted;	//	0
		public bool				conferenceMutedSpecified;  //  0
		public bool				conferenceMusicOn;	//	0
		public bool				conferenceMusicOnSpecified;  //  0
		public bool				conferenceLectureOn;	//	0
		public bool				conferenceLectureOnSpecified;  //  0
		public bool				conferenceOperatorHangup;	//	0
		public bool				conferenceOperatorHangupSpecified;  //  0
		public bool				conferenceSecure;	//	0
		public bool				conferenceSecureSpecified;  //  0
		/// <summary>
		/// startTime has no Specified flag, so it is always serialized. A value never set goes out
		/// as "0".
		/// </summary>
		public ulong			startTime;		//	0


		/// <summary>
		/// Both operands are cast to object so that these null tests do not call this operator
		/// again. For example, (null, null) gives true, and (x, null) gives false without calling
		/// Equals.
		/// </summary>
		public static bool operator==(Conference lhs, Conference rhs)
		{
			if ((object) lhs == null && (object) rhs == null)
			{
				return true;
			}
			if ((object) lhs == null || (object) rhs == null)
			{
				return false;
			}
			// The cast to object picks the virtual Equals override below, so any subclass override
			// is still used.
			return lhs.Equals((object)rhs);
		}

		public static bool operator!=(Conference lhs, Conference rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(System.Object obj) 
		{ 
			// if it's null then lhs != rhs and return false (must do this first to avoid null reference exception)
			if (obj as Conference == null) return false;

			// if it's not equal after checking the base class, lhs != rhs and return false
			if (!(base.Equals(obj))) return false;

			// The as-check above ensures that this cast cannot throw.
			Conference rhs = (Conference) obj;
			if (bridgeConferenceId != rhs.bridgeConferenceId)
			{
				return false;
			}
			if (conferenceBridgeId != rhs.conferenceBridgeId)
			{
				return false;
			}
			if (conferenceName != rhs.conferenceName)
			{
				return false;
			}
			if (conferenceAccountCode != rhs.conferenceAccountCode)
			{
				return false;
			}
			// Values are compared even when their Specified flag is false. Two instances that
			// would serialize to the same XML can therefore still be unequal if a hidden value
			// differs.
			if (conferenceDateStarted != rhs.conferenceDateStarted)
			{
				return false;
			}
			if (conferenceDateStartedSpecified != rhs.conferenceDateStartedSpecified)
			{
				return false;
			}
			if (conferenceBillingCode != rhs.conferenceBillingCode)
			{
				return false;
			}
			if (conferenceParticipantCode != rhs.conferenceParticipantCode)
			{
				return false;
			}
			if (conferenceParticipantCount != rhs.conferenceParticipantCount)
			{
				return false;
			}
			if (conferenceParticipantCountSpecified != rhs.conferenceParticipantCountSpecified)
			{
				return false;
			}
			// A null array and a non-null array are never equal, and a zero-length array does not
			// match null.
			if (participantId == null && rhs.participantId != null || participantId != null && rhs.participantId == null)
			{
				return false;
			}
			if (participantId != null && rhs.participantId != null)
			{
				// Lengths are checked before the per-index loop, so rhs.participantId[i] stays in
				// range. For example, {"a","b"} against {"a","c"} fails at i = 1, and {"a"}
				// against {"a","b"} fails on length.
				if (participantId.Length != rhs.participantId.Length)
				{
					return false;
				}
				for (int i=0; i<participantId.Length; i++)
				{
					if (participantId[i] != rhs.participantId[i])
					{
						return false;
					}
				}
			}
			if (conferenceModeratorCode != rhs.conferenceModeratorCode)
			{
				return false;
			}
			if (conferenceMuted != rhs.conferenceMuted)
			{
				return false;
			}
			if (conferenceMutedSpecified != rhs.conferenceMutedSpecified)
			{
				return false;
			}
			if (conferenceMusicOn != rhs.conferenceMusicOn)
			{
				return false;
			}
			if (conferenceMusicOnSpecified != rhs.conferenceMusicOnSpecified)
			{
				return false;
			}
			if (conferenceLectureOn != rhs.conferenceLectureOn)
			{
				return false;
			}
			if (conferenceLectureOnSpecified != rhs.conferenceLectureOnSpecified)
			{
				return false;
			}
			if (conferenceOperatorHangup != rhs.conferenceOperatorHangup)
			{
				return false;
			}
			if (conferenceOperatorHangupSpecified != rhs.conferenceOperatorHangupSpecified)
			{
				return false;
			}
			if (conferenceSecure != rhs.conferenceSecure)
			{
				return false;
			}
			if (conferenceSecureSpecified != rhs.conferenceSecureSpecified)
			{
				return false;
			}
			if (startTime != rhs.startTime)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Instances that are equal by Equals can still return different hash codes here, because
		/// the hash comes from the base and ignores the fields.
		/// </summary>
		public override int GetHashCode() 
		{ 
			// we're going to leave it as this.. and hope that someone will never place
			// this into a hashtable or dictionary. 
			return base.GetHashCode(); 
		}

		/// <summary>
		/// Elements are written in field order. Strings are skipped when null, and flagged scalars
		/// are skipped when their Specified flag is false. The caller is expected to have opened
		/// the enclosing element, as the events do with "conference".
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// serialize our properties

			if (bridgeConferenceId != null)
			{
				xmlWriter.WriteElementString("bridgeConferenceId", bridgeConferenceId);
			}
			if (conferenceBridgeId != null)
			{
				xmlWriter.WriteElementString("conferenceBridgeId", conferenceBridgeId);
			}
			if (conferenceName != null)
			{
				xmlWriter.WriteElementString("conferenceName", conferenceName);
			}
			if (conferenceAccountCode != null)
			{
				xmlWriter.WriteElementString("conferenceAccountCode", conferenceAccountCode);
			}
			if (conferenceDateStartedSpecified)
			{
				// Convert.ToString gives the plain decimal digits of the ulong. For example, 1234
				// is written as <conferenceDateStarted>1234</conferenceDateStarted>.
				xmlWriter.WriteElementString("conferenceDateStarted", System.Convert.ToString(conferenceDateStarted));
			}
			if (conferenceBillingCode != null)
			{
				xmlWriter.WriteElementString("conferenceBillingCode", conferenceBillingCode);
			}
			if (conferenceParticipantCode != null)
			{
				xmlWriter.WriteElementString("conferenceParticipantCode", conferenceParticipantCode);
			}
			if (conferenceParticipantCountSpecified)
			{
				xmlWriter.WriteElementString("conferenceParticipantCount", System.Convert.ToString(conferenceParticipantCount));
			}
			if (participantId != null)
			{
				foreach (string item in participantId)
				{
					// Each entry is written as a separate sibling element with the same name, and
					// no wrapper element is added around the list.
					xmlWriter.WriteElementString("participantId", item);
				}
			}
			if (conferenceModeratorCode != null)
			{
				xmlWriter.WriteElementString("conferenceModeratorCode", conferenceModeratorCode);
			}
			if (conferenceMutedSpecified)
			{
				// Bools go through the base WriteBoolElement helper, so all flagged bools share
				// one text form, and the base readers must accept that form.
				WriteBoolElement(xmlWriter, "conferenceMuted", conferenceMuted);
			}
			if (conferenceMusicOnSpecified)
			{
				WriteBoolElement(xmlWriter, "conferenceMusicOn", conferenceMusicOn);
			}
			if (conferenceLectureOnSpecified)
			{
				WriteBoolElement(xmlWriter, "conferenceLectureOn", conferenceLectureOn);
			}
			if (conferenceOperatorHangupSpecified)
			{
				WriteBoolElement(xmlWriter, "conferenceOperatorHangup", conferenceOperatorHangup);
			}
			if (conferenceSecureSpecified)
			{
				WriteBoolElement(xmlWriter, "conferenceSecure", conferenceSecure);
			}
			// startTime is written without any condition, unlike the other scalars.
			xmlWriter.WriteElementString("startTime", System.Convert.ToString(startTime));
		}

		/// <summary>
		/// Each field is looked up by element name in sXML. Strings take GetElement's result
		/// directly. Each flagged scalar gets its Specified flag from the found value that the
		/// typed getter writes into bElement_.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			// deserialize our properties
			int iArrayEntry_ = 0;
			string sArrayElement_ = "";
			ArrayList arrayELements_ = new ArrayList();
			// bElement_ is shared by every flagged read. Each Specified assignment must come
			// directly after its own getter call, before the next call overwrites the variable.
			bool bElement_ = false;

			// strings
			bridgeConferenceId = GetElement(sXML, "bridgeConferenceId");
			conferenceBridgeId = GetElement(sXML, "conferenceBridgeId");
			conferenceName = GetElement(sXML, "conferenceName");
			conferenceAccountCode = GetElement(sXML, "conferenceAccountCode");
			conferenceDateStarted = GetElementAsULong(sXML, "conferenceDateStarted",ref bElement_);
			conferenceDateStartedSpecified = bElement_;
			conferenceBillingCode = GetElement(sXML, "conferenceBillingCode");
			conferenceParticipantCode = GetElement(sXML, "conferenceParticipantCode");
			conferenceParticipantCount = GetElementAsInt(sXML, "conferenceParticipantCount",ref bElement_);
			conferenceParticipantCountSpecified = bElement_;
			// The index and list are reset before collecting participantId entries, so the scan
			// starts at the first occurrence.
			iArrayEntry_ = 0;
			arrayELements_.Clear();
			// iArrayEntry_ is passed back into every call. The loop depends on GetElement moving
			// it on, so that successive calls return successive participantId elements.
			sArrayElement_ = GetElement(sXML, "participantId", ref iArrayEntry_);
			// Collection stops at the first empty-string result, so the array can never hold an
			// empty entry.
			while (sArrayElement_ != "")
			{
				string sDia__ = sArrayElement_;
				arrayELements_.Add(sDia__);
				sArrayElement_ = GetElement(sXML, "participantId", ref iArrayEntry_);
			}

			// When no entries were found, participantId is not assigned. It keeps its earlier
			// value, which is null on a fresh instance.
			if (arrayELements_.Count > 0)
			{
				participantId = new string[arrayELements_.Count];
				for (int i=0;i<arrayELements_.Count;i++)
					participantId[i] = (string)arrayELements_[i];
			}
			conferenceModeratorCode = GetElement(sXML, "conferenceModeratorCode");
			conferenceMuted = GetElementAsBool(sXML, "conferenceMuted",ref bElement_);
			conferenceMutedSpecified = bElement_;
			conferenceMusicOn = GetElementAsBool(sXML, "conferenceMusicOn",ref bElement_);
			conferenceMusicOnSpecified = bElement_;
			conferenceLectureOn = GetElementAsBool(sXML, "conferenceLectureOn",ref bElement_);
			conferenceLectureOnSpecified = bElement_;
			conferenceOperatorHangup = GetElementAsBool(sXML, "conferenceOperatorHangup",ref bElement_);
			conferenceOperatorHangupSpecified = bElement_;
			conferenceSecure = GetElementAsBool(sXML, "conferenceSecure",ref bElement_);
			conferenceSecureSpecified = bElement_;
			// startTime is read without a found flag, so an absent element cannot be told apart
			// from whatever default the helper returns.
			startTime = GetElementAsULong(sXML, "startTime");
		}
	}
  	// BridgeConferenceParticipant

  	public class BridgeConferenceParticipant : XMLObject
  	{
		public string			bridgeConferenceId;	//	0
		public string			conferenceBridgeId;	//	0
		public string			participantId;	//	0
		public string			participantUserId;	//	0
		public string			participantName;	//	0
		public string			participantAddress;	//	0
		public string			participantDnis;	//	0
		public string			participantCompany;	//	0
		public ulong			participantDateEntered;	//	0
		public bool				participantDateEnteredSpecified;  //  0
		public string			participantBridgeDialedNumber;	//	0
		public bool				participantModerator;	//	0
		public bool				participantModeratorSpecified;  //  0
		public bool				participantMuted;	//	0
		public bool				participantMutedSpecified;  //  0
		public bool				participantOnHold;	//	0
		public bool				participantOnHoldSpecified;  //  0
		public bool				participantSelfMuted;	//	0
		public bool				participantSelfMutedSpecified;  //  0
		public bool				participantTalking;	//	0
		public bool				participantTalkingSpecified;  //  0
		public ulong			startTime;		//	0


		/// <summary>
		/// This uses the same null handling as Conference: casting to object avoids recursion, and
		/// two nulls count as equal.
		/// </summary>
		public static bool operator==(BridgeConferenceParticipant lhs, BridgeConferenceParticipant rhs)
		{
			if ((object) lhs == null && (object) rhs == null)
			{
				return true;
			}
			if ((object) lhs == null || (object) rhs == null)
			{
				return false;
			}
			return lhs.Equals((object)rhs);
		}

		public static bool operator!=(BridgeConferenceParticipant lhs, BridgeConferenceParticipant rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(System.Object obj) 
		{ 
			// if it's null then lhs != rhs and return false (must do this first to avoid null reference exception)
			if (obj as BridgeConferenceParticipant == null) return false;

			// if it's not equal after checking the base class, lhs != rhs and return false
			if (!(base.Equals(obj))) return false;

			// The as-check above ensures that this cast cannot throw.
			BridgeConferenceParticipant rhs = (BridgeConferenceParticipant) obj;
			if (bridgeConferenceId != rhs.bridgeConferenceId)
			{
				return false;
			}
			if (conferenceBridgeId != rhs.conferenceBridgeId)
			{
				return false;
			}
			// Here participantId is one string compared by value, unlike the array of the same
			// element name in Conference.
			if (participantId != rhs.participantId)
			{
				return false;
			}
			if (participantUserId != rhs.participantUserId)
			{
				return false;
			}
			if (participantName != rhs.participantName)
			{
				return false;
			}
			if (participantAddress != rhs.participantAddress)
			{
				return false;
			}
			if (participantDnis != rhs.participantDnis)
			{
				return false;
			}
			if (participantCompany != rhs.participantCompany)
			{
				return false;
			}
			// As in Conference, each value is compared whether or not its Specified flag is set.
			if (participantDateEntered != rhs.participantDateEntered)
			{
				return false;
			}
			if (participantDateEnteredSpecified != rhs.participantDateEnteredSpecified)
			{
				return false;
			}
			if (participantBridgeDialedNumber != rhs.participantBridgeDialedNumber)
			{
				return false;
			}
			if (participantModerator != rhs.participantModerator)
			{
				return false;
			}
			if (participantModeratorSpecified != rhs.participantModeratorSpecified)
			{
				return false;
			}
			if (participantMuted != rhs.participantMuted)
			{
				return false;
			}
			if (participantMutedSpecified != rhs.participantMutedSpecified)
			{
				return false;
			}
			if (participantOnHold != rhs.participantOnHold)
			{
				return false;
			}
			if (participantOnHoldSpecified != rhs.participantOnHoldSpecified)
			{
				return false;
			}
			if (participantSelfMuted != rhs.participantSelfMuted)
			{
				return false;
			}
			if (participantSelfMutedSpecified != rhs.participantSelfMutedSpecified)
			{
				return false;
			}
			if (participantTalking != rhs.participantTalking)
			{
				return false;
			}
			if (participantTalkingSpecified != rhs.participantTalkingSpecified)
			{
				return false;
			}
			if (startTime != rhs.startTime)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode() 
		{ 
			// we're going to leave it as this.. and hope that someone will never place
			// this into a hashtable or dictionary. 
			return base.GetHashCode(); 
		}

		/// <summary>
		/// This follows the same rules as Conference: null strings and unflagged scalars are
		/// omitted, and there is one participantId element at most.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// serialize our properties

			if (bridgeConferenceId != null)
			{
				xmlWriter.WriteElementString("bridgeConferenceId", bridgeConferenceId);
			}
			if (conferenceBridgeId != null)
			{
				xmlWriter.WriteElementString("conferenceBridgeId", conferenceBridgeId);
			}
			if (participantId != null)
			{
				xmlWriter.WriteElementString("participantId", participantId);
			}
			if (participantUserId != null)
			{
				xmlWriter.WriteElementString("participantUserId", participantUserId);
			}
			if (participantName != null)
			{
				xmlWriter.WriteElementString("participantName", participantName);
			}
			if (participantAddress != null)
			{
				xmlWriter.WriteElementString("participantAddress", participantAddress);
			}
			if (participantDnis != null)
			{
				xmlWriter.WriteElementString("participantDnis", participantDnis);
			}
			if (participantCompany != null)
			{
				xmlWriter.WriteElementString("participantCompany", participantCompany);
			}
			if (participantDateEnteredSpecified)
			{
				xmlWriter.WriteElementString("participantDateEntered", System.Convert.ToString(participantDateEntered));
			}
			if (participantBridgeDialedNumber != null)
			{
				xmlWriter.WriteElementString("participantBridgeDialedNumber", participantBridgeDialedNumber);
			}
			if (participantModeratorSpecified)
			{
				WriteBoolElement(xmlWriter, "participantModerator", participantModerator);
			}
			if (participantMutedSpecified)
			{
				WriteBoolElement(xmlWriter, "participantMuted", participantMuted);
			}
			if (participantOnHoldSpecified)
			{
				WriteBoolElement(xmlWriter, "participantOnHold", participantOnHold);
			}
			if (participantSelfMutedSpecified)
			{
				WriteBoolElement(xmlWriter, "participantSelfMuted", participantSelfMuted);
			}
			if (participantTalkingSpecified)
			{
				WriteBoolElement(xmlWriter, "participantTalking", participantTalking);
			}
			// startTime is always emitted, as "0" when never set.
			xmlWriter.WriteElementString("startTime", System.Convert.ToString(startTime));
		}

		/// <summary>
		/// bElement_ is reused across the flagged reads, so each Specified assignment must follow
		/// its getter directly.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			// deserialize our properties
			bool bElement_ = false;

			// strings
			bridgeConferenceId = GetElement(sXML, "bridgeConferenceId");
			conferenceBridgeId = GetElement(sXML, "conferenceBridgeId");
			// Only the single value that GetElement returns for participantId is kept, and no
			// array scan is done here.
			participantId = GetElement(sXML, "participantId");
			participantUserId = GetElement(sXML, "participantUserId");
			participantName = GetElement(sXML, "participantName");
			participantAddress = GetElement(sXML, "participantAddress");
			participantDnis = GetElement(sXML, "participantDnis");
			participantCompany = GetElement(sXML, "participantCompany");
			participantDateEntered = GetElementAsULong(sXML, "participantDateEntered",ref bElement_);
			participantDateEnteredSpecified = bElement_;
			participantBridgeDialedNumber = GetElement(sXML, "participantBridgeDialedNumber");
			participantModerator = GetElementAsBool(sXML, "participantModerator",ref bElement_);
			participantModeratorSpecified = bElement_;
			participantMuted = GetElementAsBool(sXML, "participantMuted",ref bElement_);
			participantMutedSpecified = bElement_;
			participantOnHold = GetElementAsBool(sXML, "participantOnHold",ref bElement_);
			participantOnHoldSpecified = bElement_;
			participantSelfMuted = GetElementAsBool(sXML, "participantSelfMuted",ref bElement_);
			participantSelfMutedSpecified = bElement_;
			participantTalking = GetElementAsBool(sXML, "participantTalking",ref bElement_);
			participantTalkingSpecified = bElement_;
			// startTime has no found flag, so an absent element cannot be detected here.
			startTime = GetElementAsULong(sXML, "startTime");
		}
	}
}
