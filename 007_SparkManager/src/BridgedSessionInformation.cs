/*
 * Carries details of a bridged session, its line appearance, direction, connection state and
 * remote party, and writes and reads them as XML elements. remoteUserExtension and
 * remoteUserContactId are the optional values: the first is skipped when null, the second when its
 * Specified flag is off. Equals compares each field in turn, and SessionInformation reaches it
 * through the != operator when comparing its bridgeInformation.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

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
	public bool remoteUserContactIdSpecified;
/// <summary>
/// Casts to object so the null checks do not recurse into this operator; two nulls match, one null
/// does not, otherwise Equals decides.
/// </summary>
public static bool operator == (BridgedSessionInformation lhs, BridgedSessionInformation rhs) 
{
	if (((object)lhs == null) && ((object)rhs == null))
	{
	   return true;
	}
	else if (((object)lhs == null) || ((object)rhs == null))
	{
	   return false;
	} 

return lhs.Equals(rhs);
}
public static bool operator != (BridgedSessionInformation lhs, BridgedSessionInformation rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as BridgedSessionInformation == null)
	{
	   return false;
	}
	// The inherited comparison must pass before the fields are checked.
	if (!base.Equals(obj))
	{
		return false;
	}


    BridgedSessionInformation o = (BridgedSessionInformation)obj;
if (lineAppearanceId != o.lineAppearanceId)
{
    return false;
}

if (lineAppearanceOwner != o.lineAppearanceOwner)
{
    return false;
}

if (incoming != o.incoming)
{
    return false;
}

if (connectionState != o.connectionState)
{
    return false;
}

if (remoteAddress != o.remoteAddress)
{
    return false;
}

if (remoteUserExtension != o.remoteUserExtension)
{
    return false;
}

if (remoteUserName != o.remoteUserName)
{
    return false;
}

if (remoteUserContactId != o.remoteUserContactId)
{
    return false;
}

// The contact id and its flag are both compared, so equal ids with different flags still differ.
if (remoteUserContactIdSpecified != o.remoteUserContactIdSpecified)
{
    return false;
}



    return true;
}
public override int GetHashCode()
{
   // avoid warning
   return base.GetHashCode();
}

public override void SerializeProperties(XmlTextWriter xmlWriter)
{
    // lineAppearanceId and incoming are written on every call; lineAppearanceOwner,
    // connectionState, remoteAddress and remoteUserName are written without a null check.
    xmlWriter.WriteElementString("lineAppearanceId", Convert.ToString(lineAppearanceId));
xmlWriter.WriteElementString("lineAppearanceOwner", lineAppearanceOwner);
WriteBoolElement(xmlWriter, "incoming", incoming);
xmlWriter.WriteElementString("connectionState", connectionState);
xmlWriter.WriteElementString("remoteAddress", remoteAddress);
if (remoteUserExtension != null)
{
    xmlWriter.WriteElementString("remoteUserExtension", remoteUserExtension);
}
xmlWriter.WriteElementString("remoteUserName", remoteUserName);
// With the flag off no remoteUserContactId element is written, so reading it back sets the flag
// false.
if (remoteUserContactIdSpecified)
{
    xmlWriter.WriteElementString("remoteUserContactId", Convert.ToString(remoteUserContactId));
}


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    // specified receives the presence result for remoteUserContactId; lineAppearanceId is read
    // with the overload that takes no flag.
    bool specified = false;// temp variables
lineAppearanceId = GetElementAsInt(sXML, "lineAppearanceId");

lineAppearanceOwner = GetElement(sXML, "lineAppearanceOwner");

incoming = GetElementAsBool(sXML, "incoming");

connectionState = GetElement(sXML, "connectionState");

remoteAddress = GetElement(sXML, "remoteAddress");

remoteUserExtension = GetElement(sXML, "remoteUserExtension");

remoteUserName = GetElement(sXML, "remoteUserName");

remoteUserContactId = GetElementAsInt(sXML, "remoteUserContactId", ref specified);
remoteUserContactIdSpecified = specified;
}



}

}
