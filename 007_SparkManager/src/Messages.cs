/*
 * Defines message classes that carry typed public fields and turn them into XML child elements and
 * back. Each class writes its fields through an XmlTextWriter in SerializeProperties and reads
 * them from an XML string by element name in DeserializeProperties, so the names used in the two
 * methods must match for a value to survive a round trip. Equals requires the base comparison to
 * succeed first and then checks each declared field, and the == and != operators handle null by
 * reference before calling Equals. Nested objects are written inside a wrapper element, and the
 * wrapper's content is handed to the nested object's own DeserializeProperties.
 */
using System;
using System.Xml;

using System.Reflection.Emit;
using System.Collections;

namespace SparkManager
{
    /// <summary>
    /// Event with a single flag, written and read as a boolean element named isUpdated.
    /// </summary>
    public class PersonalizedLabelsUpdatedEvent : BaseMessage
    {
        public bool isUpdated = false;

        #region comparators 
        /// <summary>
        /// Both operands are cast to object before the null tests so the checks use reference
        /// comparison and do not call this operator again.
        /// </summary>
        public static bool operator ==(PersonalizedLabelsUpdatedEvent lhs, PersonalizedLabelsUpdatedEvent rhs)
        {
            // Two null references count as equal, so `a == b` is true when both are null.
            if ((object)lhs == null && (object)rhs == null)
                return true;
            // Exactly one null operand makes the result false without calling Equals, which would
            // otherwise run on a null receiver.
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(PersonalizedLabelsUpdatedEvent lhs, PersonalizedLabelsUpdatedEvent rhs)
        {
            // Defined as the negation of == so the two operators can never disagree.
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // The `as` cast yields null for a null argument or a different type, and comparing it
            // with null goes through the overloaded == above, which settles the result by
            // reference without calling Equals.
            if ((obj as PersonalizedLabelsUpdatedEvent) == null)
                return false;
            // Inherited state is compared first; a mismatch there returns false before any field
            // of this class is examined.
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            PersonalizedLabelsUpdatedEvent objectToCheck = (PersonalizedLabelsUpdatedEvent)obj;
		
		
            // Only the one declared field adds to the base comparison.
            if (isUpdated != objectToCheck.isUpdated) 
                return false;
            
            return true;
        }

        /// <summary>
        /// The hash is taken from the base alone, so the field compared in Equals does not affect
        /// it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // The element name here must match the name read in DeserializeProperties, or the flag
            // comes back with whatever GetElementAsBool returns for a missing element.
            WriteBoolElement(xmlWriter, "isUpdated", isUpdated);
        }

        public override void DeserializeProperties(string sXML)
        {
            isUpdated = GetElementAsBool(sXML, "isUpdated");
        }
    }

    /// <summary>
    /// Identifies a button by location, a buttonFnu string and an owner; unlike the messages it
    /// derives directly from XMLObject.
    /// </summary>
    public class PersonalButtonId : XMLObject
    {
        public int buttonLocation = 0;
        public string buttonFnu = null;
        public string buttonOwner = null;

        #region comparators 
        public static bool operator ==(PersonalButtonId lhs, PersonalButtonId rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(PersonalButtonId lhs, PersonalButtonId rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as PersonalButtonId) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            PersonalButtonId objectToCheck = (PersonalButtonId)obj;
		
		
            // Strings are statically typed here, so != compares their contents rather than their
            // references.
            if (buttonLocation != objectToCheck.buttonLocation) 
                return false;
            
            if (buttonFnu != objectToCheck.buttonFnu) 
                return false;
            
            if (buttonOwner != objectToCheck.buttonOwner) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// The int is turned into text with Convert.ToString and parsed back by GetElementAsInt
			// on the reading side.
			xmlWriter.WriteElementString("buttonLocation", Convert.ToString(buttonLocation));
			// WriteElementString writes a null string as an empty element, so a reader sees the
			// element present but with no text.
			xmlWriter.WriteElementString("buttonFnu", buttonFnu);
			xmlWriter.WriteElementString("buttonOwner", buttonOwner);
		}

        public override void DeserializeProperties(string sXML)
        {
			// Each field is looked up by its own element name, so the fields are not matched by
			// position.
			buttonLocation = GetElementAsInt(sXML, "buttonLocation");
			buttonFnu = GetElement(sXML, "buttonFnu");
			buttonOwner = GetElement(sXML, "buttonOwner");

		}
    }

    /// <summary>
    /// Request carrying one boolean, dismissAllPopUp, serialized under the same element name.
    /// </summary>
    public class DismissAppointmentRequest : BaseRequest
    {
        public bool dismissAllPopUp = false;

        #region comparators 
        public static bool operator ==(DismissAppointmentRequest lhs, DismissAppointmentRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(DismissAppointmentRequest lhs, DismissAppointmentRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as DismissAppointmentRequest) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            DismissAppointmentRequest objectToCheck = (DismissAppointmentRequest)obj;
		
		
            // After the base comparison, the boolean is the only field that can make two requests
            // differ.
            if (dismissAllPopUp != objectToCheck.dismissAllPopUp) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            WriteBoolElement(xmlWriter, "dismissAllPopUp", dismissAllPopUp);
        }

        public override void DeserializeProperties(string sXML)
        {
            dismissAllPopUp = GetElementAsBool(sXML, "dismissAllPopUp");
        }
    }

    /// <summary>
    /// Request with the same layout as the dismiss request, but its boolean is snoozeAllPopUp.
    /// </summary>
    public class SnoozeAppointmentRequest : BaseRequest
    {
        public bool snoozeAllPopUp = false;

        #region comparators 
        public static bool operator ==(SnoozeAppointmentRequest lhs, SnoozeAppointmentRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(SnoozeAppointmentRequest lhs, SnoozeAppointmentRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as SnoozeAppointmentRequest) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            SnoozeAppointmentRequest objectToCheck = (SnoozeAppointmentRequest)obj;
		
		
            if (snoozeAllPopUp != objectToCheck.snoozeAllPopUp) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            WriteBoolElement(xmlWriter, "snoozeAllPopUp", snoozeAllPopUp);
        }

        public override void DeserializeProperties(string sXML)
        {
            snoozeAllPopUp = GetElementAsBool(sXML, "snoozeAllPopUp");
        }
    }

    /// <summary>
    /// Request whose integer array is written as a repeated element, one per entry, next to three
    /// scalar fields.
    /// </summary>
    public class ShowAppointmentPopUpRequest : BaseRequest
    {
        /// <summary>
        /// Stays null unless at least one AppointmentId element is read; there is no element for an
        /// empty array.
        /// </summary>
        public int[] AppointmentId = null;
        public int Index = 0;
        public int ConcurrentAppointment = 0;
        public bool EnableReminderTone = false;

        #region comparators 
        public static bool operator ==(ShowAppointmentPopUpRequest lhs, ShowAppointmentPopUpRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ShowAppointmentPopUpRequest lhs, ShowAppointmentPopUpRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as ShowAppointmentPopUpRequest) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            ShowAppointmentPopUpRequest objectToCheck = (ShowAppointmentPopUpRequest)obj;
		
            // A null array and a non-null array are never equal, even when the non-null one is
            // empty.
            if ((AppointmentId == null) && (objectToCheck.AppointmentId != null) || 
                    (AppointmentId != null) && (objectToCheck.AppointmentId == null)) 
                return false;
            if ((AppointmentId != null) && (objectToCheck.AppointmentId != null))
            {
                // Equal length is required before the loop, so indexing
                // objectToCheck.AppointmentId[i] stays in range.
                if (AppointmentId.Length != objectToCheck.AppointmentId.Length) 
                    return false;
                // Entries are compared in order, so {3, 7} and {7, 3} are unequal.
                for (int i = 0; i < AppointmentId.Length; i++)
                {
                    if (AppointmentId[i] != objectToCheck.AppointmentId[i]) 
                        return false;
                }
            }
            if (Index != objectToCheck.Index) 
                return false;
            
            if (ConcurrentAppointment != objectToCheck.ConcurrentAppointment) 
                return false;
            
            if (EnableReminderTone != objectToCheck.EnableReminderTone) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// A null array writes nothing, and so does an empty array, because the loop has no
			// entries to write.
			if (AppointmentId != null)
			{
				foreach (int i in AppointmentId)
				{
					// Each entry becomes its own element; {5, 9} is written as two AppointmentId
					// elements holding "5" and then "9".
					xmlWriter.WriteElementString("AppointmentId", Convert.ToString(i));
				}
			}
			xmlWriter.WriteElementString("Index", Convert.ToString(Index));
			xmlWriter.WriteElementString("ConcurrentAppointment", Convert.ToString(ConcurrentAppointment));
            WriteBoolElement(xmlWriter, "EnableReminderTone", EnableReminderTone);
		}

        public override void DeserializeProperties(string sXML)
        {
			// iIndex is passed by reference on every call so each search can continue after the
			// previous match; the loop ends at the first call that returns an empty string.
			int iIndex;
			string sValue = "";
            System.Collections.ArrayList elements = new System.Collections.ArrayList();

			iIndex = 0;
			elements.Clear();
            // Tracing the {5, 9} output: the first call yields "5", the second "9", and the third
            // returns "" and ends the loop, leaving two boxed ints in the list.
            while ((sValue = GetElement(sXML, "AppointmentId", ref iIndex)) != "")
			{
				// Convert.ToInt32 throws FormatException if an element's text is not a valid
				// integer, which stops deserialization partway through.
				int element = Convert.ToInt32(sValue);
				elements.Add(element);
			}
			// With no elements the array is not assigned, so it keeps its previous value, which is
			// null on a fresh object; an empty array therefore comes back as null.
			if (elements.Count > 0)
			{
				// The array is sized to the number of matches, and each list entry is unboxed back
				// to int in the same order it was read.
				AppointmentId = new int[elements.Count];
				for (int i = 0; i < elements.Count; i++)
				{
					AppointmentId[i] = (int)elements [i];
				}
			}
			// The scalar fields are read by name after the repeated elements, and their place in
			// the XML does not matter to these calls.
			Index = GetElementAsInt(sXML, "Index");
			ConcurrentAppointment = GetElementAsInt(sXML, "ConcurrentAppointment");
            EnableReminderTone = GetElementAsBool(sXML, "EnableReminderTone");

		}
    }

    /// <summary>
    /// Event holding a single nested BridgeConferenceParticipant, written inside a
    /// conferenceParticipant wrapper element.
    /// </summary>
    public class ConferenceParticipantEnteredEvent : BaseMessage
    {
        public BridgeConferenceParticipant conferenceParticipant = null;

        #region comparators 
        public static bool operator ==(ConferenceParticipantEnteredEvent lhs, ConferenceParticipantEnteredEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ConferenceParticipantEnteredEvent lhs, ConferenceParticipantEnteredEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as ConferenceParticipantEnteredEvent) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            ConferenceParticipantEnteredEvent objectToCheck = (ConferenceParticipantEnteredEvent)obj;
		
		
            // This uses whatever != BridgeConferenceParticipant defines; if that type does not
            // overload it, the test is reference identity.
            if (conferenceParticipant != objectToCheck.conferenceParticipant) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// A null participant writes no wrapper at all, which the reader recognises by getting
			// an empty string back for the element.
			if (conferenceParticipant != null)
			{
				// The wrapper is opened before the nested object writes its own child elements and
				// closed after it, so all of them end up inside it.
				xmlWriter.WriteStartElement(null, "conferenceParticipant", null);
				conferenceParticipant.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

        public override void DeserializeProperties(string sXML)
        {
			// The wrapper's content is passed on as the nested object's XML string; an empty
			// result leaves conferenceParticipant untouched, which is null on a fresh object.
			string value = GetElement(sXML, "conferenceParticipant");
			if (value != "")
			{
				// A new instance is created before filling it, so a reused event object gets a
				// fresh participant instead of changing the old one.
				conferenceParticipant = new BridgeConferenceParticipant();
				conferenceParticipant.DeserializeProperties(value);
			}
		}
    }

    /// <summary>
    /// The payload and element layout match ConferenceParticipantEnteredEvent exactly; only the
    /// class differs.
    /// </summary>
    public class ConferenceParticipantUpdatedEvent : BaseMessage
    {
        public BridgeConferenceParticipant conferenceParticipant = null;

        #region comparators 
        public static bool operator ==(ConferenceParticipantUpdatedEvent lhs, ConferenceParticipantUpdatedEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ConferenceParticipantUpdatedEvent lhs, ConferenceParticipantUpdatedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as ConferenceParticipantUpdatedEvent) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            ConferenceParticipantUpdatedEvent objectToCheck = (ConferenceParticipantUpdatedEvent)obj;
		
		
            // As in the entered event, this compares through BridgeConferenceParticipant's
            // operator, or by reference if it has none.
            if (conferenceParticipant != objectToCheck.conferenceParticipant) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// Writes nothing for a null participant, otherwise the participant's elements inside a
			// conferenceParticipant wrapper.
			if (conferenceParticipant != null)
			{
				xmlWriter.WriteStartElement(null, "conferenceParticipant", null);
				conferenceParticipant.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

        public override void DeserializeProperties(string sXML)
        {
			// An empty result leaves the participant as it was; otherwise a new instance parses
			// the wrapper's content.
			string value = GetElement(sXML, "conferenceParticipant");
			if (value != "")
			{
				conferenceParticipant = new BridgeConferenceParticipant();
				conferenceParticipant.DeserializeProperties(value);
			}
		}
    }

    /// <summary>
    /// Event listing four string identifiers, each of which is written only when it is not null.
    /// </summary>
    public class ConferenceParticipantExitedEvent : BaseMessage
    {
        public string timestamp = null;
        public string bridgeConferenceId = null;
        public string conferenceBridgeId = null;
        public string participantId = null;

        #region comparators 
        public static bool operator ==(ConferenceParticipantExitedEvent lhs, ConferenceParticipantExitedEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ConferenceParticipantExitedEvent lhs, ConferenceParticipantExitedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as ConferenceParticipantExitedEvent) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            ConferenceParticipantExitedEvent objectToCheck = (ConferenceParticipantExitedEvent)obj;
		
		
            // All four strings are compared by content; a null and an empty string are unequal
            // here.
            if (timestamp != objectToCheck.timestamp) 
                return false;
            
            if (bridgeConferenceId != objectToCheck.bridgeConferenceId) 
                return false;
            
            if (conferenceBridgeId != objectToCheck.conferenceBridgeId) 
                return false;
            
            if (participantId != objectToCheck.participantId) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// Each null string is left out entirely instead of being written as an empty element.
			if (timestamp != null)
			{
				xmlWriter.WriteElementString("timestamp", timestamp);
			}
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
		}

        public override void DeserializeProperties(string sXML)
        {
			// Every field is reassigned even when its element is missing, so a field left out by
			// SerializeProperties takes whatever GetElement returns for a missing name rather than
			// staying null.
			timestamp = GetElement(sXML, "timestamp");
			bridgeConferenceId = GetElement(sXML, "bridgeConferenceId");
			conferenceBridgeId = GetElement(sXML, "conferenceBridgeId");
			participantId = GetElement(sXML, "participantId");
		}
    }

    /// <summary>
    /// Event reporting a failed conference participant through three integers and a text reason.
    /// </summary>
    public class ConferenceParticipantFailedEvent : BaseMessage
    {
        // Conference ID
        public Int32 conferenceId = 0;
        // Connection ID of the target call to be conferenced in at channel time
        public Int32 connectionId = 0;
        // Numeric error code
        public Int32 errorCode = 0;
        // Textual reason for the failure
        public string reason = null;

        #region comparators 
        public static bool operator ==(ConferenceParticipantFailedEvent lhs, ConferenceParticipantFailedEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ConferenceParticipantFailedEvent lhs, ConferenceParticipantFailedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as ConferenceParticipantFailedEvent) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            ConferenceParticipantFailedEvent objectToCheck = (ConferenceParticipantFailedEvent)obj;
		
            // The three integer fields and then reason are compared in declaration order, and the
            // first mismatch returns false.
            if (conferenceId != objectToCheck.conferenceId) 
                return false;
            
            if (connectionId != objectToCheck.connectionId) 
                return false;
            
            if (errorCode != objectToCheck.errorCode) 
                return false;
            
            if (reason != objectToCheck.reason) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// The integers are always written, so a default 0 is written as "0" and not left out.
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			xmlWriter.WriteElementString("errorCode", Convert.ToString(errorCode));
			// A null reason is still written, as an empty element, unlike the null checks in the
			// exited event.
			xmlWriter.WriteElementString("reason", reason);
		}

        public override void DeserializeProperties(string sXML)
        {
			// The integers go through GetElementAsInt, and the reason is read as a plain string.
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			connectionId = GetElementAsInt(sXML, "connectionId");
			errorCode = GetElementAsInt(sXML, "errorCode");
			reason = GetElement(sXML, "reason");

		}
    }

    /// <summary>
    /// Request to create a conference on a line appearance, with bridge, number, code and moderator
    /// flag.
    /// </summary>
    public class CreateConferenceRequest : BaseRequest
    {
        public int lineAppearanceId = 0;
        /// <summary>
        /// The string fields start as "0" rather than null, so a request sent without setting them
        /// writes "0" in each element.
        /// </summary>
        public string bridgeName = "0";
        public string phoneNumber = "0";
        public string conferenceCode = "0";
        public bool isModerator = false;

        #region comparators 
        public static bool operator ==(CreateConferenceRequest lhs, CreateConferenceRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(CreateConferenceRequest lhs, CreateConferenceRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as CreateConferenceRequest) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            CreateConferenceRequest objectToCheck = (CreateConferenceRequest)obj;
		
            // Every one of the five fields must match once the base comparison has passed.
            if (lineAppearanceId != objectToCheck.lineAppearanceId) 
                return false;
            
            if (bridgeName != objectToCheck.bridgeName) 
                return false;
            
            if (phoneNumber != objectToCheck.phoneNumber) 
                return false;
            
            if (conferenceCode != objectToCheck.conferenceCode) 
                return false;
            
            if (isModerator != objectToCheck.isModerator) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// All five fields are written on every call; none is skipped for a default value.
			xmlWriter.WriteElementString("lineAppearanceId", Convert.ToString(lineAppearanceId));
			xmlWriter.WriteElementString("bridgeName", bridgeName);
			xmlWriter.WriteElementString("phoneNumber", phoneNumber);
			xmlWriter.WriteElementString("conferenceCode", conferenceCode);
            WriteBoolElement(xmlWriter, "isModerator", isModerator);
		}

        public override void DeserializeProperties(string sXML)
        {
			// Read back in the same element names the writer uses, one lookup per field.
			lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId");
			bridgeName = GetElement(sXML, "bridgeName");
			phoneNumber = GetElement(sXML, "phoneNumber");
			conferenceCode = GetElement(sXML, "conferenceCode");
            isModerator = GetElementAsBool(sXML, "isModerator");
		}
    }

    /// <summary>
    /// Response whose conferenceId is optional: conferenceIdSpecified records whether it is
    /// present.
    /// </summary>
    public class CreateConferenceResponse : BaseResponse
    {
        public int conferenceId = 0;
        /// <summary>
        /// Controls whether SerializeProperties writes conferenceId, and is set from the reader's
        /// presence flag.
        /// </summary>
        public bool conferenceIdSpecified = false;
        public string conferenceServerURI = null;

        #region comparators 
        public static bool operator ==(CreateConferenceResponse lhs, CreateConferenceResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(CreateConferenceResponse lhs, CreateConferenceResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as CreateConferenceResponse) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            CreateConferenceResponse objectToCheck = (CreateConferenceResponse)obj;
		
            // conferenceId is compared even when not specified, so two responses with the flag
            // false but ids 0 and 42 are unequal.
            if (conferenceId != objectToCheck.conferenceId) 
                return false;
            
            if (conferenceIdSpecified != objectToCheck.conferenceIdSpecified) 
                return false;
            
            if (conferenceServerURI != objectToCheck.conferenceServerURI) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// With conferenceIdSpecified false and conferenceId 42, no conferenceId element is
			// written and the 42 is lost on the wire.
			if (conferenceIdSpecified)
			{
				xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			}
			// A null URI writes no element, so the reader finds it missing.
			if (conferenceServerURI != null)
			{
				xmlWriter.WriteElementString("conferenceServerURI", conferenceServerURI);
			}
        }
        public override void DeserializeProperties(string sXML)
        {
			// Local flag filled by the ref overload of GetElementAsInt and then copied into
			// conferenceIdSpecified.
			bool element = false;
			// The ref overload sets the flag that becomes conferenceIdSpecified, to match the
			// writer, which emits conferenceId only when that flag is true.
			conferenceId = GetElementAsInt(sXML, "conferenceId", ref element);
            conferenceIdSpecified = element;
			// Assigned without a check, so a missing element replaces null with whatever
			// GetElement returns for that case.
			conferenceServerURI = GetElement(sXML, "conferenceServerURI");
		}
    }

    /// <summary>
    /// Request naming a conference and a connection by integer id; both ids are always written.
    /// </summary>
    public class MoveSessionToConferenceRequest : BaseRequest
    {
        public int conferenceId = 0;
        public int connectionId = 0;

        #region comparators 
        public static bool operator ==(MoveSessionToConferenceRequest lhs, MoveSessionToConferenceRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(MoveSessionToConferenceRequest lhs, MoveSessionToConferenceRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as MoveSessionToConferenceRequest) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            MoveSessionToConferenceRequest objectToCheck = (MoveSessionToConferenceRequest)obj;
		
            // Both ids must match, in addition to the base comparison, for two requests to be
            // equal.
            if (conferenceId != objectToCheck.conferenceId) 
                return false;
            
            if (connectionId != objectToCheck.connectionId) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// The ids are written as decimal text and read back with GetElementAsInt in
			// DeserializeProperties.
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
		}

        public override void DeserializeProperties(string sXML)
        {
			// Read by name, so the two ids can be in either order in the XML.
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			connectionId = GetElementAsInt(sXML, "connectionId");
		}
    }

    /// <summary>
    /// Response that carries back the same two ids as the move request, using the same element
    /// names.
    /// </summary>
    public class MoveSessionToConferenceResponse : BaseResponse
    {
        public Int32 conferenceId = 0;
        public Int32 connectionId = 0;

        #region comparators 
        public static bool operator ==(MoveSessionToConferenceResponse lhs, MoveSessionToConferenceResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(MoveSessionToConferenceResponse lhs, MoveSessionToConferenceResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as MoveSessionToConferenceResponse) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            MoveSessionToConferenceResponse objectToCheck = (MoveSessionToConferenceResponse)obj;
		
            // Two responses are equal only if the base comparison and both ids match.
            if (conferenceId != objectToCheck.conferenceId) 
                return false;
            
            if (connectionId != objectToCheck.connectionId) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// Both ids are always written, so 0 values are written as "0" and not left out.
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
		}

        public override void DeserializeProperties(string sXML)
        {
			// Each id is filled by GetElementAsInt from its own named element.
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			connectionId = GetElementAsInt(sXML, "connectionId");
		}
    }

    /// <summary>
    /// Request to add a participant, given as a phone number string, to a conference identified by
    /// an integer id.
    /// </summary>
    public class AddParticipantRequest : BaseRequest
    {
        public Int32 conferenceId = 0;
        public string phoneNumber = null;

        #region comparators 
        public static bool operator ==(AddParticipantRequest lhs, AddParticipantRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(AddParticipantRequest lhs, AddParticipantRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as AddParticipantRequest) == null)
                return false;
            bool bEqual = base.Equals(obj);
            if (!bEqual)
                return bEqual;
            AddParticipantRequest objectToCheck = (AddParticipantRequest)obj;
		
            // The id is compared as an integer and the phone number by string content.
            if (conferenceId != objectToCheck.conferenceId) 
                return false;
            
            if (phoneNumber != objectToCheck.phoneNumber) 
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /*****
         * YOU MUST manually add all the member variables to both of these methods
         ********/
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// A null phoneNumber is still written, as an empty element, so the reader sees the
			// element present.
			xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
			xmlWriter.WriteElementString("phoneNumber", phoneNumber);
		}

        public override void DeserializeProperties(string sXML)
        {
			// The id and the phone number are read in the same element names the writer uses.
			conferenceId = GetElementAsInt(sXML, "conferenceId");
			phoneNumber = GetElement(sXML, "phoneNumber");
		}
    }
}
