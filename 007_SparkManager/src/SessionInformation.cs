/*
 * Describes one session: a connection id, media type, remote party details, a list of Property
 * objects, an optional bridged-session block, a conference flag and a connection state, converted
 * to and from XML. Nested objects are written by opening an element and calling their own
 * SerializeProperties, and read by taking the element's fragment and passing it to
 * DeserializeProperties on a new object. propertyList sits in a propertyList wrapper with one
 * property element per item, while bridgeInformation is one element holding a
 * BridgedSessionInformation. Equals walks every field, the list item by item and the bridge
 * through BridgedSessionInformation's operator.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

public class SessionInformation: XMLObject
{
	public int connectionId;
	public string mediaType;
	public string remoteAddress;
	public string remoteUserExtension;
	public string remoteUserName;
	public int remoteUserContactId;
	public bool remoteUserContactIdSpecified;
	public Property[] propertyList;
	public BridgedSessionInformation bridgeInformation;
	public bool isConferenceSession;
	public string connectionState;
/// <summary>
/// Casts to object so null checks do not recurse; two nulls match, one null does not, otherwise
/// Equals decides.
/// </summary>
public static bool operator == (SessionInformation lhs, SessionInformation rhs) 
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
public static bool operator != (SessionInformation lhs, SessionInformation rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as SessionInformation == null)
	{
	   return false;
	}
	if (!base.Equals(obj))
	{
		return false;
	}


    SessionInformation o = (SessionInformation)obj;
if (connectionId != o.connectionId)
{
    return false;
}

if (mediaType != o.mediaType)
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

if (remoteUserContactIdSpecified != o.remoteUserContactIdSpecified)
{
    return false;
}

    // A null list and an empty list differ; otherwise the items must match position by position.
    if ((propertyList == null) && (o.propertyList != null))
    {
        return false;
    }
    if ((propertyList != null) && (o.propertyList == null))
    {
        return false;
    }
    if ((propertyList != null) && (o.propertyList != null))
    {
       if (propertyList.Length != o.propertyList.Length)
       {
            return false;
       }

       for (int i = 0; i < propertyList.Length; i++)
       {
                // Items are compared with the != operator that applies to Property, pair by pair
                // in order.
                if (propertyList[i] != o.propertyList[i])
                {
                    return false;
                }
       }

    }


// Uses BridgedSessionInformation's operator, so two null bridges match, one null does not, and two
// non-null ones are compared field by field.
if (bridgeInformation != o.bridgeInformation)
{
    return false;
}

if (isConferenceSession != o.isConferenceSession)
{
    return false;
}

if (connectionState != o.connectionState)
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
    // connectionId, mediaType, remoteAddress, remoteUserName, isConferenceSession and
    // connectionState are written on every call; remoteUserExtension, remoteUserContactId,
    // propertyList and bridgeInformation only when present or flagged.
    xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
xmlWriter.WriteElementString("mediaType", mediaType);
xmlWriter.WriteElementString("remoteAddress", remoteAddress);
if (remoteUserExtension != null)
{
    xmlWriter.WriteElementString("remoteUserExtension", remoteUserExtension);
}
xmlWriter.WriteElementString("remoteUserName", remoteUserName);
if (remoteUserContactIdSpecified)
{
    xmlWriter.WriteElementString("remoteUserContactId", Convert.ToString(remoteUserContactId));
}

    if (propertyList != null)
    {
        // The wrapper is written whenever propertyList is not null, even when it is empty; null
        // items are skipped, so positions can shift after a read.
        xmlWriter.WriteStartElement(null, "propertyList", null);
        foreach (Property arrayPropertyList in propertyList)
        {
            if (arrayPropertyList != null)
            {
                xmlWriter.WriteStartElement(null, "property", null);
                arrayPropertyList.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }
        xmlWriter.WriteEndElement();
    }

// Only a non-null bridge produces a bridgeInformation element, holding the fields written by
// BridgedSessionInformation.
if (bridgeInformation != null)
{
xmlWriter.WriteStartElement(null,  "bridgeInformation", null);
   bridgeInformation.SerializeProperties(xmlWriter);
xmlWriter.WriteEndElement();
}
WriteBoolElement(xmlWriter, "isConferenceSession", isConferenceSession);
xmlWriter.WriteElementString("connectionState", connectionState);


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    int elementCount;
string elementObject = "";// temp variables
System.Collections.ArrayList objectArray = new System.Collections.ArrayList();
// specified receives the presence result for remoteUserContactId and is copied to its flag right
// after the call.
bool specified = false;
connectionId = GetElementAsInt(sXML, "connectionId");

mediaType = GetElement(sXML, "mediaType");

remoteAddress = GetElement(sXML, "remoteAddress");

remoteUserExtension = GetElement(sXML, "remoteUserExtension");

remoteUserName = GetElement(sXML, "remoteUserName");

remoteUserContactId = GetElementAsInt(sXML, "remoteUserContactId", ref specified);
remoteUserContactIdSpecified = specified;

    elementCount = 0;
    objectArray.Clear();
    // property elements are looked up only inside the propertyList fragment, with elementCount
    // advancing past each hit until an empty string comes back.
    string propertyListXML = GetElement(sXML, "propertyList");
    elementObject = GetElement(propertyListXML, "property", ref elementCount);
    while (elementObject != "")
    {
        Property objProperty = new Property();
        objProperty.DeserializeProperties(elementObject);
        objectArray.Add(objProperty);
        elementObject = GetElement(propertyListXML, "property", ref elementCount);
    }
    // propertyList is assigned only when at least one property was read; with none it keeps its
    // earlier value.
    if (objectArray.Count > 0)
    {
        propertyList = new Property[objectArray.Count];
        for (int i = 0;i < objectArray.Count;i++)
        {
           propertyList[i] = (Property)objectArray[i];
        }
    }
string bridgeInformationXML = GetElement(sXML, "bridgeInformation");
// A new BridgedSessionInformation is created only when GetElement returns a non-empty fragment;
// otherwise bridgeInformation keeps its earlier value.
if (bridgeInformationXML != "")
{
bridgeInformation = new BridgedSessionInformation();
bridgeInformation.DeserializeProperties(bridgeInformationXML);
}

isConferenceSession = GetElementAsBool(sXML, "isConferenceSession");

connectionState = GetElement(sXML, "connectionState");
}



}

}
