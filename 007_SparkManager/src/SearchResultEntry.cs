/*
 * One search result, a name with an array of SearchResultAttribute pairs, mapped to and from XML.
 * Each attribute is wrapped in an attribute element whose content comes from
 * SearchResultAttribute.SerializeProperties, and reading creates a new SearchResultAttribute per
 * attribute fragment. SearchResultEntries calls both methods for each of its data elements.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

public class SearchResultEntry: XMLObject
{
	public string name;
	public SearchResultAttribute[] attribute;
/// <summary>
/// Casts to object so null checks do not recurse; two nulls match, one null does not, otherwise
/// Equals decides.
/// </summary>
public static bool operator == (SearchResultEntry lhs, SearchResultEntry rhs) 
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
public static bool operator != (SearchResultEntry lhs, SearchResultEntry rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as SearchResultEntry == null)
	{
	   return false;
	}
	if (!base.Equals(obj))
	{
		return false;
	}


    SearchResultEntry o = (SearchResultEntry)obj;
if (name != o.name)
{
    return false;
}

    // A null array and an empty array differ; otherwise attributes must match position by
    // position.
    if ((attribute == null) && (o.attribute != null))
    {
        return false;
    }
    if ((attribute != null) && (o.attribute == null))
    {
        return false;
    }
    if ((attribute != null) && (o.attribute != null))
    {
       if (attribute.Length != o.attribute.Length)
       {
            return false;
       }

       for (int i = 0; i < attribute.Length; i++)
       {
                // Uses SearchResultAttribute's operator, so null slots match only each other and
                // non-null ones compare fieldName and fieldValue.
                if (attribute[i] != o.attribute[i])
                {
                    return false;
                }
       }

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
    // name is written without a null check.
    xmlWriter.WriteElementString("name", name);
    if (attribute != null)
    {
        foreach (SearchResultAttribute arrayAttribute in attribute)
        {
            // Null attributes are skipped, so the array read back can be shorter than the one
            // written.
            if (arrayAttribute != null)
            {
                xmlWriter.WriteStartElement(null, "attribute", null);
                arrayAttribute.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }
    }


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    int elementCount;
string elementObject = "";// temp variables
System.Collections.ArrayList objectArray = new System.Collections.ArrayList();
name = GetElement(sXML, "name");

    elementCount = 0;
    objectArray.Clear();
    // Each attribute fragment is found in the whole input, elementCount advancing past each hit
    // until an empty string comes back.
    elementObject = GetElement(sXML, "attribute", ref elementCount);
    while (elementObject != "")
    {
        SearchResultAttribute objSearchResultAttribute = new SearchResultAttribute();
        objSearchResultAttribute.DeserializeProperties(elementObject);
        objectArray.Add(objSearchResultAttribute);
        elementObject = GetElement(sXML, "attribute", ref elementCount);
    }
    // attribute is assigned only when at least one pair was read; with none it keeps its earlier
    // value.
    if (objectArray.Count > 0)
    {
        attribute = new SearchResultAttribute[objectArray.Count];
        for (int i = 0;i < objectArray.Count;i++)
        {
           attribute[i] = (SearchResultAttribute)objectArray[i];
        }
    }
}



}

}
