/*
 * Defines request, response and event message classes. Each class carries a few public fields and
 * converts them to and from XML. All follow one pattern. The static == and != operators route
 * through Equals, which checks the runtime type and the base state before comparing the class's
 * own fields. SerializeProperties writes child elements into a writer the caller supplies, and
 * DeserializeProperties reads them back from an XML string through the base GetElement helpers.
 * Nested objects sit inside a wrapping element and handle their own child elements, so reading and
 * writing must use the same element names. Fields paired with a Specified flag are written only
 * when the flag is true, and the flag is restored from whether the element was found.
 */
using System;
using System.Xml;
using Logger;

namespace SparkManager
{
/// <summary>
/// Request carrying one profile id, written as a single profileId element with no presence flag.
/// </summary>
public class SetCurrentProfileRequest : BaseRequest
{
	public int profileId;

	/// <summary>
	/// Both operands are cast to object so the null checks compare references instead of calling
	/// this operator again; only two non-null operands reach Equals.
	/// </summary>
	public static bool operator ==(SetCurrentProfileRequest lhs, SetCurrentProfileRequest rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	/// <summary>
	/// Defined as the negation of ==, so two nulls count as equal and a single null as unequal here
	/// too.
	/// </summary>
	public static bool operator !=(SetCurrentProfileRequest lhs, SetCurrentProfileRequest rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		// The as cast yields null for a null or differently typed obj, and comparing that result
		// to null goes through the overloaded ==, whose reference checks return before calling
		// Equals, so this does not recurse.
		if (obj as SetCurrentProfileRequest == null) 
		{
			return false;
		}

		// Inherited state must match before this class's own fields are looked at.
		if (!base.Equals(obj)) 
		{
			return false;
		}

		SetCurrentProfileRequest s = (SetCurrentProfileRequest)obj;

		if (this.profileId != s.profileId) return false;

		return true;
	}

	/// <summary>
	/// The hash comes only from the base class, so profileId does not change it.
	/// </summary>
	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		// Always written, even when zero; an id of 7 becomes <profileId>7</profileId>.
		xmlWriter.WriteElementString("profileId", Convert.ToString(profileId));
	}

	public override void DeserializeProperties(string sXML)
	{
		// Unlike the Specified fields elsewhere, no presence flag is requested, so nothing records
		// whether the element was there.
		profileId = GetElementAsInt(sXML, "profileId");
	}
}

public class ResetQOSParametersResponse : BaseResponse 
{
	/// <summary>
	/// Left null means no data element is written; on read it is replaced only when a data element
	/// with content is found.
	/// </summary>
	public QOSParameters data;

	public static bool operator ==(ResetQOSParametersResponse lhs, ResetQOSParametersResponse rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(ResetQOSParametersResponse lhs, ResetQOSParametersResponse rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as ResetQOSParametersResponse == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		ResetQOSParametersResponse s = (ResetQOSParametersResponse)obj;

		// Uses the != operator of QOSParameters, which compares references unless that type
		// overloads it.
		if (this.data != s.data) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		// The wrapper is emitted only for non-null data, so the nested properties always sit
		// inside a data element.
		if (data != null) {
			xmlWriter.WriteStartElement(null, "data", null);
			data.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}
	}

	public override void DeserializeProperties(string sXML)
	{
		string sTemp;

		// The text returned for data is handed to a new QOSParameters, which reads its own child
		// elements from it; an empty result is treated as absent and leaves data as it was (null
		// on a fresh object).
		sTemp = GetElement(sXML, "data");
		if (sTemp != "") {
			data = new QOSParameters();
			data.DeserializeProperties(sTemp);
		}
	}
}

public class GetProfileListResponse : BaseResponse 
{
	/// <summary>
	/// Written as one list element holding a profile element for each non-null entry.
	/// </summary>
	public UserProfile[] list;
	public int currentProfileId;
	/// <summary>
	/// Presence flag for currentProfileId: Serialize writes the id only when this is true, and
	/// Deserialize sets it from whether the element was found.
	/// </summary>
	public bool currentProfileIdSpecified;

	public static bool operator ==(GetProfileListResponse lhs, GetProfileListResponse rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(GetProfileListResponse lhs, GetProfileListResponse rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as GetProfileListResponse == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		GetProfileListResponse s = (GetProfileListResponse)obj;

		// A null list equals only another null list; a zero-length array is not null and so
		// differs from null.
		if ((this.list == null && s.list != null) || (this.list != null && s.list == null)) return false;

		if (this.list != null && s.list != null) {
			if (this.list.Length != s.list.Length) return false;
			for (int i=0; i<this.list.Length; i++) {
				// Entries are compared pairwise, in order, with UserProfile's != operator, so the
				// same profiles in another order are unequal.
				if (this.list[i] != s.list[i]) return false;
			}
		}
		// The id and its flag are compared separately, so two responses whose flags are both false
		// still differ if their leftover ids differ.
		if (this.currentProfileId != s.currentProfileId) return false;
		if (this.currentProfileIdSpecified != s.currentProfileIdSpecified) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		// Null entries are skipped, so a three-element array with one null writes two profile
		// elements and reads back as an array of two.
		if (list != null) {
			xmlWriter.WriteStartElement(null, "list", null);
			foreach (UserProfile item in list) {
				if (item != null) {
					xmlWriter.WriteStartElement(null, "profile", null);
					item.SerializeProperties(xmlWriter);
					xmlWriter.WriteEndElement();
				}
			}	
			xmlWriter.WriteEndElement();
		}

		if (currentProfileIdSpecified) {
			xmlWriter.WriteElementString("currentProfileId", Convert.ToString(currentProfileId));
		}
	}

	public override void DeserializeProperties(string sXML)
	{
		int index;
		string sTemp = "";

		System.Collections.ArrayList a = new System.Collections.ArrayList();

		bool b_currentProfileId=false;

		// index is the cursor passed by reference to GetElement, starting at zero so the scan
		// begins at the start of the list text.
		index=0;
		a.Clear();
		// Profiles are searched for only inside the list element's text, not across the whole
		// message.
		string T1 = GetElement(sXML, "list");
		sTemp = GetElement(T1, "profile", ref index);
		// The loop relies on GetElement moving index past each match. Scanning stops at the first
		// empty result, so two profile elements give two iterations and then end.
		while (sTemp != "") 
		{
			UserProfile ob = new UserProfile();
			ob.DeserializeProperties(sTemp);
			a.Add(ob);

			sTemp = GetElement(T1, "profile", ref index);
		} 
		// With no profiles the array is not created and list keeps its previous value, so an empty
		// array written out as an empty list element reads back as null on a fresh object.
		if (a.Count > 0) 
		{
			list = new UserProfile[a.Count];
			for (int i=0; i<a.Count; i++) 
			{
				list[i]=(UserProfile)a[i];
			}
		}

		// The ref flag reports whether the element was present, and copying it into
		// currentProfileIdSpecified keeps a later Serialize from writing an id that was never
		// received.
		currentProfileId = GetElementAsInt(sXML, "currentProfileId", ref b_currentProfileId);
		currentProfileIdSpecified = b_currentProfileId;
	}
}

/// <summary>
/// Event with three optional booleans, each with its own Specified flag deciding whether it is
/// written.
/// </summary>
public class TuningRequiredEvent : BaseMessage 
{
	public bool configuration;
	public bool configurationSpecified;

	public bool audio;
	public bool audioSpecified;

	public bool video;
	public bool videoSpecified;

	public static bool operator ==(TuningRequiredEvent lhs, TuningRequiredEvent rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(TuningRequiredEvent lhs, TuningRequiredEvent rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as TuningRequiredEvent == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		TuningRequiredEvent s = (TuningRequiredEvent)obj;

		// Values and flags are checked separately, so events with matching unset flags but
		// different leftover values are unequal.
		if (this.configuration != s.configuration) return false;
		if (this.configurationSpecified != s.configurationSpecified) return false;
		if (this.audio != s.audio) return false;
		if (this.audioSpecified != s.audioSpecified) return false;
		if (this.video != s.video) return false;
		if (this.videoSpecified != s.videoSpecified) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		// Fields whose flag is false produce no element at all; the base WriteBoolElement formats
		// the value.
		if (configurationSpecified) {
			WriteBoolElement(xmlWriter, "configuration", configuration);
		}
		if (audioSpecified) {
			WriteBoolElement(xmlWriter, "audio", audio);
		}
		if (videoSpecified) {
			WriteBoolElement(xmlWriter, "video", video);
		}
	}

	public override void DeserializeProperties(string sXML)
	{
		// One flag variable is reused: each call writes into b by reference, and b is copied to
		// the matching Specified field right after that call, before the next call overwrites it.
		bool b=false;
		configuration = GetElementAsBool(sXML, "configuration", ref b);
		configurationSpecified = b;

		audio = GetElementAsBool(sXML, "audio", ref b);
		audioSpecified = b;

		video = GetElementAsBool(sXML, "video", ref b);
		videoSpecified = b;
	}
}

public class SetAccessControlSettingsRequest : BaseRequest
{
	/// <summary>
	/// Nested settings object, wrapped in a data element only when non-null.
	/// </summary>
	public AccessControlSettings data;

	public static bool operator ==(SetAccessControlSettingsRequest lhs, SetAccessControlSettingsRequest rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(SetAccessControlSettingsRequest lhs, SetAccessControlSettingsRequest rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as SetAccessControlSettingsRequest == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		SetAccessControlSettingsRequest s = (SetAccessControlSettingsRequest)obj;

		// Compared with AccessControlSettings' != operator, which is a reference comparison unless
		// that type overloads it.
		if (this.data != s.data) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		if (data != null) {
			xmlWriter.WriteStartElement(null, "data", null);
			data.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}
	}

	public override void DeserializeProperties(string sXML)
	{
		string sTemp;

		// An empty result leaves data unchanged; otherwise a new AccessControlSettings parses the
		// returned text itself.
		sTemp = GetElement(sXML, "data");
		if (sTemp != "") {
			data = new AccessControlSettings();
			data.DeserializeProperties(sTemp);
		}
	}
}

public class GetAccessControlSettingsRequest : BaseRequest
{
	/// <summary>
	/// Sent as a name, converted by AccessControlType in both directions.
	/// </summary>
	public AccessControlType.TYPE accessType;

	public static bool operator ==(GetAccessControlSettingsRequest lhs, GetAccessControlSettingsRequest rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(GetAccessControlSettingsRequest lhs, GetAccessControlSettingsRequest rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as GetAccessControlSettingsRequest == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		GetAccessControlSettingsRequest s = (GetAccessControlSettingsRequest)obj;

		// Enum values compare by their underlying value.
		if (this.accessType != s.accessType) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		// Always written, including for the enum's default value.
		xmlWriter.WriteElementString("accessType", AccessControlType.GetNameFromType(accessType));
	}

	public override void DeserializeProperties(string sXML)
	{
		// The element text is mapped back through GetTypeFromName, so what an absent or unknown
		// name becomes is decided by that helper.
		accessType = AccessControlType.GetTypeFromName(GetElement(sXML, "accessType"));
	}
}

public class GetAccessControlSettingsResponse : BaseResponse 
{
	/// <summary>
	/// Same wrapping rule as the request: written inside a data element only when non-null.
	/// </summary>
	public AccessControlSettings data;

	public static bool operator ==(GetAccessControlSettingsResponse lhs, GetAccessControlSettingsResponse rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(GetAccessControlSettingsResponse lhs, GetAccessControlSettingsResponse rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as GetAccessControlSettingsResponse == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		GetAccessControlSettingsResponse s = (GetAccessControlSettingsResponse)obj;

		// Equality of the nested settings follows AccessControlSettings' != operator.
		if (this.data != s.data) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		if (data != null) {
			xmlWriter.WriteStartElement(null, "data", null);
			data.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}
	}

	public override void DeserializeProperties(string sXML)
	{
		string sTemp;

		// data is only replaced when the data element has content; otherwise the earlier value is
		// kept.
		sTemp = GetElement(sXML, "data");
		if (sTemp != "") {
			data = new AccessControlSettings();
			data.DeserializeProperties(sTemp);
		}
	}
}

public class AccessControlListUpdatedEvent : BaseMessage 
{
	/// <summary>
	/// Carries the updated settings in a data element, omitted when null.
	/// </summary>
	public AccessControlSettings data;

	public static bool operator ==(AccessControlListUpdatedEvent lhs, AccessControlListUpdatedEvent rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(AccessControlListUpdatedEvent lhs, AccessControlListUpdatedEvent rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as AccessControlListUpdatedEvent == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		AccessControlListUpdatedEvent s = (AccessControlListUpdatedEvent)obj;

		// Depends on AccessControlSettings' != operator, so two events built from separately
		// parsed equal settings are equal only if that type overloads the operator.
		if (this.data != s.data) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		if (data != null) {
			xmlWriter.WriteStartElement(null, "data", null);
			data.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}
	}

	public override void DeserializeProperties(string sXML)
	{
		string sTemp;

		// Empty or missing data text leaves data as it was.
		sTemp = GetElement(sXML, "data");
		if (sTemp != "") {
			data = new AccessControlSettings();
			data.DeserializeProperties(sTemp);
		}
	}
}

public class SetIMSettingsRequest : BaseRequest 
{
	/// <summary>
	/// Nested IM settings, written inside a data element only when non-null.
	/// </summary>
	public IMSettings data;

	public static bool operator ==(SetIMSettingsRequest lhs, SetIMSettingsRequest rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(SetIMSettingsRequest lhs, SetIMSettingsRequest rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as SetIMSettingsRequest == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		SetIMSettingsRequest s = (SetIMSettingsRequest)obj;

		// Uses IMSettings' != operator for the nested comparison.
		if (this.data != s.data) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		if (data != null) {
			xmlWriter.WriteStartElement(null, "data", null);
			data.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}
	}

	public override void DeserializeProperties(string sXML)
	{
		string sTemp;

		sTemp = GetElement(sXML, "data");
		// A new IMSettings is created only when text was found, so an empty element does not
		// replace data.
		if (sTemp != "") {
			data = new IMSettings();
			data.DeserializeProperties(sTemp);
		}
	}
}

public class GetIMSettingsResponse : BaseResponse 
{
	/// <summary>
	/// Nested IM settings returned to the caller, wrapped like the request's.
	/// </summary>
	public IMSettings data;

	public static bool operator ==(GetIMSettingsResponse lhs, GetIMSettingsResponse rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(GetIMSettingsResponse lhs, GetIMSettingsResponse rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as GetIMSettingsResponse == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		GetIMSettingsResponse s = (GetIMSettingsResponse)obj;

		// Compared through IMSettings' != operator, as in the request.
		if (this.data != s.data) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		if (data != null) {
			xmlWriter.WriteStartElement(null, "data", null);
			data.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}
	}

	public override void DeserializeProperties(string sXML)
	{
		string sTemp;

		sTemp = GetElement(sXML, "data");
		// Missing data leaves the field null on a fresh object.
		if (sTemp != "") {
			data = new IMSettings();
			data.DeserializeProperties(sTemp);
		}
	}
}

public class ConfigurationUpdatedEvent : BaseMessage
{
	/// <summary>
	/// Free text carried as-is; param is an int written in decimal.
	/// </summary>
	public string type;
	public int param;

	public static bool operator ==(ConfigurationUpdatedEvent lhs, ConfigurationUpdatedEvent rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(ConfigurationUpdatedEvent lhs, ConfigurationUpdatedEvent rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as ConfigurationUpdatedEvent == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		ConfigurationUpdatedEvent s = (ConfigurationUpdatedEvent)obj;

		// String != compares contents, not references, so separately built equal strings match.
		if (this.type != s.type) return false;
		if (this.param != s.param) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}


	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		// Both elements are written unconditionally, with no presence flags.
		xmlWriter.WriteElementString("type", type);
		xmlWriter.WriteElementString("param", Convert.ToString(param));
	}
	public override void DeserializeProperties(string sXML)
	{
		type = GetElement(sXML, "type");
		// No presence flag here either, so a missing param is not told apart from whatever the
		// helper returns.
		param = GetElementAsInt(sXML, "param");
	}

}

public class RemoteDataDownloadRequest : BaseRequest
{
	/// <summary>
	/// Each entry becomes its own type element with no wrapper; two entries give two sibling type
	/// elements in order.
	/// </summary>
	public string[] type;

	public static bool operator ==(RemoteDataDownloadRequest lhs, RemoteDataDownloadRequest rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(RemoteDataDownloadRequest lhs, RemoteDataDownloadRequest rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as RemoteDataDownloadRequest == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		RemoteDataDownloadRequest s = (RemoteDataDownloadRequest)obj;

		// A null array equals only another null array.
		if ((this.type == null && s.type != null) || (this.type != null && s.type == null)) return false;

		if (this.type != null && s.type != null) {
			if (this.type.Length != s.type.Length) return false;
			for (int i=0; i<this.type.Length; i++) {
				// Entries are compared in order by content.
				if (this.type[i] != s.type[i]) return false;
			}
		}

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		if (type != null) {
			// A null array writes nothing, which reads back the same as an empty array since
			// neither leaves any type element.
			foreach (string item in type) {
				xmlWriter.WriteElementString("type", item);
			}	
		}
	}

	public override void DeserializeProperties(string sXML)
	{
		int index;
		string sTemp = "";

		System.Collections.ArrayList a = new System.Collections.ArrayList();

		index=0;
		a.Clear();
		// Unlike the profile list, the scan runs over the whole message text because the type
		// elements have no wrapper.
		sTemp = GetElement(sXML, "type", ref index);
		// Each iteration relies on GetElement advancing index; scanning stops at the first empty
		// result.
		while (sTemp != "") 
		{
			string ob = sTemp;
			a.Add(ob);

			sTemp = GetElement(sXML, "type", ref index);
		} 
		// No matches leaves type unassigned, null on a fresh object.
		if (a.Count > 0) 
		{
			type = new string[a.Count];
			for (int i=0; i<a.Count; i++) 
			{
				type[i]=(string)a[i];
			}
		}
	}
}

public class RemoteDataDownloadStartedEvent : BaseMessage
{
	/// <summary>
	/// Single string naming what started downloading, written unconditionally.
	/// </summary>
	public string type;

	public static bool operator ==(RemoteDataDownloadStartedEvent lhs, RemoteDataDownloadStartedEvent rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(RemoteDataDownloadStartedEvent lhs, RemoteDataDownloadStartedEvent rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as RemoteDataDownloadStartedEvent == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		RemoteDataDownloadStartedEvent s = (RemoteDataDownloadStartedEvent)obj;

		// Compared by string content.
		if (this.type != s.type) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}


	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		xmlWriter.WriteElementString("type", type);
	}
	public override void DeserializeProperties(string sXML)
	{
		type = GetElement(sXML, "type");
	}

}

public class RemoteDataDownloadEndedEvent : BaseMessage
{
	public string type;
	/// <summary>
	/// Paired with type and reason; all three are written on every Serialize.
	/// </summary>
	public int statusCode;
	public string reason;

	public static bool operator ==(RemoteDataDownloadEndedEvent lhs, RemoteDataDownloadEndedEvent rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(RemoteDataDownloadEndedEvent lhs, RemoteDataDownloadEndedEvent rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as RemoteDataDownloadEndedEvent == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		RemoteDataDownloadEndedEvent s = (RemoteDataDownloadEndedEvent)obj;

		// All three fields must match, strings by content and the status by value.
		if (this.type != s.type) return false;
		if (this.statusCode != s.statusCode) return false;
		if (this.reason != s.reason) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}


	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		// Elements are written in the order type, statusCode, reason.
		xmlWriter.WriteElementString("type", type);
		xmlWriter.WriteElementString("statusCode", Convert.ToString(statusCode));
		xmlWriter.WriteElementString("reason", reason);
	}
	public override void DeserializeProperties(string sXML)
	{
		type = GetElement(sXML, "type");
		// Parsed with the int helper that reports no presence, unlike GetElementAsInt with a ref
		// flag.
		statusCode = GetElementAsInt(sXML, "statusCode");
		reason = GetElement(sXML, "reason");
	}

}


public class GetSoftphoneSettingsResponse : BaseResponse 
{
	/// <summary>
	/// Nested softphone settings, wrapped in a data element only when non-null.
	/// </summary>
	public SoftphoneSettings data;

	public static bool operator ==(GetSoftphoneSettingsResponse lhs, GetSoftphoneSettingsResponse rhs) 
	{
		// check if both lhs and rhs are null references
		if ((object)lhs == null && (object)rhs == null) 
		{
			return true;
		}

		// check if just one of them is null
		if ((object)lhs == null || (object)rhs == null) 
		{
			return false;
		}

		return lhs.Equals(rhs);
	}

	public static bool operator !=(GetSoftphoneSettingsResponse lhs, GetSoftphoneSettingsResponse rhs) 
	{
		return !(lhs == rhs);
	}

	public override bool Equals(object obj) 
	{
		if (obj as GetSoftphoneSettingsResponse == null) 
		{
			return false;
		}

		if (!base.Equals(obj)) 
		{
			return false;
		}

		GetSoftphoneSettingsResponse s = (GetSoftphoneSettingsResponse)obj;

		// Relies on SoftphoneSettings' != operator, a reference comparison unless that type
		// overloads it.
		if (this.data != s.data) return false;

		return true;
	}

	public override int GetHashCode() 
	{
		return base.GetHashCode();
	}

	public override void SerializeProperties(XmlTextWriter xmlWriter)
	{
		if (data != null) {
			xmlWriter.WriteStartElement(null, "data", null);
			data.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}
	}

	public override void DeserializeProperties(string sXML)
	{
		string sTemp;

		// A new SoftphoneSettings is built only from non-empty text, which it parses itself;
		// otherwise data keeps its previous value.
		sTemp = GetElement(sXML, "data");
		if (sTemp != "") {
			data = new SoftphoneSettings();
			data.DeserializeProperties(sTemp);
		}
	}
}
}
