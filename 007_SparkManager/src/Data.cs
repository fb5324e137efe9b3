/*
 * Presence data types built on XMLObject: a single presence element with state, channel, message
 * and priority; a per-user aggregate of channel elements plus one person-level element; and a flat
 * record of person presence strings. They follow the same contract as the message classes:
 * SerializeProperties writes child elements into a writer, DeserializeProperties reads them back
 * from an XML string through the GetElement helpers, and Equals checks the base part and then
 * every field. PersonPresence is nested inside PublishUserPresenceRequest, and PresenceData holds
 * PresenceElement both as an array and as a single value.
 */
using System;
using System.Xml;
using System.Web;
using System.Collections;

namespace SparkManager {
  public class PresenceElement : XMLObject {
    public static bool operator ==(PresenceElement lhs, PresenceElement rhs) {
      if (((System.Object)lhs == null) && ((System.Object)rhs == null)) return true;
      if (((System.Object)lhs == null) || ((System.Object)rhs == null)) return false;
      // Equals(rhs) binds to the Equals(object) override, after both operands are known to be
      // non-null.
      return ((PresenceElement)lhs).Equals(rhs);
    }
    public static bool operator !=(PresenceElement lhs, PresenceElement rhs) {
      return (lhs == rhs) ? false : true;
    }
    override public bool Equals(System.Object obj) {
      if ((obj as PresenceElement) == null) {
        return false;
      }
      if (base.Equals(obj) == false) {
        return false;
      }
      PresenceElement B = (PresenceElement)obj;
      // state and channel are compared as their TYPE values, and message as a string.
      if (state != B.state) { return false; }
      if (channel != B.channel) { return false; }
      if (message != B.message) { return false; }
      if (priority != B.priority) { return false; }
      return true;
    }

    override public int GetHashCode() {
      return base.GetHashCode();
    }

    override public void SerializeProperties(XmlTextWriter xmlWriter) {
      // state and channel are written as names through the PresenceState and PresenceChannel
      // lookups, so the XML carries names rather than numbers.
      xmlWriter.WriteElementString("state", PresenceState.GetNameFromType(state));
      xmlWriter.WriteElementString("channel", PresenceChannel.GetNameFromType(channel));
      if (message != null) { xmlWriter.WriteElementString("message", message); }
      // priority is always written; an element that was never assigned writes its default of 80.
      xmlWriter.WriteElementString("priority", Convert.ToString(priority));
    }

    override public void DeserializeProperties(string sXML) {
      // The reverse lookups turn the stored names back into TYPE values; they mirror the
      // GetNameFromType calls in SerializeProperties.
      state = PresenceState.GetTypeFromName(GetElement(sXML, "state"));
      channel = PresenceChannel.GetTypeFromName(GetElement(sXML, "channel"));
      message = GetElement(sXML, "message");
      // Unlike the Specified fields elsewhere, priority is read without a found flag and simply
      // takes whatever GetElementAsInt returns.
      priority = GetElementAsInt(sXML, "priority");
    }

    // Constructor
    public PresenceElement() {
    }
    //****************************Mambers Variables***********************
    public PresenceState.TYPE state;
    public PresenceChannel.TYPE channel;
    public string message;
    /// <summary>
    /// The initializer runs before the constructor body, so a new element starts at priority 80
    /// until it is set or deserialized.
    /// </summary>
    public int priority = 80;
  }
  /////////////////////////////////////////
  //Class PresenceData

  public class PresenceData : XMLObject {
    public static bool operator ==(PresenceData lhs, PresenceData rhs) {
      if (((System.Object)lhs == null) && ((System.Object)rhs == null)) return true;
      if (((System.Object)lhs == null) || ((System.Object)rhs == null)) return false;
      return ((PresenceData)lhs).Equals(rhs);
    }
    public static bool operator !=(PresenceData lhs, PresenceData rhs) {
      return (lhs == rhs) ? false : true;
    }
    override public bool Equals(System.Object obj) {
      if ((obj as PresenceData) == null) {
        return false;
      }
      if (base.Equals(obj) == false) {
        return false;
      }
      PresenceData B = (PresenceData)obj;
      if (userId != B.userId) { return false; }
      if (contactId != B.contactId) { return false; }
      // contactIdSpecified is compared along with the value, so a present 0 and an absent
      // contactId are unequal.
      if (contactIdSpecified != B.contactIdSpecified) { return false; }
      if ((channelData == null && B.channelData != null) || (channelData != null && B.channelData == null)) { return false; }
      if (channelData != null && B.channelData != null) {
        if (channelData.Length != B.channelData.Length) { return false; }
        // Channel entries are compared in order with PresenceElement's overloaded !=, which
        // compares field by field.
        for (int ind = 0; ind < channelData.Length; ind++) { if (channelData[ind] != B.channelData[ind]) { return false; } }
      }
      if (personData != B.personData) { return false; }
      return true;
    }

    override public int GetHashCode() {
      return base.GetHashCode();
    }

    override public void SerializeProperties(XmlTextWriter xmlWriter) {
      // userId is always written, while contactId below is written only when flagged.
      xmlWriter.WriteElementString("userId", userId);
      if (contactIdSpecified) { xmlWriter.WriteElementString("contactId", Convert.ToString(contactId)); }
      if (channelData != null) {
        // Each channel entry becomes a repeated channelData element wrapping its own fields; null
        // entries are skipped.
        foreach (PresenceElement kkk in channelData) {
          if (kkk != null) {
            xmlWriter.WriteStartElement(null, "channelData", null);
            kkk.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
          }
        }
      }
      if (personData != null) {
        xmlWriter.WriteStartElement(null, "personData", null);
        personData.SerializeProperties(xmlWriter);
        xmlWriter.WriteEndElement();
      }
    }

    override public void DeserializeProperties(string sXML) {
      int kkk;
      string sss = "";
      ArrayList alTemp_channelData = new ArrayList();
      // bBool receives the found flag from the contactId read and is copied to contactIdSpecified
      // right away.
      bool bBool = false;
      userId = GetElement(sXML, "userId");
      contactId = GetElementAsInt(sXML, "contactId", ref bBool);
      contactIdSpecified = bBool;
      kkk = 0;
      alTemp_channelData.Clear();
      // kkk is a by-reference cursor so each call continues after the last channelData match; an
      // empty result ends the loop.
      sss = GetElement(sXML, "channelData", ref kkk); while (sss != "") {
        PresenceElement a1 = new PresenceElement();
        a1.DeserializeProperties(sss);
        alTemp_channelData.Add(a1); sss = GetElement(sXML, "channelData", ref kkk);
      }
      // With no channelData elements, channelData stays null rather than becoming an empty array.
      if (alTemp_channelData.Count > 0) {
        channelData = new PresenceElement[alTemp_channelData.Count];
        for (int j = 0; j < alTemp_channelData.Count; j++) { channelData[j] = (PresenceElement)alTemp_channelData[j]; }
      }
      // personData is a single PresenceElement under its own element, built only when that element
      // is present.
      string ttt2 = GetElement(sXML, "personData");
      if (ttt2 != "") {
        personData = new PresenceElement();
        personData.DeserializeProperties(ttt2);
      }
    }

    // Constructor
    public PresenceData() {
    }
    //****************************Mambers Variables***********************
    public string userId;
    public int contactId;
    public bool contactIdSpecified;
    public PresenceElement[] channelData;
    public PresenceElement personData;
  }
  /////////////////////////////////////////
  //Class PersonPresence

  public class PersonPresence : XMLObject {
    public static bool operator ==(PersonPresence lhs, PersonPresence rhs) {
      if (((System.Object)lhs == null) && ((System.Object)rhs == null)) return true;
      if (((System.Object)lhs == null) || ((System.Object)rhs == null)) return false;
      return ((PersonPresence)lhs).Equals(rhs);
    }
    public static bool operator !=(PersonPresence lhs, PersonPresence rhs) {
      return (lhs == rhs) ? false : true;
    }
    override public bool Equals(System.Object obj) {
      if ((obj as PersonPresence) == null) {
        return false;
      }
      if (base.Equals(obj) == false) {
        return false;
      }
      PersonPresence B = (PersonPresence)obj;
      if (entity != B.entity) { return false; }
      if (modeIcon != B.modeIcon) { return false; }
      if (modeLabel != B.modeLabel) { return false; }
      // Every string field is compared by value; isCalculated is compared as a bool.
      if (modeType != B.modeType) { return false; }
      if (note != B.note) { return false; }
      if (status != B.status) { return false; }
      if (isCalculated != B.isCalculated) { return false; }
      if (systemMessage != B.systemMessage) { return false; }
      if (userId != B.userId) { return false; }
      return true;
    }

    override public int GetHashCode() {
      return base.GetHashCode();
    }

    /// <summary>
    /// Every field is written unconditionally, with no null checks, unlike the optional fields in
    /// the request classes.
    /// </summary>
    override public void SerializeProperties(XmlTextWriter xmlWriter) {
      xmlWriter.WriteElementString("entity", entity);
      xmlWriter.WriteElementString("modeIcon", modeIcon);
      xmlWriter.WriteElementString("modeLabel", modeLabel);
      xmlWriter.WriteElementString("modeType", modeType);
      xmlWriter.WriteElementString("note", note);
      xmlWriter.WriteElementString("status", status);
      // The bool is written through the base WriteBoolElement helper.
      WriteBoolElement(xmlWriter, "isCalculated", isCalculated);
      xmlWriter.WriteElementString("systemMessage", systemMessage);
      xmlWriter.WriteElementString("userId", userId);
    }

    override public void DeserializeProperties(string sXML) {
      entity = GetElement(sXML, "entity");
      modeIcon = GetElement(sXML, "modeIcon");
      modeLabel = GetElement(sXML, "modeLabel");
      modeType = GetElement(sXML, "modeType");
      note = GetElement(sXML, "note");
      status = GetElement(sXML, "status");
      // isCalculated is read without a found flag, so a missing element gives whatever
      // GetElementAsBool returns by default.
      isCalculated = GetElementAsBool(sXML, "isCalculated");
      systemMessage = GetElement(sXML, "systemMessage");
      userId = GetElement(sXML, "userId");
    }

    // Constructor
    public PersonPresence() {
    }
    //****************************Mambers Variables***********************
    public string entity;
    public string modeIcon;
    public string modeLabel;
    public string modeType;
    public string note;
    public string status;
    public bool isCalculated;
    public string systemMessage;
    public string userId;
  }
}
