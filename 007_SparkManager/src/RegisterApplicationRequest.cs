/*
 * Registration request holding an application name and a set of optional capability flags. Each
 * flag is a pair: the value and a matching Specified field that decides whether the value is sent
 * at all. SerializeProperties writes the name and then only the specified flags as true/false
 * elements; DeserializeProperties fills each value and sets its Specified field from whether the
 * element was found. Equals compares the base ids, the name and every value and Specified field.
 */
using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// Fields are public and set directly by callers; only DeserializeProperties keeps a value and
	/// its Specified field in step.
	/// </summary>
	public class RegisterApplicationRequest : SparkManager.BaseRequest
	{
		/// <summary>
		/// SerializeProperties writes this element with no condition and no Specified field;
		/// reading an absent or empty element gives "".
		/// </summary>
		public string applicationName;
		/// <summary>
		/// Value half of a pair; SerializeProperties ignores it unless the field below it is true.
		/// </summary>
		public bool supportsRegistrationReflection;
		/// <summary>
		/// Presence half of the pair: true means the value is written and, after
		/// DeserializeProperties, that a closed supportsRegistrationReflection element existed in
		/// the input. Every supports...Reflection field and isPrimaryApplication follow the same
		/// pattern.
		/// </summary>
		public bool supportsRegistrationReflectionSpecified;
		public bool supportsApplicationReflection;
		public bool supportsApplicationReflectionSpecified;
		public bool supportsNetworkReflection;
		public bool supportsNetworkReflectionSpecified;
		public bool supportsSessionReflection;
		public bool supportsSessionReflectionSpecified;
		public bool supportsFeatureReflection;
		public bool supportsFeatureReflectionSpecified;
		public bool supportsMwiReflection;
		public bool supportsMwiReflectionSpecified;
		public bool supportsVoicemailReflection;
		public bool supportsVoicemailReflectionSpecified;
		public bool supportsConfigurationReflection;
		public bool supportsConfigurationReflectionSpecified;
		public bool supportsPresenceReflection;
		public bool supportsPresenceReflectionSpecified;
		public bool supportsSessionHistoryReflection;
		public bool supportsSessionHistoryReflectionSpecified;
		public bool supportsContactsReflection;
		public bool supportsContactsReflectionSpecified;
		public bool supportsCalendarReflection;
		public bool supportsCalendarReflectionSpecified;
		public bool supportsSearchResultsReflection;
		public bool supportsSearchResultsReflectionSpecified;
		public bool supportsMediaReflection;
		public bool supportsMediaReflectionSpecified;
		public bool supportsAudioReflection;
		public bool supportsAudioReflectionSpecified;
		public bool supportsButtonReflection;
		public bool supportsButtonReflectionSpecified;
		public bool supportsUserInterfaceReflection;
		public bool supportsUserInterfaceReflectionSpecified;
		public bool supportsLoggingReflection;
		public bool supportsLoggingReflectionSpecified;
		public bool supportsVideoDisplayReflection;
		public bool supportsVideoDisplayReflectionSpecified;
		public bool supportsInstantMessageReflection;
		public bool supportsInstantMessageReflectionSpecified;
		/// <summary>
		/// Sent and read like the other flags; nothing here links it to the individual flags or
		/// sets them from it.
		/// </summary>
		public bool supportsAllReflection;
		public bool supportsAllReflectionSpecified;
		/// <summary>
		/// Last pair declared and written last, after all the reflection flags.
		/// </summary>
		public bool isPrimaryApplication;
		public bool isPrimaryApplicationSpecified;

		/// <summary>
		/// Null-safe: two null references are equal, one null is not, and otherwise the virtual
		/// Equals decides.
		/// </summary>
		public static bool operator == (RegisterApplicationRequest lhs, RegisterApplicationRequest rhs)
		{
			if ((Object) lhs == null && (Object) rhs == null)
			{
				return true;
			}

			if ((Object) lhs == null || (Object) rhs == null)
			{
				return false;
			}

			return (lhs.Equals (rhs));
		}

		/// <summary>
		/// Defined as the negation of == so the two operators cannot disagree.
		/// </summary>
		public static bool operator != (RegisterApplicationRequest lhs, RegisterApplicationRequest rhs)
		{
			return (!(lhs == rhs));
		}

		/// <summary>
		/// Stops at the first differing field, checking the name first and then each value and
		/// Specified pair in declaration order.
		/// </summary>
		public override bool Equals( object obj )
		{
			// Other types are rejected first, so the cast below cannot fail.
			if(!(obj is RegisterApplicationRequest))
				return false;

			// BaseRequest.Equals compares clientId and requestId; a mismatch there ends the check
			// before any field here is read.
			if(!base.Equals( obj ))
				return false;

			RegisterApplicationRequest req = ( RegisterApplicationRequest ) obj;

			// Ordinal string comparison: null and "" are different names.
			if(this.applicationName != req.applicationName)
				return false;
			// Values and Specified fields are both compared, so two requests that serialize to the
			// same XML can still be unequal, for example one with value true and Specified false
			// against one with value false and Specified false.
			if(this.supportsRegistrationReflection != req.supportsRegistrationReflection)
				return false;
			if(this.supportsRegistrationReflectionSpecified != req.supportsRegistrationReflectionSpecified)
				return false;
			if(this.supportsApplicationReflection != req.supportsApplicationReflection)
				return false;
			if(this.supportsApplicationReflectionSpecified != req.supportsApplicationReflectionSpecified)
				return false;
			if(this.supportsNetworkReflection != req.supportsNetworkReflection)
				return false;
			if(this.supportsNetworkReflectionSpecified != req.supportsNetworkReflectionSpecified)
				return false;
			if(this.supportsSessionReflection != req.supportsSessionReflection)
				return false;
			if(this.supportsSessionReflectionSpecified != req.supportsSessionReflectionSpecified)
				return false;
			if(this.supportsFeatureReflection != req.supportsFeatureReflection)
				return false;
			if(this.supportsFeatureReflectionSpecified != req.supportsFeatureReflectionSpecified)
				return false;
			if(this.supportsMwiReflection != req.supportsMwiReflection)
				return false;
			if(this.supportsMwiReflectionSpecified != req.supportsMwiReflectionSpecified)
				return false;
			if(this.supportsVoicemailReflection != req.supportsVoicemailReflection)
				return false;
			if(this.supportsVoicemailReflectionSpecified != req.supportsVoicemailReflectionSpecified)
				return false;
			if(this.supportsConfigurationReflection != req.supportsConfigurationReflection)
				return false;
			if(this.supportsConfigurationReflectionSpecified != req.supportsConfigurationReflectionSpecified)
				return false;
			if(this.supportsPresenceReflection != req.supportsPresenceReflection)
				return false;
			if(this.supportsPresenceReflectionSpecified != req.supportsPresenceReflectionSpecified)
				return false;
			if(this.supportsSessionHistoryReflection != req.supportsSessionHistoryReflection)
				return false;
			if(this.supportsSessionHistoryReflectionSpecified != req.supportsSessionHistoryReflectionSpecified)
				return false;
			if(this.supportsContactsReflection != req.supportsContactsReflection)
				return false;
			if(this.supportsContactsReflectionSpecified != req.supportsContactsReflectionSpecified)
				return false;
			if(this.supportsCalendarReflection != req.supportsCalendarReflection)
				return false;
			if(this.supportsCalendarReflectionSpecified != req.supportsCalendarReflectionSpecified)
				return false;
			if(this.supportsSearchResultsReflection != req.supportsSearchResultsReflection)
				return false;
			if(this.supportsSearchResultsReflectionSpecified != req.supportsSearchResultsReflectionSpecified)
				return false;
			if(this.supportsMediaReflection != req.supportsMediaReflection)
				return false;
			if(this.supportsMediaReflectionSpecified != req.supportsMediaReflectionSpecified)
				return false;
			if(this.supportsAudioReflection != req.supportsAudioReflection)
				return false;
			if(this.supportsAudioReflectionSpecified != req.supportsAudioReflectionSpecified)
				return false;
			if(this.supportsButtonReflection != req.supportsButtonReflection)
				return false;
			if(this.supportsButtonReflectionSpecified != req.supportsButtonReflectionSpecified)
				return false;
			if(this.supportsUserInterfaceReflection != req.supportsUserInterfaceReflection)
				return false;
			if(this.supportsUserInterfaceReflectionSpecified != req.supportsUserInterfaceReflectionSpecified)
				return false;
			if(this.supportsLoggingReflection != req.supportsLoggingReflection)
				return false;
			if(this.supportsLoggingReflectionSpecified != req.supportsLoggingReflectionSpecified)
				return false;
			if(this.supportsVideoDisplayReflection != req.supportsVideoDisplayReflection)
				return false;
			if(this.supportsVideoDisplayReflectionSpecified != req.supportsVideoDisplayReflectionSpecified)
				return false;
			if(this.supportsInstantMessageReflection != req.supportsInstantMessageReflection)
				return false;
			if(this.supportsInstantMessageReflectionSpecified != req.supportsInstantMessageReflectionSpecified)
				return false;
			if(this.supportsAllReflection != req.supportsAllReflection)
				return false;
			if(this.supportsAllReflectionSpecified != req.supportsAllReflectionSpecified)
				return false;
			if(this.isPrimaryApplication != req.isPrimaryApplication)
				return false;
			if(this.isPrimaryApplicationSpecified != req.isPrimaryApplicationSpecified)
				return false;

			return true;
		}

		/// <summary>
		/// Delegates to BaseRequest, which hashes the serialized XML, so only the ids, the schema
		/// namespace, the name and the specified flags affect the result; an unspecified value
		/// changes nothing.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// Appends properties of this object to the referenced XmlTextWriter
		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			// Written first, with no presence check and no Specified field of its own.
			xmlWriter.WriteElementString("applicationName", this.applicationName );

			// Each flag follows the same pattern: skipped entirely when its Specified field is
			// false, otherwise written by WriteBoolElement as lowercase "true" or "false". With
			// supportsMwiReflection true and its Specified field true the output gains
			// <supportsMwiReflection>true</supportsMwiReflection>; with Specified false nothing is
			// written even if the value is true.
			if(this.supportsRegistrationReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsRegistrationReflection", supportsRegistrationReflection );

			if(this.supportsApplicationReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsApplicationReflection", supportsApplicationReflection );

			if(this.supportsNetworkReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsNetworkReflection", supportsNetworkReflection );

			if(this.supportsSessionReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsSessionReflection", supportsSessionReflection );

			if(this.supportsFeatureReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsFeatureReflection", supportsFeatureReflection );

			// Element names here must match the names DeserializeProperties looks for; a mismatch
			// in either place leaves that pair false and unspecified after a round trip.
			if(this.supportsMwiReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsMwiReflection", supportsMwiReflection );

			if(this.supportsVoicemailReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsVoicemailReflection", supportsVoicemailReflection );

			if(this.supportsConfigurationReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsConfigurationReflection", supportsConfigurationReflection );

			if(this.supportsPresenceReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsPresenceReflection", supportsPresenceReflection );

			if(this.supportsSessionHistoryReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsSessionHistoryReflection", supportsSessionHistoryReflection );

			if(this.supportsContactsReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsContactsReflection", supportsContactsReflection );

			if(this.supportsCalendarReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsCalendarReflection", supportsCalendarReflection );

			if(this.supportsSearchResultsReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsSearchResultsReflection", supportsSearchResultsReflection );

			if(this.supportsMediaReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsMediaReflection", supportsMediaReflection );

			if(this.supportsAudioReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsAudioReflection", supportsAudioReflection );

			if(this.supportsButtonReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsButtonReflection", supportsButtonReflection );

			if(this.supportsUserInterfaceReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsUserInterfaceReflection", supportsUserInterfaceReflection );

			if(this.supportsLoggingReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsLoggingReflection", supportsLoggingReflection );

			if(this.supportsVideoDisplayReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsVideoDisplayReflection", supportsVideoDisplayReflection );

			if(this.supportsInstantMessageReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsInstantMessageReflection", supportsInstantMessageReflection );

			// Written in declaration order; GetElement searches by name from the start of the
			// string, so reading does not depend on this order.
			if(this.supportsAllReflectionSpecified)
				WriteBoolElement( xmlWriter, "supportsAllReflection", supportsAllReflection );

			if(this.isPrimaryApplicationSpecified)
				WriteBoolElement( xmlWriter, "isPrimaryApplication", isPrimaryApplication );

		}

		// De-serializes the XML string into properties
		public override void DeserializeProperties( string sXML )
		{
			// One flag reused for every lookup; GetElement clears it at the start of each call, so
			// no earlier result carries into the next pair.
			bool bFound = false;
			// Plain string lookup with no found flag: an absent, self-closing or unclosed element
			// gives "".
			this.applicationName = GetElement( sXML, "applicationName" );
			// GetElementAsBool returns true only for text equal to "true" ignoring case, so "TRUE"
			// gives true while "1" or "yes" give false.
			this.supportsRegistrationReflection = GetElementAsBool( sXML, "supportsRegistrationReflection", ref bFound );
			// Set from whether a closed element was found, not from its text:
			// <supportsRegistrationReflection>yes</supportsRegistrationReflection> gives value
			// false with Specified true, and a missing or self-closing element gives false with
			// Specified false.
			this.supportsRegistrationReflectionSpecified = bFound;
			// GetElement matches only "<name>" or "<name " exactly, so a tag such as
			// <supportsApplicationReflectionX> is not taken for this element.
			this.supportsApplicationReflection = GetElementAsBool( sXML, "supportsApplicationReflection", ref bFound );
			this.supportsApplicationReflectionSpecified = bFound;
			this.supportsNetworkReflection = GetElementAsBool( sXML, "supportsNetworkReflection", ref bFound );
			this.supportsNetworkReflectionSpecified = bFound;
			this.supportsSessionReflection = GetElementAsBool( sXML, "supportsSessionReflection", ref bFound );
			this.supportsSessionReflectionSpecified = bFound;
			this.supportsFeatureReflection = GetElementAsBool( sXML, "supportsFeatureReflection", ref bFound );
			this.supportsFeatureReflectionSpecified = bFound;
			this.supportsMwiReflection = GetElementAsBool( sXML, "supportsMwiReflection", ref bFound );
			this.supportsMwiReflectionSpecified = bFound;
			this.supportsVoicemailReflection = GetElementAsBool( sXML, "supportsVoicemailReflection", ref bFound );
			this.supportsVoicemailReflectionSpecified = bFound;
			this.supportsConfigurationReflection = GetElementAsBool( sXML, "supportsConfigurationReflection", ref bFound );
			this.supportsConfigurationReflectionSpecified = bFound;
			this.supportsPresenceReflection = GetElementAsBool( sXML, "supportsPresenceReflection", ref bFound );
			this.supportsPresenceReflectionSpecified = bFound;
			this.supportsSessionHistoryReflection = GetElementAsBool( sXML, "supportsSessionHistoryReflection", ref bFound );
			this.supportsSessionHistoryReflectionSpecified = bFound;
			this.supportsContactsReflection = GetElementAsBool( sXML, "supportsContactsReflection", ref bFound );
			this.supportsContactsReflectionSpecified = bFound;
			this.supportsCalendarReflection = GetElementAsBool( sXML, "supportsCalendarReflection", ref bFound );
			this.supportsCalendarReflectionSpecified = bFound;
			this.supportsSearchResultsReflection = GetElementAsBool( sXML, "supportsSearchResultsReflection", ref bFound );
			this.supportsSearchResultsReflectionSpecified = bFound;
			this.supportsMediaReflection = GetElementAsBool( sXML, "supportsMediaReflection", ref bFound );
			this.supportsMediaReflectionSpecified = bFound;
			this.supportsAudioReflection = GetElementAsBool( sXML, "supportsAudioReflection", ref bFound );
			this.supportsAudioReflectionSpecified = bFound;
			this.supportsButtonReflection = GetElementAsBool( sXML, "supportsButtonReflection", ref bFound );
			this.supportsButtonReflectionSpecified = bFound;
			this.supportsUserInterfaceReflection = GetElementAsBool( sXML, "supportsUserInterfaceReflection", ref bFound);
			this.supportsUserInterfaceReflectionSpecified = bFound;
			this.supportsLoggingReflection = GetElementAsBool( sXML, "supportsLoggingReflection", ref bFound );
			this.supportsLoggingReflectionSpecified = bFound;
			this.supportsVideoDisplayReflection = GetElementAsBool( sXML, "supportsVideoDisplayReflection", ref bFound );
			this.supportsVideoDisplayReflectionSpecified = bFound;
			this.supportsInstantMessageReflection = GetElementAsBool( sXML, "supportsInstantMessageReflection", ref bFound );
			this.supportsInstantMessageReflectionSpecified = bFound;
			// Read as a standalone flag; the individual flags above are not changed by its value.
			this.supportsAllReflection = GetElementAsBool( sXML, "supportsAllReflection", ref bFound );
			this.supportsAllReflectionSpecified = bFound;
			this.isPrimaryApplication = GetElementAsBool( sXML, "isPrimaryApplication", ref bFound );
			// Copied straight after the call, as with every pair, because the next lookup would
			// overwrite bFound.
			this.isPrimaryApplicationSpecified = bFound;
		}
	}
}
