/*
 * Holds a feature type string, an ordered list of string parameters and a label with a flag for
 * whether it is the default, and maps them to and from XML. SerializeProperties writes child
 * elements through an XmlTextWriter, and DeserializeProperties reads them back from an XML string
 * through helpers inherited from XMLObject. Equals compares every field after the base comparison
 * passes.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

public class ASTFNUFeature: XMLObject
{
	public string FNUType;
	public string[] FNUData;
	public bool isDefaultLabel = true;
	public string label;
/// <summary>
/// Casts to object so the null checks use reference comparison and do not call this operator again;
/// two nulls are equal, exactly one null is unequal, and otherwise Equals decides.
/// </summary>
public static bool operator == (ASTFNUFeature lhs, ASTFNUFeature rhs) 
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
public static bool operator != (ASTFNUFeature lhs, ASTFNUFeature rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as ASTFNUFeature == null)
	{
	   return false;
	}
	// The inherited comparison must pass before any field here is looked at.
	if (!base.Equals(obj))
	{
		return false;
	}


    ASTFNUFeature o = (ASTFNUFeature)obj;
if (FNUType != o.FNUType)
{
    return false;
}

    // A null array and an empty array count as different; two arrays match only with the same
    // length and the same strings in the same order.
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

if (label != o.label)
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
    if (FNUType != null)
    {
        xmlWriter.WriteElementString("FNUType", FNUType);
    }
    // FNUData is wrapped in one FNUData element with a parameter child per entry; a null array
    // writes nothing, while an empty array writes an empty wrapper.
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

    // Parameters are read from the FNUData fragment only, with elementCount passed by ref so each
    // call continues after the previous hit; the loop ends when an empty string comes back.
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
    // FNUData is assigned only when at least one parameter was read, so with none it keeps
    // whatever it held before.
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
