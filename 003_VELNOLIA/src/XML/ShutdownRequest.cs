// The VELNOLIA.XML ShutdownRequest, after the SparkManager class of the same name (007 SparkCommFramework.cs).
using System;
using System.Collections;
using System.Net.Sockets;
using System.Xml;
using System.Web;

namespace VELNOLIA.XML
{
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
}
