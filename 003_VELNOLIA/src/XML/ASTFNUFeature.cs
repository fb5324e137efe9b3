// The VELNOLIA.XML ASTFNUFeature, after the SparkManager class of the same name (007 ASTFNUFeature.cs).
using System.Xml;
using System.Collections;
using System;
using System.Runtime.Remoting.Messaging;

namespace VELNOLIA.XML
{
public class ASTFNUFeature: XMLObject
{
	public string FNUType;
	public string[] FNUData;
	public bool isDefaultLabel = true;
	public string label;


/// <summary>
/// FNUType, FNUData and label are written only when not null; isDefaultLabel is always written.
/// </summary>
public override void SerializeProperties(XmlTextWriter xmlWriter)
{
    if (FNUType != null)
    {
        xmlWriter.WriteElementString("FNUType", FNUType);
    }
    if (FNUData != null)
    {
        // Each entry becomes a parameter element inside one FNUData element; an empty array writes
        // an empty FNUData.
        xmlWriter.WriteStartElement(null, "FNUData", null);
        foreach (string parameter in FNUData)
        {
             xmlWriter.WriteElementString("parameter", parameter);
        }
        xmlWriter.WriteEndElement();
    }
WriteBoolElement(xmlWriter, "isDefaultLabel", isDefaultLabel);
if (label != null)
{
    xmlWriter.WriteElementString("label", label);
}


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    int elementCount;
string elementObject = "";// temp variables
System.Collections.ArrayList objectArray = new System.Collections.ArrayList();
FNUType = GetElement(sXML, "FNUType");

    elementCount = 0;
    objectArray.Clear();
    string FNUDataXML = GetElement(sXML, "FNUData");
    // elementCount carries the search position, so each call returns the next parameter. The loop
    // ends at the first call that returns an empty string.
    elementObject = GetElement(FNUDataXML, "parameter", ref elementCount);
    while (elementObject != "")
    {
        string objString = elementObject;
        objectArray.Add(objString);
        elementObject = GetElement(FNUDataXML, "parameter", ref elementCount);
    }
    // The array is assigned only when at least one parameter was read. An empty FNUData therefore
    // leaves the field unchanged, which is null on a new object, instead of an empty array.
    if (objectArray.Count > 0)
    {
        FNUData = new string[objectArray.Count];
        for (int i = 0;i < objectArray.Count;i++)
        {
           FNUData[i] = (string)objectArray[i];
        }
    }

isDefaultLabel = GetElementAsBool(sXML, "isDefaultLabel");

label = GetElement(sXML, "label");
}



}
}
