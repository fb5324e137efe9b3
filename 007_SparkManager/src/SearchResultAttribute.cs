/*
 * A single name and value pair from a search result, written as fieldName and fieldValue elements
 * and read back from an XML string. SearchResultEntry holds an array of these and serializes each
 * inside an attribute element.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

public class SearchResultAttribute: XMLObject
{
	public string fieldName;
	public string fieldValue;
/// <summary>
/// Casts to object so null checks do not recurse; two nulls match, one null does not, otherwise
/// Equals decides.
/// </summary>
public static bool operator == (SearchResultAttribute lhs, SearchResultAttribute rhs) 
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
public static bool operator != (SearchResultAttribute lhs, SearchResultAttribute rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as SearchResultAttribute == null)
	{
	   return false;
	}
	if (!base.Equals(obj))
	{
		return false;
	}


    SearchResultAttribute o = (SearchResultAttribute)obj;
if (fieldName != o.fieldName)
{
    return false;
}

// Both strings are compared by content after the base comparison.
if (fieldValue != o.fieldValue)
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
    xmlWriter.WriteElementString("fieldName", fieldName);
xmlWriter.WriteElementString("fieldValue", fieldValue);


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    fieldName = GetElement(sXML, "fieldName");

fieldValue = GetElement(sXML, "fieldValue");
}



}

}
