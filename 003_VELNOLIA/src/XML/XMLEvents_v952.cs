/*
 * Defines message classes that each carry a few public fields and convert them to and from XML by
 * overriding BaseMessage members. SerializeProperties writes the fields as child elements to an
 * XmlTextWriter, and DeserializeProperties reads them back from an XML string with the base
 * helpers GetElement, GetElementAsInt and GetElementAsBool. Every class pairs ==, != and Equals
 * the same way: the operators settle null cases and then defer to Equals, which tests the type,
 * then base.Equals, then each field in order. Repeated children are written either as bare
 * siblings or inside a wrapper element, and each reader mirrors the form its writer uses. Optional
 * numbers and flags travel with a companion Specified field that decides whether the element is
 * written and records whether it was found.
 */
using System;
using System.Collections;
using System.Xml;

namespace VELNOLIA.XML
{
#pragma warning disable 1591

	/// <remarks/>
	public class ClientAppearanceChangedEvent : BaseMessage {
		
		/// <remarks/>
		public string appearanceState;
		
		/// <summary>
		/// Nulls are tested with ReferenceEquals rather than == so the check does not re-enter this
		/// operator. Two nulls are equal, exactly one null is unequal, and otherwise the result
		/// comes from Equals.
		/// </summary>
		public static bool operator ==(ClientAppearanceChangedEvent lhs, ClientAppearanceChangedEvent rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		/// <summary>
		/// Defined as the negation of ==, so the two operators always agree for every pair of
		/// arguments.
		/// </summary>
		public static bool operator !=(ClientAppearanceChangedEvent lhs, ClientAppearanceChangedEvent rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// The as-cast goes through this class's == with a null right side. That returns true when
		/// obj is null or of another type, so Equals returns false. It does not loop back here
		/// because == tests nulls with ReferenceEquals before it calls Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as ClientAppearanceChangedEvent == null)
			{
				return false;
			}
			// Base fields are compared before the field this class adds, so a mismatch there ends
			// the comparison early.
			if (!base.Equals(obj))
			{
				return false;
			}
	
			ClientAppearanceChangedEvent x = (ClientAppearanceChangedEvent) obj;
			// String != compares text, so two separate instances holding the same state are equal,
			// and two nulls are equal too.
			if (appearanceState != x.appearanceState) return false;
			return true;
		}
		
		/// <summary>
		/// Uses only the base hash. Objects that are equal here have already passed base.Equals, so
		/// they hash alike as long as the base hash follows base.Equals.
		/// </summary>
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// A null appearanceState writes no element, so the reader finds the element absent.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			// Serialize all elements
			if (this.appearanceState != null)
				xmlWriter.WriteElementString("appearanceState", appearanceState);
		}
		
		/// <summary>
		/// Overwrites appearanceState with the helper's result every time, so a value set before
		/// the call does not survive.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			// Deserialize all elements
			this.appearanceState = GetElement(sXML, "appearanceState");
		}
	}
	
	/// <remarks/>
	public class LicensingErrorEvent : BaseMessage {
		
		/// <remarks/>
		public int errorCode;
		
		/// <summary>
		/// Same null handling as the operator in ClientAppearanceChangedEvent; only the parameter
		/// type differs.
		/// </summary>
		public static bool operator ==(LicensingErrorEvent lhs, LicensingErrorEvent rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(LicensingErrorEvent lhs, LicensingErrorEvent rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// The type matters as well as the code. An EncryptionErrorEvent with errorCode 5 fails the
		/// as-cast here, so it never equals a LicensingErrorEvent with errorCode 5.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as LicensingErrorEvent == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			LicensingErrorEvent x = (LicensingErrorEvent) obj;
			if (errorCode != x.errorCode) return false;
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// errorCode has no Specified flag, so the element is always written, including the default
		/// 0.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			// Serialize all elements
			xmlWriter.WriteElementString("errorCode", System.Convert.ToString(this.errorCode));
		}
		
		/// <summary>
		/// Reads the element under the same name, errorCode, that the writer uses; renaming it on
		/// one side only breaks the round trip.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			// Deserialize all elements
			this.errorCode = GetElementAsInt(sXML, "errorCode");
		}
	}
	
	/// <remarks/>
	public class EncryptionErrorEvent : BaseMessage {
		
		/// <remarks/>
		public int errorCode;
		
		/// <summary>
		/// Same shape as the LicensingErrorEvent operator; an instance of either class is never
		/// equal to one of the other.
		/// </summary>
		public static bool operator ==(EncryptionErrorEvent lhs, EncryptionErrorEvent rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(EncryptionErrorEvent lhs, EncryptionErrorEvent rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// Checks the type, then the base fields, then errorCode, in that order.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as EncryptionErrorEvent == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			EncryptionErrorEvent x = (EncryptionErrorEvent) obj;
			if (errorCode != x.errorCode) return false;
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// The int is written unconditionally through Convert.ToString; there is no flag for an
		/// absent code.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			// Serialize all elements
			xmlWriter.WriteElementString("errorCode", System.Convert.ToString(this.errorCode));
		}
		
		/// <summary>
		/// Replaces errorCode on every call, whether or not an earlier value was set.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			// Deserialize all elements
			this.errorCode = GetElementAsInt(sXML, "errorCode");
		}
	}
	
	/// <remarks/>
	public class HomeServerUpdatedEvent : BaseMessage {
		
		/// <remarks/>
		public int statusCode;
		
		/// <remarks/>
		public string ppmServerAddress;
		
		/// <remarks/>
		public string sipDomain;
		
		/// <remarks/>
		public string sipServerAddress;
		
		/// <remarks/>
		public TransportTypeInfo[] transportTypeInfo;
		
		/// <summary>
		/// Null cases are settled here; field comparison, including the array, happens in Equals.
		/// </summary>
		public static bool operator ==(HomeServerUpdatedEvent lhs, HomeServerUpdatedEvent rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(HomeServerUpdatedEvent lhs, HomeServerUpdatedEvent rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// Cheap scalar fields are compared first, and the array is walked only if all of them
		/// match.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as HomeServerUpdatedEvent == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			HomeServerUpdatedEvent x = (HomeServerUpdatedEvent) obj;
			if (statusCode != x.statusCode) return false;
			if (ppmServerAddress != x.ppmServerAddress) return false;
			if (sipDomain != x.sipDomain) return false;
			if (sipServerAddress != x.sipServerAddress) return false;
			// A null array equals only another null array, so a null array and an empty array are
			// unequal.
			if ((transportTypeInfo == null && x.transportTypeInfo != null) ||
				(transportTypeInfo != null && x.transportTypeInfo == null)) return false;
			if ((transportTypeInfo != null && x.transportTypeInfo != null)) 
			{
				// Arrays must match in length and then item by item, using TransportTypeInfo's !=
				// operator. The same items in a different order are unequal.
				if (transportTypeInfo.Length != x.transportTypeInfo.Length) return false;
				for(int i1=0; i1 < transportTypeInfo.Length; i1++)
				{
					if (transportTypeInfo[i1] != x.transportTypeInfo[i1]) return false;
				}
			}
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// statusCode is always written; the three address strings are written only when they are
		/// non-null.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			// Serialize all elements
			xmlWriter.WriteElementString("statusCode", System.Convert.ToString(this.statusCode));
			if (this.ppmServerAddress != null)
				xmlWriter.WriteElementString("ppmServerAddress", ppmServerAddress);
			if (this.sipDomain != null)
				xmlWriter.WriteElementString("sipDomain", sipDomain);
			if (this.sipServerAddress != null)
				xmlWriter.WriteElementString("sipServerAddress", sipServerAddress);
			// Each non-null entry becomes its own transportTypeInfo element directly under this
			// message, with no wrapper. Null entries are skipped, so an array of three items with
			// one null is read back with two.
			if (this.transportTypeInfo != null) {
				foreach(TransportTypeInfo i1 in this.transportTypeInfo) 
				{
					if (i1 != null)
					{
						xmlWriter.WriteStartElement(null, "transportTypeInfo", null);
						i1.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}
		
		/// <summary>
		/// Reads the scalar fields, then collects every transportTypeInfo element in document
		/// order.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			// Deserialize all elements
			int p;
			string e="";
			ArrayList tmpArray = new ArrayList();

			this.statusCode = GetElementAsInt(sXML, "statusCode");
			this.ppmServerAddress = GetElement(sXML, "ppmServerAddress");
			this.sipDomain = GetElement(sXML, "sipDomain");
			this.sipServerAddress = GetElement(sXML, "sipServerAddress");

			// p is the scan position that GetElement takes by ref. Starting at 0 makes the first
			// match found, and the loop relies on each call moving p past the match it returned so
			// the next call finds the next sibling.
			p = 0;	// start of string
			tmpArray.Clear();
			e = GetElement(sXML, "transportTypeInfo", ref p);
			// The loop stops when GetElement returns an empty string, the code's signal that no
			// further element was found.
			while(e != "") {
				TransportTypeInfo d = new TransportTypeInfo();
				d.DeserializeProperties(e);
				tmpArray.Add(d);
				e = GetElement(sXML, "transportTypeInfo", ref p);
			}
				
			// The array is built only when at least one item was read. With none,
			// transportTypeInfo keeps whatever value it had before the call.
			if(tmpArray.Count > 0) {
				this.transportTypeInfo = new TransportTypeInfo[tmpArray.Count];
				for(int c=0; c<tmpArray.Count; c++) {
					this.transportTypeInfo[c] = (TransportTypeInfo) tmpArray[c];
				}
			}
		}
	}
	
	/// <remarks/>
	public class CapabilitiesUpdatedEvent : BaseMessage {
		
		/// <remarks/>
		public int maxConferenceParties;

		/// <remarks/>
		public bool maxConferencePartiesSpecified;
		
		/// <remarks/>
		public bool conferenceServerAvailable;

		/// <remarks/>
		public bool conferenceServerAvailableSpecified;
		
		/// <remarks/>
		public string conferenceServerAddress;
		
		/// <remarks/>
		public LineAppearance[] lineAppearance;

		/// <remarks/>
		public int minPortRange;

		/// <remarks/>
		public bool minPortRangeSpecified;

		/// <remarks/>
		public string[] dialPlan;

		/// <remarks/>
		public ASTFeatureButton[] astFeatureButtons;

		/// <remarks/>
		public ASTFNUFeature[] astFNUFeatures;

		/// <remarks/>
		public NumberFormatRule[] listOfNumberFormatRules;		
				
		/// <summary>
		/// Null handling is the same as in the other messages. Equals below covers the optional
		/// values and five arrays.
		/// </summary>
		public static bool operator ==(CapabilitiesUpdatedEvent lhs, CapabilitiesUpdatedEvent rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(CapabilitiesUpdatedEvent lhs, CapabilitiesUpdatedEvent rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// Every field is compared, including values whose Specified flag is false. Two events that
		/// both leave minPortRange unspecified still differ if the minPortRange numbers they hold
		/// differ.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as CapabilitiesUpdatedEvent == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			CapabilitiesUpdatedEvent x = (CapabilitiesUpdatedEvent) obj;
			if (maxConferenceParties != x.maxConferenceParties) return false;
			if (maxConferencePartiesSpecified != x.maxConferencePartiesSpecified) return false;
			if (conferenceServerAvailable != x.conferenceServerAvailable) return false;
			if (conferenceServerAvailableSpecified != x.conferenceServerAvailableSpecified) return false;
			if (conferenceServerAddress != x.conferenceServerAddress) return false;
			// Each array follows one rule: null equals only null, the lengths must match, and the
			// items must match in the same positions.
			if ((lineAppearance == null && x.lineAppearance != null) ||
				(lineAppearance != null && x.lineAppearance == null)) return false;
			if ((lineAppearance != null && x.lineAppearance != null))
			{
				if (lineAppearance.Length != x.lineAppearance.Length) return false;
				for(int i1=0; i1 < lineAppearance.Length; i1++)
				{
					if (lineAppearance[i1] != x.lineAppearance[i1]) return false;
				}
			}
			if (minPortRange != x.minPortRange) return false;
			if (minPortRangeSpecified != x.minPortRangeSpecified) return false;
			if ((dialPlan == null && x.dialPlan != null) ||
				(dialPlan != null && x.dialPlan == null)) return false;
			if ((dialPlan != null && x.dialPlan != null))
			{
				if (dialPlan.Length != x.dialPlan.Length) return false;
				for(int i1=0; i1 < dialPlan.Length; i1++)
				{
					// dialPlan items are strings, so != compares their text. ["9","0"] equals
					// another ["9","0"] but not ["0","9"].
					if (dialPlan[i1] != x.dialPlan[i1]) return false;
				}
			}
			if ((astFeatureButtons == null && x.astFeatureButtons != null) ||
				(astFeatureButtons != null && x.astFeatureButtons == null)) return false;
			if ((astFeatureButtons != null && x.astFeatureButtons != null))
			{
				if (astFeatureButtons.Length != x.astFeatureButtons.Length) return false;
				for(int i1=0; i1 < astFeatureButtons.Length; i1++)
				{
					if (astFeatureButtons[i1] != x.astFeatureButtons[i1]) return false;
				}
			}
			if ((astFNUFeatures == null && x.astFNUFeatures != null) ||
				(astFNUFeatures != null && x.astFNUFeatures == null)) return false;
			if ((astFNUFeatures != null && x.astFNUFeatures != null))
			{
				if (astFNUFeatures.Length != x.astFNUFeatures.Length) return false;
				for(int i1=0; i1 < astFNUFeatures.Length; i1++)
				{
					if (astFNUFeatures[i1] != x.astFNUFeatures[i1]) return false;
				}
			}
			if ((listOfNumberFormatRules == null && x.listOfNumberFormatRules != null) ||
				(listOfNumberFormatRules != null && x.listOfNumberFormatRules == null)) return false;
			if ((listOfNumberFormatRules != null && x.listOfNumberFormatRules != null)) 
			{
				if (listOfNumberFormatRules.Length != x.listOfNumberFormatRules.Length) return false;
				for(int i1=0; i1 < listOfNumberFormatRules.Length; i1++)
				{
					if (listOfNumberFormatRules[i1] != x.listOfNumberFormatRules[i1]) return false;
				}
			}
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// maxConferenceParties is written only when its Specified flag is set, so a value of 0
		/// with the flag false produces no element.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			// Serialize all elements

			if (this.maxConferencePartiesSpecified)
				xmlWriter.WriteElementString("maxConferenceParties", System.Convert.ToString(this.maxConferenceParties));
			// The bool is written through WriteBoolElement, and the reader uses GetElementAsBool,
			// so the two must agree on the text form.
			if (this.conferenceServerAvailableSpecified)
				WriteBoolElement(xmlWriter, "conferenceServerAvailable", this.conferenceServerAvailable);
			if (this.conferenceServerAddress != null)
				xmlWriter.WriteElementString("conferenceServerAddress", conferenceServerAddress);
			// lineAppearance entries are written as bare siblings, as in HomeServerUpdatedEvent,
			// while every list after this one sits inside a wrapper element.
			if (this.lineAppearance != null) {
				foreach(LineAppearance i1 in this.lineAppearance) 
				{
					if (i1 != null)
					{
						xmlWriter.WriteStartElement(null, "lineAppearance", null);
						i1.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
			if (this.minPortRangeSpecified)
				xmlWriter.WriteElementString("minPortRange", System.Convert.ToString(this.minPortRange));
			// A non-null dialPlan always writes its wrapper, even when the array is empty, and
			// each string becomes an entry child.
			if (this.dialPlan != null) {
				xmlWriter.WriteStartElement(null, "dialPlan", null);
				foreach(string i1 in this.dialPlan) 
				{
					xmlWriter.WriteElementString("entry", i1);
				}
				xmlWriter.WriteEndElement();
			}
			// Buttons are written as button children of astFeatureButtons. The reader looks for
			// button inside that wrapper, so the two names must change together.
			if (this.astFeatureButtons != null) {
				xmlWriter.WriteStartElement(null, "astFeatureButtons", null);
				foreach(ASTFeatureButton i1 in this.astFeatureButtons) 
				{
					if (i1 != null)
					{
						xmlWriter.WriteStartElement(null, "button", null);
						i1.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
			if (this.astFNUFeatures != null) {
				xmlWriter.WriteStartElement(null, "astFNUFeatures", null);
				foreach(ASTFNUFeature i1 in this.astFNUFeatures) 
				{
					if (i1 != null)
					{
						xmlWriter.WriteStartElement(null, "feature", null);
						i1.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
			// Each NumberFormatRule is written under the element name NumberFormatList, not its
			// type name, and the reader searches for that same name.
			if (this.listOfNumberFormatRules != null) {
				xmlWriter.WriteStartElement(null, "listOfNumberFormatRules", null);
				foreach(NumberFormatRule i1 in this.listOfNumberFormatRules) 
				{
					if (i1 != null)
					{
						xmlWriter.WriteStartElement(null, "NumberFormatList", null);
						i1.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
		}
		
		/// <summary>
		/// One isSpecified variable is shared by every optional read. Each flag is copied right
		/// after its own call, before the next call can change the variable.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			// Deserialize all elements
			int p;
			string e="";
			ArrayList tmpArray = new ArrayList();
			bool isSpecified = false;

			this.maxConferenceParties = GetElementAsInt(sXML, "maxConferenceParties", ref isSpecified);
			this.maxConferencePartiesSpecified = isSpecified;
			this.conferenceServerAvailable = GetElementAsBool(sXML, "conferenceServerAvailable", ref isSpecified);
			this.conferenceServerAvailableSpecified = isSpecified;
			this.conferenceServerAddress = GetElement(sXML, "conferenceServerAddress");

			// lineAppearance is searched across the whole message, starting from 0, to match the
			// unwrapped form the writer uses.
			p = 0;	// start of string
			tmpArray.Clear();
			e = GetElement(sXML, "lineAppearance", ref p);
			while(e != "") {
				LineAppearance d = new LineAppearance();
				d.DeserializeProperties(e);
				tmpArray.Add(d);
				e = GetElement(sXML, "lineAppearance", ref p);
			}
				
			if(tmpArray.Count > 0) {
				this.lineAppearance = new LineAppearance[tmpArray.Count];
				for(int c=0; c<tmpArray.Count; c++) {
					this.lineAppearance[c] = (LineAppearance) tmpArray[c];
				}
			}
			// Read after the list, but the position does not matter because GetElement without a
			// cursor looks up the element by name on its own.
			this.minPortRange = GetElementAsInt(sXML, "minPortRange", ref isSpecified);
			this.minPortRangeSpecified = isSpecified;
			
			// For wrapped lists, the wrapper's content is taken first and only that content is
			// scanned for children, so an entry element elsewhere in the message is not picked up.
			// p must be reset here because it still points past the last lineAppearance match in a
			// different string.
			p = 0;
			tmpArray.Clear();
			string baseNode = GetElement(sXML, "dialPlan");
			e = GetElement(baseNode, "entry", ref p);
			while(e != "") {
				string d = e;
				tmpArray.Add(d);
				e = GetElement(baseNode, "entry", ref p);
			}
				
			// With two entry children, the loop yields a two-element dialPlan in document order.
			// With none, dialPlan is left as it was.
			if(tmpArray.Count > 0) {
				this.dialPlan = new string[tmpArray.Count];
				for(int c=0; c<tmpArray.Count; c++) {
					this.dialPlan[c] = (string) tmpArray[c];
				}
			}
			
			// Reset for the same reason as before: p now indexes into the old dialPlan content,
			// not into the astFeatureButtons content.
			p = 0;	// start of string
			tmpArray.Clear();
			// baseNode is reused for each wrapper in turn, so each list reads only its own block.
			baseNode = GetElement(sXML, "astFeatureButtons");
			e = GetElement(baseNode, "button", ref p);
			while(e != "") {
				ASTFeatureButton d = new ASTFeatureButton();
				d.DeserializeProperties(e);
				tmpArray.Add(d);
				e = GetElement(baseNode, "button", ref p);
			}
				
			if(tmpArray.Count > 0) {
				this.astFeatureButtons = new ASTFeatureButton[tmpArray.Count];
				for(int c=0; c<tmpArray.Count; c++) {
					this.astFeatureButtons[c] = (ASTFeatureButton) tmpArray[c];
				}
			}
			
			// Same wrapper-then-children pattern, with feature as the child name inside
			// astFNUFeatures.
			p = 0;	// start of string
			tmpArray.Clear();
			baseNode = GetElement(sXML, "astFNUFeatures");
			e = GetElement(baseNode, "feature", ref p);
			while(e != "") {
				ASTFNUFeature d = new ASTFNUFeature();
				d.DeserializeProperties(e);
				tmpArray.Add(d);
				e = GetElement(baseNode, "feature", ref p);
			}
				
			if(tmpArray.Count > 0) {
				this.astFNUFeatures = new ASTFNUFeature[tmpArray.Count];
				for(int c=0; c<tmpArray.Count; c++) {
					this.astFNUFeatures[c] = (ASTFNUFeature) tmpArray[c];
				}
			}

			// The wrapper is listOfNumberFormatRules and the children are NumberFormatList,
			// matching the names the writer uses.
			p = 0;	// start of string
			tmpArray.Clear();
			baseNode = GetElement(sXML, "listOfNumberFormatRules");
			e = GetElement(baseNode, "NumberFormatList", ref p);
			while(e != "") {
				NumberFormatRule d = new NumberFormatRule();
				d.DeserializeProperties(e);
				tmpArray.Add(d);
				e = GetElement(baseNode, "NumberFormatList", ref p);
			}
				
			if(tmpArray.Count > 0) {
				this.listOfNumberFormatRules = new NumberFormatRule[tmpArray.Count];
				for(int c=0; c<tmpArray.Count; c++) {
					this.listOfNumberFormatRules[c] = (NumberFormatRule) tmpArray[c];
				}
			}
		}
	}
	
	/// <remarks/>
	public class ContactManagementEvent : BaseMessage {
		
		/// <remarks/>
		public bool isEnabled;
		
		/// <summary>
		/// Null handling as in the other messages; Equals adds only the isEnabled flag.
		/// </summary>
		public static bool operator ==(ContactManagementEvent lhs, ContactManagementEvent rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(ContactManagementEvent lhs, ContactManagementEvent rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// The result depends on the base fields and isEnabled alone.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as ContactManagementEvent == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			ContactManagementEvent x = (ContactManagementEvent) obj;
			if (isEnabled != x.isEnabled) return false;
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// isEnabled has no Specified flag, so false is written explicitly rather than omitted.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			// Serialize all elements
			WriteBoolElement(xmlWriter, "isEnabled", this.isEnabled);
		}
		
		/// <summary>
		/// Unlike the optional bools in CapabilitiesUpdatedEvent, this read asks for no found flag.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			// Deserialize all elements
			this.isEnabled = GetElementAsBool(sXML, "isEnabled");
		}
	}
	
	/// <remarks/>
	public class IncomingSessionFailedEvent : BaseMessage {
		
		/// <remarks/>
		public string mediaType;
		
		/// <remarks/>
		public string remoteAddress;
		
		/// <remarks/>
		public int errorCode;
		
		/// <remarks/>
		public string reason;
		
		/// <summary>
		/// Null handling as elsewhere; Equals compares the four fields in declaration order.
		/// </summary>
		public static bool operator ==(IncomingSessionFailedEvent lhs, IncomingSessionFailedEvent rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(IncomingSessionFailedEvent lhs, IncomingSessionFailedEvent rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// The type test and base comparison come before the fields, as in every class here.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as IncomingSessionFailedEvent == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			IncomingSessionFailedEvent x = (IncomingSessionFailedEvent) obj;
			// The three strings are compared by text and errorCode by value; the first mismatch
			// returns false.
			if (mediaType != x.mediaType) return false;
			if (remoteAddress != x.remoteAddress) return false;
			if (errorCode != x.errorCode) return false;
			if (reason != x.reason) return false;
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// All four elements are written without null checks, so the set of elements is fixed.
		/// ClientAppearanceChangedEvent, by contrast, skips a null value.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			// Serialize all elements
			xmlWriter.WriteElementString("mediaType", this.mediaType);
			xmlWriter.WriteElementString("remoteAddress", this.remoteAddress);
			xmlWriter.WriteElementString("errorCode", System.Convert.ToString(this.errorCode));
			xmlWriter.WriteElementString("reason", this.reason);
		}
		
		/// <summary>
		/// Each field is read by its element name and overwritten on every call.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			// Deserialize all elements
			this.mediaType = GetElement(sXML, "mediaType");
			this.remoteAddress = GetElement(sXML, "remoteAddress");
			this.errorCode = GetElementAsInt(sXML, "errorCode");
			this.reason = GetElement(sXML, "reason");
		}
	}

	/// <remarks/>
	public class ASTFeaturesListEvent : BaseMessage {
		
		/// <remarks/>
		public ASTFeatureList list;
		
		/// <summary>
		/// Null handling as elsewhere; Equals then compares the nested list.
		/// </summary>
		public static bool operator ==(ASTFeaturesListEvent lhs, ASTFeaturesListEvent rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(ASTFeaturesListEvent lhs, ASTFeaturesListEvent rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// Checks the type and base fields before comparing the nested object.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as ASTFeaturesListEvent == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			ASTFeaturesListEvent x = (ASTFeaturesListEvent) obj;
			// list is compared with ASTFeatureList's != operator, so whether this is a value
			// comparison depends on that type.
			if (list != x.list) return false;
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// Wraps the nested list's own elements in a list element, so the reader can cut out that
		/// block and hand it to a new ASTFeatureList.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			if(list != null) {
				xmlWriter.WriteStartElement(null, "list", null);
				list.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}
		
		/// <summary>
		/// A new ASTFeatureList is created and filled only when a list element is found; otherwise
		/// list keeps its earlier value.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			string sub=GetElement(sXML, "list");
			if(sub!="") {
				list = new ASTFeatureList();
				list.DeserializeProperties(sub);
			}
		}
	}

	/// <remarks/>
	public class ASTFeaturesListRequest : BaseRequest {		
		/// <summary>
		/// Null handling as in the other messages.
		/// </summary>
		public static bool operator ==(ASTFeaturesListRequest lhs, ASTFeaturesListRequest rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(ASTFeaturesListRequest lhs, ASTFeaturesListRequest rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// The request carries no fields of its own, so after the type test, equality is decided
		/// entirely by base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as ASTFeaturesListRequest == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			ASTFeaturesListRequest x = (ASTFeaturesListRequest) obj;
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}

	/// <remarks/>
	public class ASTFeaturesListResponse : BaseResponse {
		
		/// <remarks/>
		public ASTFeatureList list;
		
		/// <summary>
		/// Null handling as elsewhere; Equals adds the nested list to the base comparison.
		/// </summary>
		public static bool operator ==(ASTFeaturesListResponse lhs, ASTFeaturesListResponse rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(ASTFeaturesListResponse lhs, ASTFeaturesListResponse rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// Type test, then base fields, then list, compared with ASTFeatureList's != operator.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as ASTFeaturesListResponse == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			ASTFeaturesListResponse x = (ASTFeaturesListResponse) obj;
			if (list != x.list) return false;
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// A null list writes nothing, and the reader then leaves list untouched, so an absent list
		/// is carried through a round trip.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			if(list != null) {
				xmlWriter.WriteStartElement(null, "list", null);
				list.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}
		
		/// <summary>
		/// Same extraction as in ASTFeaturesListEvent: the list block is cut out and parsed by a
		/// new ASTFeatureList.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			string sub=GetElement(sXML, "list");
			if(sub!="") {
				list = new ASTFeatureList();
				list.DeserializeProperties(sub);
			}
		}
	}

	/// <remarks/>
	public class ASTFeatureInvocationRequest : BaseRequest {
		
		/// <remarks/>
		public ASTFeature feature;

		/// <summary>
		/// Null handling as elsewhere; Equals adds the feature field.
		/// </summary>
		public static bool operator ==(ASTFeatureInvocationRequest lhs, ASTFeatureInvocationRequest rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(ASTFeatureInvocationRequest lhs, ASTFeatureInvocationRequest rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// feature is compared with ASTFeature's != operator after the base fields match.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as ASTFeatureInvocationRequest == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			ASTFeatureInvocationRequest x = (ASTFeatureInvocationRequest) obj;
			if (feature != x.feature) return false;
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// The feature's fields are nested inside a feature element, and the reader extracts that
		/// block and passes it to a new ASTFeature.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			xmlWriter.WriteStartElement(null, "feature", null);
			feature.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}
		
		/// <summary>
		/// feature is replaced only when a feature element is present; otherwise it keeps its
		/// earlier value.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			string sub=GetElement(sXML, "feature");
			if(sub!="") {
				feature = new ASTFeature();
				feature.DeserializeProperties(sub);
			}
		}
	}

	/// <remarks/>
	public class ASTFeatureInvocationResponse : BaseResponse {
		
		/// <remarks/>
		public string fnu;
		
		/// <summary>
		/// Null handling as in the other messages.
		/// </summary>
		public static bool operator ==(ASTFeatureInvocationResponse lhs, ASTFeatureInvocationResponse rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(ASTFeatureInvocationResponse lhs, ASTFeatureInvocationResponse rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// fnu is the only field beyond the base, and it is compared as text.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as ASTFeatureInvocationResponse == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			ASTFeatureInvocationResponse x = (ASTFeatureInvocationResponse) obj;
			if (fnu != x.fnu) return false;
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// fnu is written as an element every time.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			xmlWriter.WriteElementString("fnu", this.fnu);
		}
		
		/// <summary>
		/// Overwrites fnu on every call with whatever GetElement returns for that name.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			this.fnu = GetElement(sXML, "fnu");
		}
	}

	/// <remarks/>
	public class GetHelperAppsRequest : BaseRequest {
		/// <summary>
		/// Null handling as in the other messages.
		/// </summary>
		public static bool operator ==(GetHelperAppsRequest lhs, GetHelperAppsRequest rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(GetHelperAppsRequest lhs, GetHelperAppsRequest rhs)
		{
			return !(lhs == rhs);    
		}
	
		/// <summary>
		/// No fields of its own, so equality rests on the type test and base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj as GetHelperAppsRequest == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			GetHelperAppsRequest x = (GetHelperAppsRequest) obj;
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}

	/// <remarks/>
	public class GetHelperAppsResponse : BaseResponse {
		
		/// <remarks/>
		public string[] apps;

		/// <summary>
		/// Null handling as elsewhere; Equals adds the apps array.
		/// </summary>
		public static bool operator ==(GetHelperAppsResponse lhs, GetHelperAppsResponse rhs)
		{
			// if value is null then compare to the other and return accordingly
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
			{
				return true;
			}
			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
			{
				return false;
			}
			return lhs.Equals(rhs);
		}
	
		public static bool operator !=(GetHelperAppsResponse lhs, GetHelperAppsResponse rhs)
		{
			return !(lhs == rhs);    
		}
	
		public override bool Equals(object obj)
		{
			if (obj as GetHelperAppsResponse == null)
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
	
			GetHelperAppsResponse x = (GetHelperAppsResponse) obj;
			// Same array rules as the other lists: null equals only null, and ["a","b"] differs
			// from ["b","a"].
			if ((apps == null && x.apps != null) ||
				(apps != null && x.apps == null)) return false;
			if ((apps != null && x.apps != null))
			{
				if (apps.Length != x.apps.Length) return false;
				for(int i1=0; i1 < apps.Length; i1++)
				{
					if (apps[i1] != x.apps[i1]) return false;
				}
			}
			return true;
		}
		
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		
		/// <summary>
		/// Writes the names as app children of an apps wrapper; a non-null empty array still writes
		/// an empty wrapper.
		/// </summary>
		public override void SerializeProperties(XmlTextWriter xmlWriter) {
			if (this.apps != null) {
				xmlWriter.WriteStartElement(null, "apps", null);
				foreach(string i1 in this.apps) 
				{
					xmlWriter.WriteElementString("app", i1);
				}
				xmlWriter.WriteEndElement();
			}
		}
		
		/// <summary>
		/// Scans only the content of the apps wrapper for app children, with p advanced after each
		/// match.
		/// </summary>
		public override void DeserializeProperties(string sXML) {
			int p;
			string e="";
			ArrayList tmpArray = new ArrayList();

			p = 0;
			tmpArray.Clear();
			string baseNode = GetElement(sXML, "apps");
			e = GetElement(baseNode, "app", ref p);
			while(e != "") {
				string d = e;
				tmpArray.Add(d);
				e = GetElement(baseNode, "app", ref p);
			}
				
			// apps is assigned only when at least one app was found. Two app children give a
			// two-element array in document order; none leaves apps as it was.
			if(tmpArray.Count > 0) {
				this.apps = new string[tmpArray.Count];
				for(int c=0; c<tmpArray.Count; c++) {
					this.apps[c] = (string) tmpArray[c];
				}
			}
		}
	}
#pragma warning restore 1591
}
