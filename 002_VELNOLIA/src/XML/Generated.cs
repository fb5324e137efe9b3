/*
 * Defines the XML message types as plain sets of public fields: requests, their responses, and
 * login and logoff events. SerializeProperties writes one child element per field through an
 * XmlTextWriter. DeserializeProperties rebuilds the fields by looking up each element by name in
 * the raw XML string, using helper methods inherited from the base classes. Optional values carry
 * a paired Specified flag: the writer emits the element only when the flag is set, and the reader
 * sets the flag from whether the element was found. Equality runs through a null-aware == operator
 * that hands off to Equals, which requires base.Equals and then compares every field declared in
 * the class.
 */
using System;
using System.Collections;
using System.Xml;

namespace VELNOLIA.XML
{
  //==================================================================================
  // C L A S S   R e g i s t e r A p p l i c a t i o n R e q u e s t
  //==================================================================================, 
  public class RegisterApplicationRequest : BaseRequest
  {
    //----------------------------------------------------
    public string applicationName;
    //----------------------------------------------------
    public bool supportsRegistrationReflection;
    /// <summary>
    /// Pairs with the value above it. When this flag is false, SerializeProperties leaves the
    /// element out, and DeserializeProperties sets the flag from whether the element was present.
    /// Each value/Specified pair that follows in this class works the same way.
    /// </summary>
    public bool supportsRegistrationReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsApplicationReflection;
    /// <summary>
    /// Setting the value without setting this flag has no effect on the output: the element is
    /// still left out.
    /// </summary>
    public bool supportsApplicationReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsNetworkReflection;
    public bool supportsNetworkReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsSessionReflection;
    public bool supportsSessionReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsFeatureReflection;
    public bool supportsFeatureReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsMwiReflection;
    public bool supportsMwiReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsVoicemailReflection;
    public bool supportsVoicemailReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsConfigurationReflection;
    public bool supportsConfigurationReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsPresenceReflection;
    /// <summary>
    /// The flags are independent of one another, so any mix of set and unset pairs is valid and
    /// produces only the set elements.
    /// </summary>
    public bool supportsPresenceReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsSessionHistoryReflection;
    public bool supportsSessionHistoryReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsContactsReflection;
    public bool supportsContactsReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsCalendarReflection;
    public bool supportsCalendarReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsSearchResultsReflection;
    public bool supportsSearchResultsReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsMediaReflection;
    public bool supportsMediaReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsAudioReflection;
    public bool supportsAudioReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsButtonReflection;
    public bool supportsButtonReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsUserInterfaceReflection;
    public bool supportsUserInterfaceReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsLoggingReflection;
    public bool supportsLoggingReflectionSpecified; 
    //----------------------------------------------------
    public bool supportsAllReflection;
    public bool supportsAllReflectionSpecified; 
    //----------------------------------------------------
    public bool isPrimaryApplication;
    /// <summary>
    /// As with the flags above, isPrimaryApplication is sent only when this is true. A false value
    /// with this flag unset is therefore absent on the wire, while a false value with the flag set
    /// is written explicitly.
    /// </summary>
    public bool isPrimaryApplicationSpecified; 
    
    /// <summary>
    /// Both operands are cast to object before the null tests, so the tests are plain reference
    /// comparisons. Writing lhs == null here would call this same operator again and recurse
    /// without end. Two nulls are equal, exactly one null is unequal, and otherwise Equals decides.
    /// </summary>
    public static bool operator == (RegisterApplicationRequest lhs, RegisterApplicationRequest rhs)
    {
      // Example: comparing two null references returns true here without touching Equals.
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    /// <summary>
    /// Defined as the negation of ==, so the two operators always give opposite answers, including
    /// for null operands.
    /// </summary>
    public static bool operator != (RegisterApplicationRequest lhs, RegisterApplicationRequest rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// Returns true only when obj is a RegisterApplicationRequest, the base part compares equal,
    /// and every field declared here matches its counterpart, Specified flags included.
    /// </summary>
    public override bool Equals(Object obj)
    {
      // The as-cast yields null when obj is null or of another type. Comparing that result to null
      // selects this class's own == operator, whose object casts settle the null case without
      // calling Equals again. Example: passing a LoginRequest gives null here, == sees two nulls
      // and returns true, so Equals returns false.
      if ((obj as RegisterApplicationRequest) == null)
        return false;
      // The base fields are compared first, so a difference there ends the check before any field
      // of this class is read.
      if (! base.Equals(obj))
        return false;
      // The direct cast cannot fail here, because the as-check above has already confirmed the
      // type.
      RegisterApplicationRequest rhs = (RegisterApplicationRequest) obj;
            // String != compares contents, not references. Two null names are equal, but a null
            // name and an empty name are not.
            if (this.applicationName != rhs.applicationName) return false;
      // Both the value and its flag are compared. Two objects with the flag unset but different
      // stored values therefore count as unequal, even though SerializeProperties writes identical
      // XML for both.
      if (this.supportsRegistrationReflection != rhs.supportsRegistrationReflection) return false;
      // An explicit false with the flag set and an absent value with the flag unset are distinct
      // here, matching the distinction the serialized XML makes.
      if (this.supportsRegistrationReflectionSpecified != rhs.supportsRegistrationReflectionSpecified) return false;
      if (this.supportsApplicationReflection != rhs.supportsApplicationReflection) return false;
      if (this.supportsApplicationReflectionSpecified != rhs.supportsApplicationReflectionSpecified) return false;
      if (this.supportsNetworkReflection != rhs.supportsNetworkReflection) return false;
      if (this.supportsNetworkReflectionSpecified != rhs.supportsNetworkReflectionSpecified) return false;
      if (this.supportsSessionReflection != rhs.supportsSessionReflection) return false;
      if (this.supportsSessionReflectionSpecified != rhs.supportsSessionReflectionSpecified) return false;
      if (this.supportsFeatureReflection != rhs.supportsFeatureReflection) return false;
      if (this.supportsFeatureReflectionSpecified != rhs.supportsFeatureReflectionSpecified) return false;
      if (this.supportsMwiReflection != rhs.supportsMwiReflection) return false;
      if (this.supportsMwiReflectionSpecified != rhs.supportsMwiReflectionSpecified) return false;
      if (this.supportsVoicemailReflection != rhs.supportsVoicemailReflection) return false;
      if (this.supportsVoicemailReflectionSpecified != rhs.supportsVoicemailReflectionSpecified) return false;
      if (this.supportsConfigurationReflection != rhs.supportsConfigurationReflection) return false;
      if (this.supportsConfigurationReflectionSpecified != rhs.supportsConfigurationReflectionSpecified) return false;
      if (this.supportsPresenceReflection != rhs.supportsPresenceReflection) return false;
      if (this.supportsPresenceReflectionSpecified != rhs.supportsPresenceReflectionSpecified) return false;
      if (this.supportsSessionHistoryReflection != rhs.supportsSessionHistoryReflection) return false;
      if (this.supportsSessionHistoryReflectionSpecified != rhs.supportsSessionHistoryReflectionSpecified) return false;
      if (this.supportsContactsReflection != rhs.supportsContactsReflection) return false;
      if (this.supportsContactsReflectionSpecified != rhs.supportsContactsReflectionSpecified) return false;
      if (this.supportsCalendarReflection != rhs.supportsCalendarReflection) return false;
      if (this.supportsCalendarReflectionSpecified != rhs.supportsCalendarReflectionSpecified) return false;
      if (this.supportsSearchResultsReflection != rhs.supportsSearchResultsReflection) return false;
      if (this.supportsSearchResultsReflectionSpecified != rhs.supportsSearchResultsReflectionSpecified) return false;
      if (this.supportsMediaReflection != rhs.supportsMediaReflection) return false;
      if (this.supportsMediaReflectionSpecified != rhs.supportsMediaReflectionSpecified) return false;
      if (this.supportsAudioReflection != rhs.supportsAudioReflection) return false;
      if (this.supportsAudioReflectionSpecified != rhs.supportsAudioReflectionSpecified) return false;
      if (this.supportsButtonReflection != rhs.supportsButtonReflection) return false;
      if (this.supportsButtonReflectionSpecified != rhs.supportsButtonReflectionSpecified) return false;
      if (this.supportsUserInterfaceReflection != rhs.supportsUserInterfaceReflection) return false;
      if (this.supportsUserInterfaceReflectionSpecified != rhs.supportsUserInterfaceReflectionSpecified) return false;
      if (this.supportsLoggingReflection != rhs.supportsLoggingReflection) return false;
      if (this.supportsLoggingReflectionSpecified != rhs.supportsLoggingReflectionSpecified) return false;
      if (this.supportsAllReflection != rhs.supportsAllReflection) return false;
      if (this.supportsAllReflectionSpecified != rhs.supportsAllReflectionSpecified) return false;
      if (this.isPrimaryApplication != rhs.isPrimaryApplication) return false;
      if (this.isPrimaryApplicationSpecified != rhs.isPrimaryApplicationSpecified) return false;
      // Reached only after the name check and all forty flag and value comparisons have passed.
      return true;
    }

    /// <summary>
    /// Does not read any field declared here; the result is whatever the base class computes.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Writes applicationName first, then each boolean whose Specified flag is set, in declaration
    /// order. The base-class WriteBoolElement does the boolean formatting. Example: with only
    /// supportsAudioReflectionSpecified true, the output is an applicationName element followed by
    /// a single supportsAudioReflection element.
    /// </summary>
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
            // There is no null check, so XmlWriter.WriteElementString still writes an
            // applicationName element, with no text, when the field is null.
            xmlWriter.WriteElementString("applicationName", this.applicationName);
      // Each flag gates only its own element, so the order of these blocks fixes the element order
      // in the output.
      if (supportsRegistrationReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsRegistrationReflection", this.supportsRegistrationReflection);
      if (supportsApplicationReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsApplicationReflection", this.supportsApplicationReflection);
      if (supportsNetworkReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsNetworkReflection", this.supportsNetworkReflection);
      if (supportsSessionReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsSessionReflection", this.supportsSessionReflection);
      if (supportsFeatureReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsFeatureReflection", this.supportsFeatureReflection);
      if (supportsMwiReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsMwiReflection", this.supportsMwiReflection);
      if (supportsVoicemailReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsVoicemailReflection", this.supportsVoicemailReflection);
      if (supportsConfigurationReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsConfigurationReflection", this.supportsConfigurationReflection);
      if (supportsPresenceReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsPresenceReflection", this.supportsPresenceReflection);
      if (supportsSessionHistoryReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsSessionHistoryReflection", this.supportsSessionHistoryReflection);
      if (supportsContactsReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsContactsReflection", this.supportsContactsReflection);
      if (supportsCalendarReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsCalendarReflection", this.supportsCalendarReflection);
      if (supportsSearchResultsReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsSearchResultsReflection", this.supportsSearchResultsReflection);
      if (supportsMediaReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsMediaReflection", this.supportsMediaReflection);
      if (supportsAudioReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsAudioReflection", this.supportsAudioReflection);
      if (supportsButtonReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsButtonReflection", this.supportsButtonReflection);
      if (supportsUserInterfaceReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsUserInterfaceReflection", this.supportsUserInterfaceReflection);
      if (supportsLoggingReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsLoggingReflection", this.supportsLoggingReflection);
      if (supportsAllReflectionSpecified)
        WriteBoolElement(xmlWriter, "supportsAllReflection", this.supportsAllReflection);
      if (isPrimaryApplicationSpecified)
        WriteBoolElement(xmlWriter, "isPrimaryApplication", this.isPrimaryApplication);
    }

    /// <summary>
    /// Assigns every field from the XML text, so values held before the call are replaced. The
    /// single found variable is reused for each lookup.
    /// </summary>
    public override void DeserializeProperties(string sXML)
    {
      bool found = false;
      // Read with the plain overload, matching the writer, which always emits this element.
      this.applicationName = GetElement(sXML, "applicationName");
      this.supportsRegistrationReflection = GetElementAsBool(sXML, "supportsRegistrationReflection", ref found);
      // Each Specified assignment must stay directly after the read that fills found. Moving it
      // further down would copy the result of a different element's lookup.
      this.supportsRegistrationReflectionSpecified = found;
      this.supportsApplicationReflection = GetElementAsBool(sXML, "supportsApplicationReflection", ref found);
      this.supportsApplicationReflectionSpecified = found;
      this.supportsNetworkReflection = GetElementAsBool(sXML, "supportsNetworkReflection", ref found);
      this.supportsNetworkReflectionSpecified = found;
      this.supportsSessionReflection = GetElementAsBool(sXML, "supportsSessionReflection", ref found);
      this.supportsSessionReflectionSpecified = found;
      this.supportsFeatureReflection = GetElementAsBool(sXML, "supportsFeatureReflection", ref found);
      this.supportsFeatureReflectionSpecified = found;
      this.supportsMwiReflection = GetElementAsBool(sXML, "supportsMwiReflection", ref found);
      this.supportsMwiReflectionSpecified = found;
      this.supportsVoicemailReflection = GetElementAsBool(sXML, "supportsVoicemailReflection", ref found);
      this.supportsVoicemailReflectionSpecified = found;
      this.supportsConfigurationReflection = GetElementAsBool(sXML, "supportsConfigurationReflection", ref found);
      this.supportsConfigurationReflectionSpecified = found;
      this.supportsPresenceReflection = GetElementAsBool(sXML, "supportsPresenceReflection", ref found);
      this.supportsPresenceReflectionSpecified = found;
      this.supportsSessionHistoryReflection = GetElementAsBool(sXML, "supportsSessionHistoryReflection", ref found);
      this.supportsSessionHistoryReflectionSpecified = found;
      this.supportsContactsReflection = GetElementAsBool(sXML, "supportsContactsReflection", ref found);
      this.supportsContactsReflectionSpecified = found;
      this.supportsCalendarReflection = GetElementAsBool(sXML, "supportsCalendarReflection", ref found);
      this.supportsCalendarReflectionSpecified = found;
      this.supportsSearchResultsReflection = GetElementAsBool(sXML, "supportsSearchResultsReflection", ref found);
      this.supportsSearchResultsReflectionSpecified = found;
      this.supportsMediaReflection = GetElementAsBool(sXML, "supportsMediaReflection", ref found);
      this.supportsMediaReflectionSpecified = found;
      this.supportsAudioReflection = GetElementAsBool(sXML, "supportsAudioReflection", ref found);
      this.supportsAudioReflectionSpecified = found;
      this.supportsButtonReflection = GetElementAsBool(sXML, "supportsButtonReflection", ref found);
      this.supportsButtonReflectionSpecified = found;
      this.supportsUserInterfaceReflection = GetElementAsBool(sXML, "supportsUserInterfaceReflection", ref found);
      this.supportsUserInterfaceReflectionSpecified = found;
      this.supportsLoggingReflection = GetElementAsBool(sXML, "supportsLoggingReflection", ref found);
      this.supportsLoggingReflectionSpecified = found;
      this.supportsAllReflection = GetElementAsBool(sXML, "supportsAllReflection", ref found);
      this.supportsAllReflectionSpecified = found;
      this.isPrimaryApplication = GetElementAsBool(sXML, "isPrimaryApplication", ref found);
      // The last pair follows the same read-then-copy order as the rest.
      this.isPrimaryApplicationSpecified = found;
    }
  } // end class RegisterApplicationRequest

  //==================================================================================
  // C L A S S   R e g i s t e r A p p l i c a t i o n R e s p o n s e
  //==================================================================================, 
  public class RegisterApplicationResponse : BaseResponse
  {

    /// <summary>
    /// Same null handling as the request operators: reference tests through object casts, then
    /// Equals.
    /// </summary>
    public static bool operator == (RegisterApplicationResponse lhs, RegisterApplicationResponse rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (RegisterApplicationResponse lhs, RegisterApplicationResponse rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// The response declares no fields of its own, so equality depends only on the type check and
    /// base.Equals.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as RegisterApplicationResponse) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      RegisterApplicationResponse rhs = (RegisterApplicationResponse) obj;
      // Returns true once the type and base checks have passed, because there is nothing further
      // to compare.
      return true;
    }

    /// <summary>
    /// The hash comes entirely from the base class.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  } // end class RegisterApplicationResponse

  //==================================================================================
  // C L A S S   U n r e g i s t e r A p p l i c a t i o n R e q u e s t
  //==================================================================================, 
  public class UnregisterApplicationRequest : BaseRequest
  {
    //----------------------------------------------------
    public string applicationName;
    
    /// <summary>
    /// Two nulls are equal, one null is unequal, and two instances are compared with Equals.
    /// </summary>
    public static bool operator == (UnregisterApplicationRequest lhs, UnregisterApplicationRequest rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (UnregisterApplicationRequest lhs, UnregisterApplicationRequest rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// Equal when the base parts match and the applicationName strings have the same contents.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as UnregisterApplicationRequest) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      UnregisterApplicationRequest rhs = (UnregisterApplicationRequest) obj;
            // Content comparison: two separately built strings with the same text are equal, and
            // null equals only null.
            if (this.applicationName != rhs.applicationName) return false;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Writes the single name element with no null check, so a null name still produces an element.
    /// </summary>
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
            xmlWriter.WriteElementString("applicationName", this.applicationName);
    }

    /// <summary>
    /// Overwrites applicationName with whatever GetElement returns for that element name.
    /// </summary>
    public override void DeserializeProperties(string sXML)
    {
      this.applicationName = GetElement(sXML, "applicationName");
    }
  } // end class UnregisterApplicationRequest

  //==================================================================================
  // C L A S S   U n r e g i s t e r A p p l i c a t i o n R e s p o n s e
  //==================================================================================, 
  public class UnregisterApplicationResponse : BaseResponse
  {

    /// <summary>
    /// Null-aware equality, following the same pattern as every other operator pair in this
    /// namespace.
    /// </summary>
    public static bool operator == (UnregisterApplicationResponse lhs, UnregisterApplicationResponse rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (UnregisterApplicationResponse lhs, UnregisterApplicationResponse rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// No fields are added, so the result rests on the type check and base.Equals alone.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as UnregisterApplicationResponse) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      UnregisterApplicationResponse rhs = (UnregisterApplicationResponse) obj;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  } // end class UnregisterApplicationResponse

  //==================================================================================
  // C L A S S   B l a c k l i s t E v e n t s R e q u e s t
  //==================================================================================, 
  public class BlacklistEventsRequest : BaseRequest
  {
    //----------------------------------------------------
    public string[] eventName;
    
    /// <summary>
    /// Casting to object before the null checks keeps this operator from calling itself.
    /// </summary>
    public static bool operator == (BlacklistEventsRequest lhs, BlacklistEventsRequest rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (BlacklistEventsRequest lhs, BlacklistEventsRequest rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// Arrays are compared element by element, not by reference, so two separately built arrays
    /// with the same names count as equal.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as BlacklistEventsRequest) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      BlacklistEventsRequest rhs = (BlacklistEventsRequest) obj;
            // A null array and a non-null array are unequal. Only null is tested, so a null array
            // and an empty array are also unequal.
            if (this.eventName == null && rhs.eventName != null || this.eventName != null && rhs.eventName == null) return false;
      if (this.eventName != null && rhs.eventName != null)
      {
        // Lengths are compared first so that the loop below never indexes past the end of the
        // shorter array.
        if (this.eventName.Length != rhs.eventName.Length)
          return false;
        // Order matters: the same names in a different order compare unequal. Each element uses
        // string content equality.
        for (int i = 0; i < this.eventName.Length; i++)
          if (this.eventName[i] != rhs.eventName[i]) return false;
      }
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Writes one eventName element per array entry, all with the same element name, in array
    /// order. A null array writes nothing, and so does an empty array.
    /// </summary>
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
      if (eventName != null)
      {
        foreach (string str in eventName)
          xmlWriter.WriteElementString("eventName", str);
      }
    }

    /// <summary>
    /// Collects repeated eventName elements into a list. The cursor i is passed by reference so
    /// GetElement can carry its position from one call to the next. The list is then copied into a
    /// string array.
    /// </summary>
    public override void DeserializeProperties(string sXML)
    {
      int i;
      string name = "";
      ArrayList list = new ArrayList();
      // The cursor starts at 0 and the list is emptied before the first lookup.
      i = 0; list.Clear(); name = GetElement(sXML, "eventName", ref i);
      // The scan stops at the first empty string returned. Any lookup that yields an empty string
      // ends the loop, and nothing after it is collected.
      while (name != "")
      {
        string str = name;
        list.Add(str);
        name = GetElement(sXML, "eventName", ref i);
      }
      // When no names are collected, eventName is not assigned and keeps its earlier value, which
      // is null on a new object, rather than becoming an empty array. Equals treats those two
      // states as different.
      if (list.Count > 0)
      {
        // Copies from the untyped ArrayList into a string array of exactly the collected size.
        // Example: three eventName elements give an array of length 3 in document order.
        this.eventName = new string[list.Count];
        for (int j = 0; j < list.Count; j++)
          this.eventName[j] = (string) list[j];
      }
    }
  } // end class BlacklistEventsRequest

  //==================================================================================
  // C L A S S   B l a c k l i s t E v e n t s R e s p o n s e
  //==================================================================================, 
  public class BlacklistEventsResponse : BaseResponse
  {

    /// <summary>
    /// Reference null tests first, then Equals for two non-null responses.
    /// </summary>
    public static bool operator == (BlacklistEventsResponse lhs, BlacklistEventsResponse rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (BlacklistEventsResponse lhs, BlacklistEventsResponse rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// Decided entirely by the type check and base.Equals, because no fields are declared here.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as BlacklistEventsResponse) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      BlacklistEventsResponse rhs = (BlacklistEventsResponse) obj;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  } // end class BlacklistEventsResponse

  //==================================================================================
  // C L A S S   S t a r t M e s s a g e R e c o r d i n g R e q u e s t
  //==================================================================================, 
  public class StartMessageRecordingRequest : BaseRequest
  {

    /// <summary>
    /// The request carries no fields of its own, so everything beyond the null handling is left to
    /// the base class.
    /// </summary>
    public static bool operator == (StartMessageRecordingRequest lhs, StartMessageRecordingRequest rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (StartMessageRecordingRequest lhs, StartMessageRecordingRequest rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// Two instances are equal whenever their base parts are equal. SerializeProperties and
    /// DeserializeProperties are not overridden here, so the base-class versions apply.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as StartMessageRecordingRequest) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      StartMessageRecordingRequest rhs = (StartMessageRecordingRequest) obj;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  } // end class StartMessageRecordingRequest

  //==================================================================================
  // C L A S S   S t a r t M e s s a g e R e c o r d i n g R e s p o n s e
  //==================================================================================, 
  public class StartMessageRecordingResponse : BaseResponse
  {

    /// <summary>
    /// The same null-aware pattern as the other message types.
    /// </summary>
    public static bool operator == (StartMessageRecordingResponse lhs, StartMessageRecordingResponse rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (StartMessageRecordingResponse lhs, StartMessageRecordingResponse rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// With no fields of its own, the outcome is whatever base.Equals returns once the type
    /// matches.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as StartMessageRecordingResponse) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      StartMessageRecordingResponse rhs = (StartMessageRecordingResponse) obj;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  } // end class StartMessageRecordingResponse

  //==================================================================================
  // C L A S S   S t o p M e s s a g e R e c o r d i n g R e q u e s t
  //==================================================================================, 
  public class StopMessageRecordingRequest : BaseRequest
  {

    /// <summary>
    /// Null operands are settled by reference tests before Equals is called.
    /// </summary>
    public static bool operator == (StopMessageRecordingRequest lhs, StopMessageRecordingRequest rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (StopMessageRecordingRequest lhs, StopMessageRecordingRequest rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// The type check and base.Equals make up the whole comparison.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as StopMessageRecordingRequest) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      StopMessageRecordingRequest rhs = (StopMessageRecordingRequest) obj;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  } // end class StopMessageRecordingRequest

  //==================================================================================
  // C L A S S   S t o p M e s s a g e R e c o r d i n g R e s p o n s e
  //==================================================================================, 
  public class StopMessageRecordingResponse : BaseResponse
  {

    /// <summary>
    /// Two nulls are equal, and a null compared with an instance is unequal.
    /// </summary>
    public static bool operator == (StopMessageRecordingResponse lhs, StopMessageRecordingResponse rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (StopMessageRecordingResponse lhs, StopMessageRecordingResponse rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// No fields are declared, so the comparison ends after the base check.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as StopMessageRecordingResponse) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      StopMessageRecordingResponse rhs = (StopMessageRecordingResponse) obj;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  } // end class StopMessageRecordingResponse

  //==================================================================================
  // C L A S S   L o g i n R e q u e s t
  //==================================================================================, 
  public class LoginRequest : BaseRequest
  {
    //----------------------------------------------------
    public int profileId;
    //----------------------------------------------------
    public string username;
    //----------------------------------------------------
    public string password;
    //----------------------------------------------------
    public string userId;
    //----------------------------------------------------
    public bool autoRetry;
    /// <summary>
    /// Only autoRetry has a Specified flag. primaryDevice and forceLogin below have none and are
    /// always sent.
    /// </summary>
    public bool autoRetrySpecified; 
    //----------------------------------------------------
    public bool primaryDevice;
    //----------------------------------------------------
    public bool forceLogin;
    
    /// <summary>
    /// Reference null tests first, then Equals for two instances.
    /// </summary>
    public static bool operator == (LoginRequest lhs, LoginRequest rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (LoginRequest lhs, LoginRequest rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// Compares every field, including password and the autoRetry flag. Two requests that differ
    /// only in password are unequal.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as LoginRequest) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      LoginRequest rhs = (LoginRequest) obj;
            // An integer comparison, so a profileId of 0 on one side and 1 on the other makes the
            // requests unequal.
            if (this.profileId != rhs.profileId) return false;
            if (this.username != rhs.username) return false;
            if (this.password != rhs.password) return false;
            if (this.userId != rhs.userId) return false;
      if (this.autoRetry != rhs.autoRetry) return false;
      // An unset autoRetry and an explicit false autoRetry are unequal here, just as they differ
      // in the XML.
      if (this.autoRetrySpecified != rhs.autoRetrySpecified) return false;
      if (this.primaryDevice != rhs.primaryDevice) return false;
      if (this.forceLogin != rhs.forceLogin) return false;
      return true;
    }

    /// <summary>
    /// Does not read any field declared here; the result is whatever the base class computes.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// profileId, username and password are always written. userId is written only when it is not
    /// null, and autoRetry only when its flag is set. primaryDevice and forceLogin are always
    /// written, because they have no flag.
    /// </summary>
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
            // Convert.ToString turns the int into decimal text, for example 42 becomes "42", which
            // GetElementAsInt reads back on the other side.
            xmlWriter.WriteElementString("profileId", System.Convert.ToString(this.profileId));
            xmlWriter.WriteElementString("username", this.username);
            // There is no null check here, so a null password still yields a password element with
            // no text.
            xmlWriter.WriteElementString("password", this.password);
      // A null userId is left out instead of being written as an element with no text.
      if (userId != null)
                xmlWriter.WriteElementString("userId", this.userId);
      if (autoRetrySpecified)
        WriteBoolElement(xmlWriter, "autoRetry", this.autoRetry);
      // With no flag, a false value is written explicitly, so the receiver always gets both of
      // these elements.
      WriteBoolElement(xmlWriter, "primaryDevice", this.primaryDevice);
      WriteBoolElement(xmlWriter, "forceLogin", this.forceLogin);
    }

    /// <summary>
    /// Assigns every field from the XML. userId is read whether or not it was written, so a null
    /// userId sent out does not by itself come back as null; the result is whatever GetElement
    /// yields when the element is missing.
    /// </summary>
    public override void DeserializeProperties(string sXML)
    {
      bool found = false;
      this.profileId = GetElementAsInt(sXML, "profileId");
      this.username = GetElement(sXML, "username");
      this.password = GetElement(sXML, "password");
      this.userId = GetElement(sXML, "userId");
      this.autoRetry = GetElementAsBool(sXML, "autoRetry", ref found);
      // Copied straight after its read, because found is filled only by the overload that takes
      // it.
      this.autoRetrySpecified = found;
      // Read with the overload that takes no found flag, matching the lack of a Specified field
      // for these two values.
      this.primaryDevice = GetElementAsBool(sXML, "primaryDevice");
      this.forceLogin = GetElementAsBool(sXML, "forceLogin");
    }
  } // end class LoginRequest

  //==================================================================================
  // C L A S S   L o g i n R e s p o n s e
  //==================================================================================, 
  public class LoginResponse : BaseResponse
  {

    /// <summary>
    /// Null-aware equality, deferring to Equals for two instances.
    /// </summary>
    public static bool operator == (LoginResponse lhs, LoginResponse rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (LoginResponse lhs, LoginResponse rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// The response adds no fields, so the type check and base.Equals decide equality.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as LoginResponse) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      LoginResponse rhs = (LoginResponse) obj;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  } // end class LoginResponse

  //==================================================================================
  // C L A S S   L o g i n S t a t u s E v e n t
  //==================================================================================, 
  public class LoginStatusEvent : BaseMessage
  {
    //----------------------------------------------------
    public string type;
    //----------------------------------------------------
    public bool registered;
    //----------------------------------------------------
    public bool inactive;
    //----------------------------------------------------
    public string serverVersion;
    //----------------------------------------------------
    public string phoneName;
    //----------------------------------------------------
    public bool videoRegistered;
    //----------------------------------------------------
    public int statusCode;
    /// <summary>
    /// Only statusCode has a presence flag in this event. The other values are either always
    /// written or written when their string is not null.
    /// </summary>
    public bool statusCodeSpecified; 
    
    /// <summary>
    /// Object casts keep these null tests from calling the operator again.
    /// </summary>
    public static bool operator == (LoginStatusEvent lhs, LoginStatusEvent rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (LoginStatusEvent lhs, LoginStatusEvent rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// Compares all seven values and the statusCode flag after the base check.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as LoginStatusEvent) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      LoginStatusEvent rhs = (LoginStatusEvent) obj;
            // The string fields use content comparison, so a null phoneName and an empty phoneName
            // are unequal.
            if (this.type != rhs.type) return false;
      if (this.registered != rhs.registered) return false;
      if (this.inactive != rhs.inactive) return false;
            if (this.serverVersion != rhs.serverVersion) return false;
            if (this.phoneName != rhs.phoneName) return false;
      if (this.videoRegistered != rhs.videoRegistered) return false;
      if (this.statusCode != rhs.statusCode) return false;
      // A statusCode of 0 with the flag unset and a 0 that was actually sent compare unequal.
      if (this.statusCodeSpecified != rhs.statusCodeSpecified) return false;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// type and the three booleans are always written. serverVersion and phoneName are written only
    /// when not null, and statusCode only when its flag is set.
    /// </summary>
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
            xmlWriter.WriteElementString("type", this.type);
      WriteBoolElement(xmlWriter, "registered", this.registered);
      WriteBoolElement(xmlWriter, "inactive", this.inactive);
      // Optional strings are signalled by null, not by a Specified flag.
      if (serverVersion != null)
                xmlWriter.WriteElementString("serverVersion", this.serverVersion);
      if (phoneName != null)
                xmlWriter.WriteElementString("phoneName", this.phoneName);
      WriteBoolElement(xmlWriter, "videoRegistered", this.videoRegistered);
      // Example: statusCode 0 with the flag unset writes nothing, while the same 0 with the flag
      // set writes a statusCode element with the text 0.
      if (statusCodeSpecified)
                xmlWriter.WriteElementString("statusCode", System.Convert.ToString(this.statusCode));
    }

    /// <summary>
    /// Mirrors the writer. statusCode is the only field read with the found overload, so its flag
    /// records whether the element was present.
    /// </summary>
    public override void DeserializeProperties(string sXML)
    {
      bool found = false;
      this.type = GetElement(sXML, "type");
      this.registered = GetElementAsBool(sXML, "registered");
      this.inactive = GetElementAsBool(sXML, "inactive");
      // Read unconditionally, so a value missing from the XML gives whatever GetElement returns,
      // rather than keeping an earlier value.
      this.serverVersion = GetElement(sXML, "serverVersion");
      this.phoneName = GetElement(sXML, "phoneName");
      this.videoRegistered = GetElementAsBool(sXML, "videoRegistered");
      this.statusCode = GetElementAsInt(sXML, "statusCode", ref found);
      // Must follow the statusCode read directly, since found is not otherwise reset in this
      // method.
      this.statusCodeSpecified = found;
    }
  } // end class LoginStatusEvent

  //==================================================================================
  // C L A S S   L o g i n S t a r t e d E v e n t
  //==================================================================================, 
  public class LoginStartedEvent : BaseMessage
  {
    //----------------------------------------------------
    public string type;
    //----------------------------------------------------
    public bool retryAttempt;
    /// <summary>
    /// Marks whether retryAttempt was present. Without it, an explicit false and a missing element
    /// could not be told apart.
    /// </summary>
    public bool retryAttemptSpecified; 
    
    public static bool operator == (LoginStartedEvent lhs, LoginStartedEvent rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (LoginStartedEvent lhs, LoginStartedEvent rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// Compares type, the retry value and its flag, after the base check.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as LoginStartedEvent) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      LoginStartedEvent rhs = (LoginStartedEvent) obj;
            if (this.type != rhs.type) return false;
      if (this.retryAttempt != rhs.retryAttempt) return false;
      if (this.retryAttemptSpecified != rhs.retryAttemptSpecified) return false;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// type is always written. retryAttempt is written only when its flag is set.
    /// </summary>
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
            xmlWriter.WriteElementString("type", this.type);
      if (retryAttemptSpecified)
        WriteBoolElement(xmlWriter, "retryAttempt", this.retryAttempt);
    }

    /// <summary>
    /// Reads type, then the retry value with the found overload, so the flag reflects whether the
    /// element was present.
    /// </summary>
    public override void DeserializeProperties(string sXML)
    {
      bool found = false;
      this.type = GetElement(sXML, "type");
      this.retryAttempt = GetElementAsBool(sXML, "retryAttempt", ref found);
      this.retryAttemptSpecified = found;
    }
  } // end class LoginStartedEvent

  //==================================================================================
  // C L A S S   L o g o f f S t a r t e d E v e n t
  //==================================================================================, 
  public class LogoffStartedEvent : BaseMessage
  {
    //----------------------------------------------------
    public string type;
    //----------------------------------------------------
    public string requestor = "manual";
    
    /// <summary>
    /// Null-aware equality, handing two instances to Equals.
    /// </summary>
    public static bool operator == (LogoffStartedEvent lhs, LogoffStartedEvent rhs)
    {
      if ((object)lhs == null && (object)rhs == null)
        return true;
      if ((object)lhs == null || (object)rhs == null)
        return false;
      return lhs.Equals(rhs);
    }

    public static bool operator != (LogoffStartedEvent lhs, LogoffStartedEvent rhs)
    {
      return (! (lhs == rhs));
    }

    /// <summary>
    /// Compares type and requestor by content after the base check.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if ((obj as LogoffStartedEvent) == null)
        return false;
      if (! base.Equals(obj))
        return false;
      LogoffStartedEvent rhs = (LogoffStartedEvent) obj;
            if (this.type != rhs.type) return false;
            // A requestor still holding its "manual" default equals one read from XML only if the
            // text read was also "manual".
            if (this.requestor != rhs.requestor) return false;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Both strings are written without null checks, so a requestor set to null still produces an
    /// element with no text.
    /// </summary>
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
            xmlWriter.WriteElementString("type", this.type);
            xmlWriter.WriteElementString("requestor", this.requestor);
    }

    /// <summary>
    /// requestor is overwritten unconditionally, so after this call its value comes from the XML
    /// lookup and not from the "manual" default set at construction.
    /// </summary>
    public override void DeserializeProperties(string sXML)
    {
      this.type = GetElement(sXML, "type");
      this.requestor = GetElement(sXML, "requestor");
    }
  } // end class LogoffStartedEvent

} // end namespace

// end of file
