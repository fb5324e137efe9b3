// The VELNOLIA.XML ASTFeatureButton, after the SparkManager class of the same name (007 ASTFeatureButton.cs).
using System.Xml;
using System.Collections;
using System;
using System.Runtime.Remoting.Messaging;

namespace VELNOLIA.XML
{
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


public override void SerializeProperties(XmlTextWriter xmlWriter)
{
    // The three enum fields are written as names through GetNameFromType and read back through
    // GetTypeFromName, so the XML carries names rather than numbers.
    xmlWriter.WriteElementString("type", ASTFeatureButtonType.GetNameFromType(type));
if (FNUType != null)
{
    xmlWriter.WriteElementString("FNUType", FNUType);
}
// lineID and location are written only when their Specified flag is set.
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
// One flag is shared by the two optional integers; each read's result is copied into its own
// Specified field right after that read.
bool specified = false;
type = ASTFeatureButtonType.GetTypeFromName(GetElement(sXML, "type"));

FNUType = GetElement(sXML, "FNUType");

lineID = GetElementAsInt(sXML, "lineID", ref specified);
lineIDSpecified = specified;

location = GetElementAsInt(sXML, "location", ref specified);
locationSpecified = specified;

address = GetElement(sXML, "address");

label = GetElement(sXML, "label");

defLabel = GetElement(sXML, "defLabel");

ringerMode = ASTRingerMode.GetTypeFromName(GetElement(sXML, "ringerMode"));

ringerType = ASTRingerType.GetTypeFromName(GetElement(sXML, "ringerType"));

    elementCount = 0;
    objectArray.Clear();
    string FNUDataXML = GetElement(sXML, "FNUData");
    // Reads successive parameter elements inside FNUData until a call returns an empty string, as
    // in ASTFNUFeature.
    elementObject = GetElement(FNUDataXML, "parameter", ref elementCount);
    while (elementObject != "")
    {
        string objString = elementObject;
        objectArray.Add(objString);
        elementObject = GetElement(FNUDataXML, "parameter", ref elementCount);
    }
    // The array is set only when parameters were found; otherwise FNUData keeps its current value.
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
