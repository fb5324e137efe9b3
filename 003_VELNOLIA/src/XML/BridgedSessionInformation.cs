// The VELNOLIA.XML BridgedSessionInformation, after the SparkManager class of the same name (007 BridgedSessionInformation.cs).
using System.Xml;
using System.Collections;
using System;
using System.Runtime.Remoting.Messaging;

namespace VELNOLIA.XML
{
/// <summary>
/// Carries one bridged line's session state; SerializeProperties writes only the inner elements, so
/// the caller writes the enclosing element, as CallSessionInformation does with bridgeInformation.
/// </summary>
public class BridgedSessionInformation: XMLObject
{
	public int lineAppearanceId;
	public string lineAppearanceOwner;
	public bool incoming;
	public string connectionState;
	public string remoteAddress;
	public string remoteUserExtension;
	public string remoteUserName;
	public int remoteUserContactId;
	/// <summary>
	/// When true, remoteUserContactId is written. DeserializeProperties sets it from whether that
	/// element was found, so an id of 0 can be told apart from an absent one.
	/// </summary>
	public bool remoteUserContactIdSpecified;


public override void SerializeProperties(XmlTextWriter xmlWriter)
{
    xmlWriter.WriteElementString("lineAppearanceId", Convert.ToString(lineAppearanceId));
xmlWriter.WriteElementString("lineAppearanceOwner", lineAppearanceOwner);
WriteBoolElement(xmlWriter, "incoming", incoming);
xmlWriter.WriteElementString("connectionState", connectionState);
xmlWriter.WriteElementString("remoteAddress", remoteAddress);
// remoteUserExtension is optional and a null value writes no element, while the other string
// fields are written every time.
if (remoteUserExtension != null)
{
    xmlWriter.WriteElementString("remoteUserExtension", remoteUserExtension);
}
xmlWriter.WriteElementString("remoteUserName", remoteUserName);
if (remoteUserContactIdSpecified)
{
    xmlWriter.WriteElementString("remoteUserContactId", Convert.ToString(remoteUserContactId));
}


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    bool specified = false;// temp variables
lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId");

lineAppearanceOwner = GetElement(sXML, "lineAppearanceOwner");

incoming = GetElementAsBool(sXML, "incoming");

connectionState = GetElement(sXML, "connectionState");

remoteAddress = GetElement(sXML, "remoteAddress");

remoteUserExtension = GetElement(sXML, "remoteUserExtension");

remoteUserName = GetElement(sXML, "remoteUserName");

// The ref flag reports whether the element was found; copying it keeps the id and its Specified
// flag consistent with what SerializeProperties writes.
remoteUserContactId = GetElementAsInt(sXML, "remoteUserContactId", ref specified);
remoteUserContactIdSpecified = specified;
}



}
}
