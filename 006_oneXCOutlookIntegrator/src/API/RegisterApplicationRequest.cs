/*
 * Describes an application registration request: an application name plus a long list of optional
 * capability flags, each a Boolean paired with a Specified Boolean. SerializeProperties writes the
 * name and then, in field order, only those flags whose Specified partner is true.
 * DeserializeProperties reads each element by name and fills every Specified field from the ref
 * flag that the typed getter sets. Equals checks the base request first and then every field,
 * value and Specified alike, and stops at the first mismatch. The == and != operators deal with
 * null operands before handing off to Equals.
 */
using System;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{
	public class RegisterApplicationRequest : BaseRequest
	{
		/// <summary>
		/// SerializeProperties writes this unconditionally, and no flag records whether it was
		/// present.
		/// </summary>
		public string applicationName;			// Required
		/// <summary>
		/// Every capability below follows the same pair pattern: the plain field holds the value,
		/// and the field ending in Specified decides whether that value appears in the XML.
		/// </summary>
		public Boolean supportsRegistrationReflection;
		/// <summary>
		/// When this is false, SerializeProperties skips supportsRegistrationReflection entirely.
		/// DeserializeProperties sets this from the ref flag that GetElementAsBool fills.
		/// </summary>
		public Boolean supportsRegistrationReflectionSpecified;
		public Boolean supportsApplicationReflection;
		public Boolean supportsApplicationReflectionSpecified;
		public Boolean supportsNetworkReflection;
		public Boolean supportsNetworkReflectionSpecified;
		public Boolean supportsSessionReflection;
		public Boolean supportsSessionReflectionSpecified;
		public Boolean supportsFeatureReflection;
		public Boolean supportsFeatureReflectionSpecified;
		public Boolean supportsMwiReflection;
		public Boolean supportsMwiReflectionSpecified;
		public Boolean supportsVoicemailReflection;
		public Boolean supportsVoicemailReflectionSpecified;
		public Boolean supportsConfigurationReflection;
		public Boolean supportsConfigurationReflectionSpecified;
		public Boolean supportsPresenceReflection;
		public Boolean supportsPresenceReflectionSpecified;
		public Boolean supportsSessionHistoryReflection;
		public Boolean supportsSessionHistoryReflectionSpecified;
		public Boolean supportsContactsReflection;
		public Boolean supportsContactsReflectionSpecified;
		public Boolean supportsCalendarReflection;
		public Boolean supportsCalendarReflectionSpecified;
		public Boolean supportsSearchResultsReflection;
		public Boolean supportsSearchResultsReflectionSpecified;
		public Boolean supportsMediaReflection;
		public Boolean supportsMediaReflectionSpecified;
		public Boolean supportsAudioReflection;
		public Boolean supportsAudioReflectionSpecified;
		public Boolean supportsButtonReflection;
		public Boolean supportsButtonReflectionSpecified;
		public Boolean supportsUserInterfaceReflection;
		public Boolean supportsUserInterfaceReflectionSpecified;
		public Boolean supportsLoggingReflection;
		public Boolean supportsLoggingReflectionSpecified;
		public Boolean supportsVideoDisplayReflection;
		public Boolean supportsVideoDisplayReflectionSpecified;
		public Boolean supportsInstantMessageReflection;
		public Boolean supportsInstantMessageReflectionSpecified;
		/// <summary>
		/// Handled exactly like the other pairs. Nothing in this class derives the individual
		/// capability flags from it, or derives it from them.
		/// </summary>
		public Boolean supportsAllReflection;
		public Boolean supportsAllReflectionSpecified;
		/// <summary>
		/// The last pair, written and read after every capability flag, under the same Specified
		/// rule.
		/// </summary>
		public Boolean isPrimaryApplication;
		public Boolean isPrimaryApplicationSpecified;

		/// <summary>
		/// Both operands are cast to object before the null tests, so the tests compare references
		/// instead of calling this operator again. Two nulls are equal, one null is unequal, and
		/// any other case goes to Equals.
		/// </summary>
		public static bool operator ==(RegisterApplicationRequest lhs, RegisterApplicationRequest rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return (true);
			else if (((object)lhs == null) || ((object)rhs == null))
				return (false);
			return lhs.Equals(rhs);
		}


		/// <summary>
		/// Defined as the negation of ==, so null operands get the same treatment.
		/// </summary>
		public static bool operator !=(RegisterApplicationRequest lhs, RegisterApplicationRequest rhs)
		{
			return (!(lhs == rhs));
		}


		public override bool Equals(object obj)
		{
			// The as-cast yields null for a null argument or for a different type. Comparing that
			// result with null goes through the overloaded == above, whose object casts keep it
			// from recursing.
			if ((obj as RegisterApplicationRequest) == null)
				return (false);
			else if (!base.Equals(obj))
				return (false);

			// This cast cannot fail, because the as-cast test above has already passed.
			RegisterApplicationRequest rhs = ((RegisterApplicationRequest)obj);

			// Compare each element
			if (this.applicationName != rhs.applicationName)
				return (false);
			// Values are compared even when they are unspecified. If both requests have
			// supportsRegistrationReflectionSpecified set to false but only one holds true, they
			// compare unequal, although SerializeProperties writes neither value.
			if (this.supportsRegistrationReflection != rhs.supportsRegistrationReflection)
				return (false);
			// The flags are compared too, so value false with flag true differs from value false
			// with flag false: the first writes the element and the second does not.
			if (this.supportsRegistrationReflectionSpecified != rhs.supportsRegistrationReflectionSpecified)
				return (false);
			if (this.supportsApplicationReflection != rhs.supportsApplicationReflection)
				return (false);
			if (this.supportsApplicationReflectionSpecified != rhs.supportsApplicationReflectionSpecified)
				return (false);
			if (this.supportsNetworkReflection != rhs.supportsNetworkReflection)
				return (false);
			if (this.supportsNetworkReflectionSpecified != rhs.supportsNetworkReflectionSpecified)
				return (false);
			if (this.supportsSessionReflection != rhs.supportsSessionReflection)
				return (false);
			if (this.supportsSessionReflectionSpecified != rhs.supportsSessionReflectionSpecified)
				return (false);
			if (this.supportsFeatureReflection != rhs.supportsFeatureReflection)
				return (false);
			if (this.supportsFeatureReflectionSpecified != rhs.supportsFeatureReflectionSpecified)
				return (false);
			if (this.supportsMwiReflection != rhs.supportsMwiReflection)
				return (false);
			if (this.supportsMwiReflectionSpecified != rhs.supportsMwiReflectionSpecified)
				return (false);
			if (this.supportsVoicemailReflection != rhs.supportsVoicemailReflection)
				return (false);
			if (this.supportsVoicemailReflectionSpecified != rhs.supportsVoicemailReflectionSpecified)
				return (false);
			if (this.supportsConfigurationReflection != rhs.supportsConfigurationReflection)
				return (false);
			if (this.supportsConfigurationReflectionSpecified != rhs.supportsConfigurationReflectionSpecified)
				return (false);
			if (this.supportsPresenceReflection != rhs.supportsPresenceReflection)
				return (false);
			if (this.supportsPresenceReflectionSpecified != rhs.supportsPresenceReflectionSpecified)
				return (false);
			if (this.supportsSessionHistoryReflection != rhs.supportsSessionHistoryReflection)
				return (false);
			if (this.supportsSessionHistoryReflectionSpecified != rhs.supportsSessionHistoryReflectionSpecified)
				return (false);
			if (this.supportsContactsReflection != rhs.supportsContactsReflection)
				return (false);
			if (this.supportsContactsReflectionSpecified != rhs.supportsContactsReflectionSpecified)
				return (false);
			if (this.supportsCalendarReflection != rhs.supportsCalendarReflection)
				return (false);
			if (this.supportsCalendarReflectionSpecified != rhs.supportsCalendarReflectionSpecified)
				return (false);
			if (this.supportsSearchResultsReflection != rhs.supportsSearchResultsReflection)
				return (false);
			if (this.supportsSearchResultsReflectionSpecified != rhs.supportsSearchResultsReflectionSpecified)
				return (false);
			if (this.supportsMediaReflection != rhs.supportsMediaReflection)
				return (false);
			if (this.supportsMediaReflectionSpecified != rhs.supportsMediaReflectionSpecified)
				return (false);
			if (this.supportsAudioReflection != rhs.supportsAudioReflection)
				return (false);
			if (this.supportsAudioReflectionSpecified != rhs.supportsAudioReflectionSpecified)
				return (false);
			if (this.supportsButtonReflection != rhs.supportsButtonReflection)
				return (false);
			if (this.supportsButtonReflectionSpecified != rhs.supportsButtonReflectionSpecified)
				return (false);
			if (this.supportsUserInterfaceReflection != rhs.supportsUserInterfaceReflection)
				return (false);
			if (this.supportsUserInterfaceReflectionSpecified != rhs.supportsUserInterfaceReflectionSpecified)
				return (false);
			if (this.supportsLoggingReflection != rhs.supportsLoggingReflection)
				return (false);
			if (this.supportsLoggingReflectionSpecified != rhs.supportsLoggingReflectionSpecified)
				return (false);
			if (this.supportsVideoDisplayReflection != rhs.supportsVideoDisplayReflection)
				return (false);
			if (this.supportsVideoDisplayReflectionSpecified != rhs.supportsVideoDisplayReflectionSpecified)
				return (false);
			if (this.supportsInstantMessageReflection != rhs.supportsInstantMessageReflection)
				return (false);
			if (this.supportsInstantMessageReflectionSpecified != rhs.supportsInstantMessageReflectionSpecified)
				return (false);
			// supportsAllReflection is compared like any single capability and gives no shortcut
			// past the flags before it.
			if (this.supportsAllReflection != rhs.supportsAllReflection)
				return (false);
			if (this.supportsAllReflectionSpecified != rhs.supportsAllReflectionSpecified)
				return (false);
			if (this.isPrimaryApplication != rhs.isPrimaryApplication)
				return (false);
			if (this.isPrimaryApplicationSpecified != rhs.isPrimaryApplicationSpecified)
				return (false);

			// Reached only when every field and every flag matched.
			return (true);
		}


		/// <summary>
		/// Only the base class's hash is used, so none of the fields that Equals compares here feed
		/// into it.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}	


		//
		// Serialize the portion of the XML message unique to this class
		//
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Always specified
			xmlWriter.WriteElementString("applicationName", this.applicationName);
			// Each optional flag is written only when its Specified partner is true. With
			// supportsRegistrationReflectionSpecified true and a value of false, WriteBoolElement
			// still writes the element, carrying false.
			if (this.supportsRegistrationReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsRegistrationReflection", this.supportsRegistrationReflection);
			if (this.supportsApplicationReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsApplicationReflection", this.supportsApplicationReflection);
			if (this.supportsNetworkReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsNetworkReflection", this.supportsNetworkReflection);
			if (this.supportsSessionReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsSessionReflection", this.supportsSessionReflection);
			if (this.supportsFeatureReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsFeatureReflection", this.supportsFeatureReflection);
			if (this.supportsMwiReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsMwiReflection", this.supportsMwiReflection);
			if (this.supportsVoicemailReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsVoicemailReflection", this.supportsVoicemailReflection);
			if (this.supportsConfigurationReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsConfigurationReflection", this.supportsConfigurationReflection);
			if (this.supportsPresenceReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsPresenceReflection", this.supportsPresenceReflection);
			if (this.supportsSessionHistoryReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsSessionHistoryReflection", this.supportsSessionHistoryReflection);
			if (this.supportsContactsReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsContactsReflection", this.supportsContactsReflection);
			if (this.supportsCalendarReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsCalendarReflection", this.supportsCalendarReflection);
			if (this.supportsSearchResultsReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsSearchResultsReflection", this.supportsSearchResultsReflection);
			if (this.supportsMediaReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsMediaReflection", this.supportsMediaReflection);
			if (this.supportsAudioReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsAudioReflection", this.supportsAudioReflection);
			if (this.supportsButtonReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsButtonReflection", this.supportsButtonReflection);
			if (this.supportsUserInterfaceReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsUserInterfaceReflection", this.supportsUserInterfaceReflection);
			if (this.supportsLoggingReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsLoggingReflection", this.supportsLoggingReflection);
			if (this.supportsVideoDisplayReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsVideoDisplayReflection", this.supportsVideoDisplayReflection);
			if (this.supportsInstantMessageReflectionSpecified)
			    WriteBoolElement(xmlWriter, "supportsInstantMessageReflection", this.supportsInstantMessageReflection);
			// supportsAllReflection follows the same rule: with its flag false, it is omitted even
			// when its value is true.
			if (this.supportsAllReflectionSpecified)
				WriteBoolElement(xmlWriter, "supportsAllReflection", this.supportsAllReflection);
			// isPrimaryApplication is written last, after every capability flag.
			if (this.isPrimaryApplicationSpecified)
				WriteBoolElement(xmlWriter, "isPrimaryApplication", this.isPrimaryApplication);
		}


		/// <summary>
		/// Each element is looked up by name in the raw XML string, one call per field, in the same
		/// order as the fields are declared.
		/// </summary>
		public override void DeserializeProperties(String sXML)
		{
			// One local flag serves every optional read. Each statement copies it into the
			// matching Specified field before the next read overwrites it, so moving a flag
			// assignment after a later read would store the wrong element's flag.
			bool specified = false;
			// applicationName is read without a flag, so its absence is not recorded separately.
			this.applicationName = GetElement(sXML, "applicationName");
			// Each line assigns the value first and then the Specified field, taking the flag that
			// this same call has just set.
			this.supportsRegistrationReflection = GetElementAsBool(sXML, "supportsRegistrationReflection", ref specified);  this.supportsRegistrationReflectionSpecified = specified;
			this.supportsApplicationReflection = GetElementAsBool(sXML, "supportsApplicationReflection", ref specified);  this.supportsApplicationReflectionSpecified = specified;
			this.supportsNetworkReflection = GetElementAsBool(sXML, "supportsNetworkReflection", ref specified); this.supportsNetworkReflectionSpecified = specified;
			this.supportsSessionReflection = GetElementAsBool(sXML, "supportsSessionReflection", ref specified); this.supportsSessionReflectionSpecified = specified;
			this.supportsFeatureReflection = GetElementAsBool(sXML, "supportsFeatureReflection", ref specified); this.supportsFeatureReflectionSpecified = specified;
			this.supportsMwiReflection = GetElementAsBool(sXML, "supportsMwiReflection", ref specified); this.supportsMwiReflectionSpecified = specified;
			this.supportsVoicemailReflection = GetElementAsBool(sXML, "supportsVoicemailReflection", ref specified); this.supportsVoicemailReflectionSpecified = specified;
			this.supportsConfigurationReflection = GetElementAsBool(sXML, "supportsConfigurationReflection", ref specified); this.supportsConfigurationReflectionSpecified = specified;
			this.supportsPresenceReflection = GetElementAsBool(sXML, "supportsPresenceReflection", ref specified); this.supportsPresenceReflectionSpecified = specified;
			this.supportsSessionHistoryReflection = GetElementAsBool(sXML, "supportsSessionHistoryReflection", ref specified); this.supportsSessionHistoryReflectionSpecified = specified;
			this.supportsContactsReflection = GetElementAsBool(sXML, "supportsContactsReflection", ref specified); this.supportsContactsReflectionSpecified = specified;
			this.supportsCalendarReflection = GetElementAsBool(sXML, "supportsCalendarReflection", ref specified); this.supportsCalendarReflectionSpecified = specified;
			this.supportsSearchResultsReflection = GetElementAsBool(sXML, "supportsSearchResultsReflection", ref specified); this.supportsSearchResultsReflectionSpecified = specified;
			this.supportsMediaReflection = GetElementAsBool(sXML, "supportsMediaReflection", ref specified); this.supportsMediaReflectionSpecified = specified;
			this.supportsAudioReflection = GetElementAsBool(sXML, "supportsAudioReflection", ref specified); this.supportsAudioReflectionSpecified = specified;
			this.supportsButtonReflection = GetElementAsBool(sXML, "supportsButtonReflection", ref specified); this.supportsButtonReflectionSpecified = specified;
			this.supportsUserInterfaceReflection = GetElementAsBool(sXML, "supportsUserInterfaceReflection", ref specified); this.supportsUserInterfaceReflectionSpecified = specified;
			this.supportsLoggingReflection = GetElementAsBool(sXML, "supportsLoggingReflection", ref specified); this.supportsLoggingReflectionSpecified = specified;
			this.supportsVideoDisplayReflection = GetElementAsBool(sXML, "supportsVideoDisplayReflection", ref specified); this.supportsVideoDisplayReflectionSpecified = specified;
			this.supportsInstantMessageReflection = GetElementAsBool(sXML, "supportsInstantMessageReflection", ref specified); this.supportsInstantMessageReflectionSpecified = specified;
			// Same pattern for supportsAllReflection; no other field is changed because of its
			// value.
			this.supportsAllReflection = GetElementAsBool(sXML, "supportsAllReflection", ref specified);  this.supportsAllReflectionSpecified = specified;
			// The last pair to be read; the shared flag is not used after it.
			this.isPrimaryApplication = GetElementAsBool(sXML, "isPrimaryApplication", ref specified); this.isPrimaryApplicationSpecified = specified;
		}
	}
}
