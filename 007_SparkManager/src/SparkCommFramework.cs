using System;
using System.Collections;
using System.Net.Sockets;
using System.Xml;
using System.Web;

namespace SparkManager
{
  /// <summary>
  /// Get this header info on a sequenced event notification from the DDM.
  /// The sequence number should always be one greater than the last event notification.
  /// If the number is greater than one greater, some events were lost since the last event
  /// notification was received. Call GetEventQueue to retrieve out of sequence event
  /// notifications.
  /// </summary>
  public class VMMMessageEvent : BaseMessage
  {
    //Data members
    public VMMMessageHeader header;

    public static bool operator== (VMMMessageEvent lhs, VMMMessageEvent rhs) {
      if ((object)lhs == null && (object)rhs == null) {
        return true ;
      }
      if ((object)lhs == null || (object)rhs == null) {
        return false ; 
      }
      return lhs.Equals(rhs);
    }
    public static bool operator!= (VMMMessageEvent lhs, VMMMessageEvent rhs) {
      return !(lhs == rhs);
    }
  public override bool Equals(object obj)
  {
    if (obj as VMMMessageEvent == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    VMMMessageEvent val = (VMMMessageEvent) obj;
    if (header != val.header) {
      return false;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    if (header != null)
    {
      xmlWriter.WriteStartElement(null, "header", null);
      header.SerializeProperties(xmlWriter);
      xmlWriter.WriteEndElement();
    }
  }
  public override void DeserializeProperties(string sXML)
  {
    string sElement;
    //Deserialize this data member
    sElement = GetElement(sXML, "header");
    if (sElement != "")
    {
      header = new VMMMessageHeader();
      header.DeserializeProperties(sElement);
    }
  }
}
/// <summary>
/// This is an asynchronous notification from the VM Manager that a message has been
/// deleted. You can use this to prevent prompting the user to take some action that
/// is no longer needed, for example.
/// </summary>
public class VMMDeleteMessageRequest : BaseRequest
{
  public String[] VMMMessageId;

  public static bool operator== (VMMDeleteMessageRequest lhs, VMMDeleteMessageRequest rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (VMMDeleteMessageRequest lhs, VMMDeleteMessageRequest rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as VMMDeleteMessageRequest == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    VMMDeleteMessageRequest val = (VMMDeleteMessageRequest) obj;
    if ((VMMMessageId == null && val.VMMMessageId != null) || 
      (VMMMessageId != null && val.VMMMessageId == null)) {
        return false ;
    }
    if (VMMMessageId != null && val.VMMMessageId != null) {
      if (VMMMessageId.Length != val.VMMMessageId.Length) {
        return false ;
      }
      for (int i=0 ; i < VMMMessageId.Length ; i++) {
        if (VMMMessageId[i] != val.VMMMessageId[i]) {
          return false ;
        }
      }
    }
    return true ;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    if (VMMMessageId != null)
    {
      foreach (string val in VMMMessageId)
      {
        xmlWriter.WriteElementString("VMMMessageId", val);
      }
    }
  }
  public override void DeserializeProperties(string sXML)
  {
    int i; string sElement = "";
    //Deserialize this data member
    ArrayList tempAry = new ArrayList();
    i = 0;
    tempAry.Clear();
    sElement = GetElement(sXML, "VMMMessageId", ref i);
    while (sElement != "")
    {
      string tempStr = sElement;
      tempAry.Add(tempStr);
      sElement = GetElement(sXML, "VMMMessageId", ref i);
    }
    if (tempAry.Count > 0)
    {
      VMMMessageId = new String[tempAry.Count];
      for (int j = 0; j < tempAry.Count; j++)
      {
        VMMMessageId[j] = (String)tempAry[j];
      }
    }
  }
}
/// <summary>
/// Notification from the VM Manager that a message has been deleted.
/// </summary>
public class VMMMessageDeletedEvent : BaseMessage
{
  public String[] VMMMessageId;

  public static bool operator== (VMMMessageDeletedEvent lhs, VMMMessageDeletedEvent rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (VMMMessageDeletedEvent lhs, VMMMessageDeletedEvent rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as VMMMessageDeletedEvent == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    VMMMessageDeletedEvent val = (VMMMessageDeletedEvent) obj;
    if ((VMMMessageId == null && val.VMMMessageId != null) || 
      (VMMMessageId != null && val.VMMMessageId == null)) {
        return false ;
    }
    if (VMMMessageId != null && val.VMMMessageId != null) {
      if (VMMMessageId.Length != val.VMMMessageId.Length) {
        return false ;
      }
      for (int i=0 ; i < VMMMessageId.Length ; i++) {
        if (VMMMessageId[i] != val.VMMMessageId[i]) {
          return false ;
        }
      }
    }
    return true ;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    if (VMMMessageId != null)
    {
      foreach (string val in VMMMessageId)
      {
        xmlWriter.WriteElementString("VMMMessageId", val);
      }
    }
  }
  public override void DeserializeProperties(string sXML)
  {
    int i; string sElement = "";
    //Deserialize this data member
    ArrayList tempAry = new ArrayList();
    i = 0;
    tempAry.Clear();
    sElement = GetElement(sXML, "VMMMessageId", ref i);
    while (sElement != "")
    {
      string tempStr = sElement;
      tempAry.Add(tempStr);
      sElement = GetElement(sXML, "VMMMessageId", ref i);
    }
    if (tempAry.Count > 0)
    {
      VMMMessageId = new String[tempAry.Count];
      for (int j = 0; j < tempAry.Count; j++)
      {
        VMMMessageId[j] = (String)tempAry[j];
      }
    }
  }
}

/// <summary>
/// Request to retrieve content associated with a Message. The content can be
/// a file in message content area or one or more files in the attachment area.
/// </summary>
public class VMMMessageFileRequest : BaseRequest
{
  public String VMMMessageId;

  public static bool operator== (VMMMessageFileRequest lhs, VMMMessageFileRequest rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (VMMMessageFileRequest lhs, VMMMessageFileRequest rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as VMMMessageFileRequest == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    VMMMessageFileRequest val = (VMMMessageFileRequest) obj;
    if (VMMMessageId != val.VMMMessageId) {
      return false;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    xmlWriter.WriteElementString("VMMMessageId", VMMMessageId);
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    VMMMessageId = GetElement(sXML, "VMMMessageId");
  }
}
/// <summary>
/// Set the flag on a message.
/// </summary>
public class VMMMessageSetFlagRequest : BaseRequest
{
  public String VMMMessageId;
  public VMMMessageFlagType.TYPE flag;
  public bool value;

  public static bool operator== (VMMMessageSetFlagRequest lhs, VMMMessageSetFlagRequest rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (VMMMessageSetFlagRequest lhs, VMMMessageSetFlagRequest rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as VMMMessageSetFlagRequest == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    VMMMessageSetFlagRequest val = (VMMMessageSetFlagRequest) obj;
    if (VMMMessageId != val.VMMMessageId) {
      return false;
    }
    if (flag != val.flag) {
      return false ;
    }
    if (value != val.value) {
      return false ;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    xmlWriter.WriteElementString("VMMMessageId", VMMMessageId);
    xmlWriter.WriteElementString("flag", VMMMessageFlagType.GetNameFromType(flag));
    WriteBoolElement(xmlWriter, "value", value);
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    VMMMessageId = GetElement(sXML, "VMMMessageId");
    flag = VMMMessageFlagType.GetTypeFromName(GetElement(sXML, "flag"));
    value = GetElementAsBool(sXML, "value");
  }
}
/// <summary>
/// Message sent by the server to the client that indicates a double-click
/// has occurred on the "background", that is all other windows are hidden.
/// </summary>
public class MouseDownEvent : BaseMessage
{
  public int x;
  public int y;

  public static bool operator== (MouseDownEvent lhs, MouseDownEvent rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (MouseDownEvent lhs, MouseDownEvent rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as MouseDownEvent == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    MouseDownEvent val = (MouseDownEvent) obj;
    if (x != val.x) {
      return false ;
    }
    if (y != val.y) {
      return false ;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    xmlWriter.WriteElementString("x", Convert.ToString(x));
    xmlWriter.WriteElementString("y", Convert.ToString(y));
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    x = GetElementAsInt(sXML, "x");
    y = GetElementAsInt(sXML, "y");
  }
}
/// <summary>
/// Message sent by the server to the client that indicates a single mouse
/// button click has occurred on the "background", that is all other windows
/// are hidden. Two independent MouseDownUp messages are sent so the client 
/// can do whatever it wants on down and state info should be recorded on up.
/// </summary>
public class MouseUpEvent : BaseMessage
{
  public int x;
  public int y;

  public static bool operator== (MouseUpEvent lhs, MouseUpEvent rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (MouseUpEvent lhs, MouseUpEvent rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as MouseUpEvent == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    MouseUpEvent val = (MouseUpEvent) obj;
    if (x != val.x) {
      return false ;
    }
    if (y != val.y) {
      return false ;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    xmlWriter.WriteElementString("x", Convert.ToString(x));
    xmlWriter.WriteElementString("y", Convert.ToString(y));
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    x = GetElementAsInt(sXML, "x");
    y = GetElementAsInt(sXML, "y");
  }
}
/// <summary>
/// Request lo shutdown the guest OS.
/// </summary>
public class ShutdownRequest : BaseRequest
{
  public bool forceLogoff = true;
  public bool reboot = true;
  public bool waitUntilIdle;
  public bool clear;
  public int priority = 100;
  public bool prioritySpecified;

  public static bool operator== (ShutdownRequest lhs, ShutdownRequest rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (ShutdownRequest lhs, ShutdownRequest rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as ShutdownRequest == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    ShutdownRequest val = (ShutdownRequest) obj;
    if (forceLogoff != val.forceLogoff) {
      return false ;
    }
    if (waitUntilIdle != val.waitUntilIdle) {
      return false ;
    }
    if (reboot != val.reboot) {
      return false ;
    }
    if (clear != val.clear) {
      return false ;
    }
    if (priority != val.priority) {
      return false ;
    }
    if (prioritySpecified != val.prioritySpecified) {
      return false ;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    WriteBoolElement(xmlWriter, "forceLogoff", forceLogoff);
    WriteBoolElement(xmlWriter, "waitUntilIdle", waitUntilIdle);
    WriteBoolElement(xmlWriter, "reboot", reboot);
    WriteBoolElement(xmlWriter, "clear", clear);
    if (prioritySpecified)
    {
      xmlWriter.WriteElementString("priority", Convert.ToString(priority));
    }
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    bool boolValue = false;
    forceLogoff = GetElementAsBool(sXML, "forceLogoff");
    waitUntilIdle = GetElementAsBool(sXML, "waitUntilIdle");
    reboot = GetElementAsBool(sXML, "reboot");
    clear = GetElementAsBool(sXML, "clear");
    priority = GetElementAsInt(sXML, "priority", ref boolValue);
    prioritySpecified = boolValue;
  }
}
/// <summary>
/// Answers a ShutdownRequest.
/// </summary>
public class ShutdownResponse : BaseResponse
{
  public static bool operator== (ShutdownResponse lhs, ShutdownResponse rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (ShutdownResponse lhs, ShutdownResponse rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as ShutdownResponse == null) {
      return false ;
    }
    return base.Equals(obj);
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
}
/// <summary>
/// Sets the priority level of requested shutdowns that should be allowed
/// during the next session. Any shutdowns with a priority lower than the
/// threshold will be ignored. This allows Spark Correct Manager to send
/// a shutdown command after it has written its data to the scenario
/// disk, and at the same time allow the user to elect to shutdown before
/// the data is written. This type of shutdown command is ignored in order
/// to protect completeness and integrity of the regularely captured 
/// scenario data. A SetAllowedShutdownPriority request with high
/// priority is sent to the virtual machine for this type shutdown request.
/// The priority is automatically cleared when the virtual machine is
/// powered off. A request with no priority resets priority to the built
/// in normal level, a priority of 100.
/// </summary>
public class SetAllowedShutdownPriorityRequest : BaseRequest
{
  public int priority = 100;
  public bool prioritySpecified;

  public static bool operator== (SetAllowedShutdownPriorityRequest lhs, SetAllowedShutdownPriorityRequest rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (SetAllowedShutdownPriorityRequest lhs, SetAllowedShutdownPriorityRequest rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as SetAllowedShutdownPriorityRequest == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    SetAllowedShutdownPriorityRequest val = (SetAllowedShutdownPriorityRequest) obj;
    if (priority != val.priority) {
      return false ;
    }
    if (prioritySpecified != val.prioritySpecified) {
      return false ;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    if (prioritySpecified)
    {
      xmlWriter.WriteElementString("priority", Convert.ToString(priority));
    }
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    bool boolValue = false;
    priority = GetElementAsInt(sXML, "priority", ref boolValue);
    prioritySpecified = boolValue;
  }
}
/// <summary>
/// Notification from the VM Manager of the status of an attempted upgrade.
/// </summary>
public class UpgradeStatusEvent : BaseMessage
{
  public String state;
  public int progress;
  public bool progressSpecified;
  public String file;

  public static bool operator== (UpgradeStatusEvent lhs, UpgradeStatusEvent rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (UpgradeStatusEvent lhs, UpgradeStatusEvent rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as UpgradeStatusEvent == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    UpgradeStatusEvent val = (UpgradeStatusEvent) obj;
    if (state != val.state) {
      return false ;
    }
    if (progress != val.progress) {
      return false ;
    }
    if (progressSpecified != val.progressSpecified) {
      return false ;
    }
    if (file != val.file) {
      return false ;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    xmlWriter.WriteElementString("state", state);
    if (progressSpecified)
    {
      xmlWriter.WriteElementString("progress", Convert.ToString(progress));
    }
    if (file != null)
    {
      xmlWriter.WriteElementString("file", file);
    }
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    bool boolValue = false;
    state = GetElement(sXML, "state");
    progress = GetElementAsInt(sXML, "progress", ref boolValue);
    progressSpecified = boolValue;
    file = GetElement(sXML, "file");
  }
}
/// <summary>
/// Asynchronous notification from the VM Manager of the status of a requested network
/// operation.
/// </summary>
public class NetworkStatusEvent : BaseMessage
{
  public string type;
  public int clientId;
  public int requestId;
  public int statusCode;
  public int timeOut;
  public string data;

  public static bool operator== (NetworkStatusEvent lhs, NetworkStatusEvent rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (NetworkStatusEvent lhs, NetworkStatusEvent rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as NetworkStatusEvent == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    NetworkStatusEvent val = (NetworkStatusEvent) obj;
    if (type != val.type) {
      return false ;
    }
    if (clientId != val.clientId) {
      return false ;
    }
    if (requestId != val.requestId) {
      return false ;
    }
    if (statusCode != val.statusCode) {
      return false ;
    }
    if (timeOut != val.timeOut) {
      return false ;
    }
    if (data != val.data) {
      return false ;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    xmlWriter.WriteElementString("type", type);
    xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
    xmlWriter.WriteElementString("requestId", Convert.ToString(requestId));
    xmlWriter.WriteElementString("statusCode", Convert.ToString(statusCode));
    xmlWriter.WriteElementString("timeOut", Convert.ToString(timeOut));
    xmlWriter.WriteElementString("data", data);
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    type = GetElement(sXML, "type");
    clientId = GetElementAsInt(sXML, "clientId");
    requestId = GetElementAsInt(sXML, "requestId");
    statusCode = GetElementAsInt(sXML, "statusCode");
    timeOut = GetElementAsInt(sXML, "timeOut");
    data = GetElement(sXML, "data");
  }
}
public class NetworkPingRequest : BaseRequest
{
  //Data members
  public String remoteAddress;
  public int numAttempts;

  public static bool operator== (NetworkPingRequest lhs, NetworkPingRequest rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (NetworkPingRequest lhs, NetworkPingRequest rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as NetworkPingRequest == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    NetworkPingRequest val = (NetworkPingRequest) obj;
    if (remoteAddress != val.remoteAddress) {
      return false ;
    }
    if (numAttempts != val.numAttempts) {
      return false ;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    xmlWriter.WriteElementString("remoteAddress", remoteAddress);
    xmlWriter.WriteElementString("numAttempts", Convert.ToString(numAttempts));
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    remoteAddress = GetElement(sXML, "remoteAddress");
    numAttempts = GetElementAsInt(sXML, "numAttempts");
  }
}
public class NetworkPingResponse : BaseResponse
{
  //Data members
  public String remoteAddress;
  public int numSent;
  public int numReceived;

  public static bool operator== (NetworkPingResponse lhs, NetworkPingResponse rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (NetworkPingResponse lhs, NetworkPingResponse rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as NetworkPingResponse == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    NetworkPingResponse val = (NetworkPingResponse) obj;
    if (remoteAddress != val.remoteAddress) {
      return false ;
    }
    if (numSent != val.numSent) {
      return false ;
    }
    if (numReceived != val.numReceived) {
      return false ;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    xmlWriter.WriteElementString("remoteAddress", remoteAddress);
    xmlWriter.WriteElementString("numSent", Convert.ToString(numSent));
    xmlWriter.WriteElementString("numReceived", Convert.ToString(numReceived));
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    remoteAddress = GetElement(sXML, "remoteAddress");
    numSent = GetElementAsInt(sXML, "numSent");
    numReceived = GetElementAsInt(sXML, "numReceived");
  }
}
/// <summary>
/// Asks the client for the 802.1x username and password.
/// </summary>
public class Dot1xCredentialsRequest : BaseRequest
{
  //Data members
  public bool failure;

  public static bool operator== (Dot1xCredentialsRequest lhs, Dot1xCredentialsRequest rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (Dot1xCredentialsRequest lhs, Dot1xCredentialsRequest rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as Dot1xCredentialsRequest == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    Dot1xCredentialsRequest val = (Dot1xCredentialsRequest) obj;
    if (failure != val.failure) {
      return false ;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    WriteBoolElement(xmlWriter, "failure", failure);
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    failure = GetElementAsBool(sXML, "failure");
  }
}
/// <summary>
/// Supplies the 802.1x username and password.
/// </summary>
public class Dot1xCredentialsResponse : BaseResponse
{
  //Data members
  public String userid;
  public String password;

  public static bool operator== (Dot1xCredentialsResponse lhs, Dot1xCredentialsResponse rhs) {
    if ((object)lhs == null && (object)rhs == null) {
      return true ;
    }
    if ((object)lhs == null || (object)rhs == null) {
      return false ; 
    }
    return lhs.Equals(rhs);
  }
  public static bool operator!= (Dot1xCredentialsResponse lhs, Dot1xCredentialsResponse rhs) {
    return !(lhs == rhs);
  }
  public override bool Equals(object obj)
  {
    if (obj as Dot1xCredentialsResponse == null) {
      return false ;
    }
    if (!base.Equals(obj)) {
      return false ;
    }
    Dot1xCredentialsResponse val = (Dot1xCredentialsResponse) obj;
    if (userid != val.userid) {
      return false ;
    }
    if (password != val.password) {
      return false ;
    }
    return true;
  }
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
  public override void SerializeProperties(XmlTextWriter xmlWriter)
  {
    //Serialize this data member
    xmlWriter.WriteElementString("userid", userid);
    xmlWriter.WriteElementString("password", password);
  }
  public override void DeserializeProperties(string sXML)
  {
    //Deserialize this data member
    userid = GetElement(sXML, "userid");
    password = GetElement(sXML, "password");
  }
}
}
