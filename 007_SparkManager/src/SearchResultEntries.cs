/*
 * Groups search result entries under a directory type and name and converts the whole set to and
 * from XML. Each SearchResultEntry is written inside its own data element by calling the entry's
 * SerializeProperties, and on reading each data fragment is handed to a new SearchResultEntry, so
 * the nesting continues down to SearchResultAttribute. Equals compares entries pairwise through
 * their overloaded != operator.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

public class SearchResultEntries: XMLObject
{
	public string directoryType;
	public string directoryName;
	public SearchResultEntry[] data;
/// <summary>
/// Casts to object so null checks do not recurse; two nulls match, one null does not, otherwise
/// Equals decides.
/// </summary>
public static bool operator == (SearchResultEntries lhs, SearchResultEntries rhs) 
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
public static bool operator != (SearchResultEntries lhs, SearchResultEntries rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as SearchResultEntries == null)
	{
	   return false;
	}
	if (!base.Equals(obj))
	{
		return false;
	}


    SearchResultEntries o = (SearchResultEntries)obj;
if (directoryType != o.directoryType)
{
    return false;
}

if (directoryName != o.directoryName)
{
    return false;
}

    // A null array and an empty array count as different; otherwise entries must match position by
    // position.
    if ((data == null) && (o.data != null))
    {
        return false;
    }
    if ((data != null) && (o.data == null))
    {
        return false;
    }
    if ((data != null) && (o.data != null))
    {
       if (data.Length != o.data.Length)
       {
            return false;
       }

       for (int i = 0; i < data.Length; i++)
       {
                // This is SearchResultEntry's operator, so two null slots match, a null and a
                // non-null slot do not, and otherwise the entries' Equals decides.
                if (data[i] != o.data[i])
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
    xmlWriter.WriteElementString("directoryType", directoryType);
// directoryType is written on every call, directoryName only when not null.
if (directoryName != null)
{
    xmlWriter.WriteElementString("directoryName", directoryName);
}
    if (data != null)
    {
        foreach (SearchResultEntry arrayData in data)
        {
            // Null entries are skipped when writing, so an array of three with one null reads back
            // as two entries.
            if (arrayData != null)
            {
                xmlWriter.WriteStartElement(null, "data", null);
                arrayData.SerializeProperties(xmlWriter);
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
directoryType = GetElement(sXML, "directoryType");

directoryName = GetElement(sXML, "directoryName");

    // data elements are searched in the whole input, with no wrapper; elementCount moves the
    // search past each hit until an empty string comes back.
    elementCount = 0;
    objectArray.Clear();
    elementObject = GetElement(sXML, "data", ref elementCount);
    while (elementObject != "")
    {
        SearchResultEntry objSearchResultEntry = new SearchResultEntry();
        objSearchResultEntry.DeserializeProperties(elementObject);
        objectArray.Add(objSearchResultEntry);
        elementObject = GetElement(sXML, "data", ref elementCount);
    }
    // data is assigned only when at least one entry was read; with none it keeps its earlier
    // value.
    if (objectArray.Count > 0)
    {
        data = new SearchResultEntry[objectArray.Count];
        for (int i = 0;i < objectArray.Count;i++)
        {
           data[i] = (SearchResultEntry)objectArray[i];
        }
    }
}



}

}
