/*
 * Describes a feature button, with its button type, feature type, optional line and location
 * numbers, address, labels, ringer settings and string parameters, and converts it to and from
 * XML. The enum-typed fields pass through the GetNameFromType and GetTypeFromName helpers of their
 * own types, so the XML carries names. The ints lineID and location are paired with Specified
 * flags that decide whether they are written and record whether they were found on reading. Equals
 * compares all fields, including the ints whose flags are off.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

public class ASTFeatureButton: XMLObject
{
	public ASTFeatureButtonType.TYPE type;
	public string FNUType;
	public int lineID;
	public bool lineIDSpecified;
	public int location;
	public bool locationSpecified;
	public string address;
	public string label;
	public string defLabel;
	public ASTRingerMode.TYPE ringerMode;
	public ASTRingerType.TYPE ringerType;
	public string[] FNUData;
	public bool isDefaultLabel = true;
/// <summary>
/// Casts to object so the null checks do not call this operator again; two nulls are equal, exactly
/// one null is unequal, otherwise Equals decides.
/// </summary>
public static bool operator == (ASTFeatureButton lhs, ASTFeatureButton rhs) 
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
public static bool operator != (ASTFeatureButton lhs, ASTFeatureButton rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as ASTFeatureButton == null)
	{
	   return false;
	}
	// The inherited comparison must pass before the fields are compared.
	if (!base.Equals(obj))
	{
		return false;
	}


    ASTFeatureButton o = (ASTFeatureButton)obj;
if (type != o.type)
{
    return false;
}

if (FNUType != o.FNUType)
{
    return false;
}

// lineID and location are compared even when their Specified flags are false, so two buttons that
// both lack a line but hold different numbers are unequal.
if (lineID != o.lineID)
{
    return false;
}

if (lineIDSpecified != o.lineIDSpecified)
{
    return false;
}

if (location != o.location)
{
    return false;
}

if (locationSpecified != o.locationSpecified)
{
    return false;
}

if (address != o.address)
{
    return false;
}

if (label != o.label)
{
    return false;
}

if (defLabel != o.defLabel)
{
    return false;
}

if (ringerMode != o.ringerMode)
{
    return false;
}

if (ringerType != o.ringerType)
{
    return false;
}

    // A null FNUData and an empty one differ; otherwise the strings must match one by one in
    // order.
    if ((FNUData == null) && (o.FNUData != null))
    {
        return false;
    }
    if ((FNUData != null) && (o.FNUData == null))
    {
        return false;
    }
    if ((FNUData != null) && (o.FNUData != null))
    {
       if (FNUData.Length != o.FNUData.Length)
       {
            return false;
       }

       for (int i = 0; i < FNUData.Length; i++)
       {
                if (FNUData[i] != o.FNUData[i])
                {
                    return false;
                }
       }

    }

if (isDefaultLabel != o.isDefaultLabel)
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
    // type, ringerMode and ringerType are written on every call as names from their types'
    // helpers; the string fields are written only when not null.
    xmlWriter.WriteElementString("type", ASTFeatureButtonType.GetNameFromType(type));
if (FNUType != null)
{
    xmlWriter.WriteElementString("FNUType", FNUType);
}
// lineID is written only when lineIDSpecified is set, so a button with lineID 3 and the flag false
// produces no lineID element.
if (lineIDSpecified)
{
    xmlWriter.WriteElementString("lineID", Convert.ToString(lineID));
}
if (locationSpecified)
{
    xmlWriter.WriteElementString("location", Convert.ToString(location));
}
if (address != null)
{
    xmlWriter.WriteElementString("address", address);
}
if (label != null)
{
    xmlWriter.WriteElementString("label", label);
}
if (defLabel != null)
{
    xmlWriter.WriteElementString("defLabel", defLabel);
}
xmlWriter.WriteElementString("ringerMode", ASTRingerMode.GetNameFromType(ringerMode));
xmlWriter.WriteElementString("ringerType", ASTRingerType.GetNameFromType(ringerType));
    if (FNUData != null)
    {
        xmlWriter.WriteStartElement(null, "FNUData", null);
        foreach (string parameter in FNUData)
        {
             xmlWriter.WriteElementString("parameter", parameter);
        }
        xmlWriter.WriteEndElement();
    }
WriteBoolElement(xmlWriter, "isDefaultLabel", isDefaultLabel);


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    int elementCount;
string elementObject = "";// temp variables
System.Collections.ArrayList objectArray = new System.Collections.ArrayList();
// specified is shared by both optional ints; each GetElementAsInt call sets it again before it is
// copied to the matching flag.
bool specified = false;
type = ASTFeatureButtonType.GetTypeFromName(GetElement(sXML, "type"));

FNUType = GetElement(sXML, "FNUType");

lineID = GetElementAsInt(sXML, "lineID", ref specified);
// The flag is copied right after the call, since the read of location overwrites specified.
lineIDSpecified = specified;

location = GetElementAsInt(sXML, "location", ref specified);
locationSpecified = specified;

address = GetElement(sXML, "address");

label = GetElement(sXML, "label");

defLabel = GetElement(sXML, "defLabel");

ringerMode = ASTRingerMode.GetTypeFromName(GetElement(sXML, "ringerMode"));

ringerType = ASTRingerType.GetTypeFromName(GetElement(sXML, "ringerType"));

    // Parameters are read only inside the FNUData fragment, elementCount advancing past each hit
    // until an empty string comes back.
    elementCount = 0;
    objectArray.Clear();
    string FNUDataXML = GetElement(sXML, "FNUData");
    elementObject = GetElement(FNUDataXML, "parameter", ref elementCount);
    while (elementObject != "")
    {
        string objString = elementObject;
        objectArray.Add(objString);
        elementObject = GetElement(FNUDataXML, "parameter", ref elementCount);
    }
    // FNUData is assigned only when at least one parameter was read; with none it keeps its
    // earlier value.
    if (objectArray.Count > 0)
    {
        FNUData = new string[objectArray.Count];
        for (int i = 0;i < objectArray.Count;i++)
        {
           FNUData[i] = (string)objectArray[i];
        }
    }

isDefaultLabel = GetElementAsBool(sXML, "isDefaultLabel");
}



}

}
