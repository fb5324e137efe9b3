/*
 * Pairs a name with a list of attribute strings and converts both to and from XML. Unlike the
 * wrapped lists elsewhere in this document, each value is written as its own attribute element
 * directly beside ldapName and read back by scanning the whole input for attribute elements.
 * Equals compares the name and then the list in order.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

public class LdapAttributeData: XMLObject
{
	public string ldapName;
	public string[] attribute;
/// <summary>
/// Casts to object so null checks do not recurse; two nulls match, one null does not, otherwise
/// Equals decides.
/// </summary>
public static bool operator == (LdapAttributeData lhs, LdapAttributeData rhs) 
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
public static bool operator != (LdapAttributeData lhs, LdapAttributeData rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as LdapAttributeData == null)
	{
	   return false;
	}
	if (!base.Equals(obj))
	{
		return false;
	}


    LdapAttributeData o = (LdapAttributeData)obj;
if (ldapName != o.ldapName)
{
    return false;
}

    // A null list and an empty list count as different; otherwise the strings must match one by
    // one in order.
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
    xmlWriter.WriteElementString("ldapName", ldapName);
    // A null or empty list writes no attribute elements, so both read back the same way.
    if (attribute != null)
    {
        foreach (string arrayAttribute in attribute)
        {
             xmlWriter.WriteElementString("attribute", arrayAttribute);
        }
    }


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    int elementCount;
string elementObject = "";// temp variables
System.Collections.ArrayList objectArray = new System.Collections.ArrayList();
ldapName = GetElement(sXML, "ldapName");

    // elementCount is passed by ref so each call continues after the previous attribute element;
    // the loop ends on an empty string.
    elementCount = 0;
    objectArray.Clear();
    elementObject = GetElement(sXML, "attribute", ref elementCount);
    while (elementObject != "")
    {
        string objString = elementObject;
        objectArray.Add(objString);
        elementObject = GetElement(sXML, "attribute", ref elementCount);
    }
    // attribute is assigned only when at least one value was read; with none it keeps its earlier
    // value.
    if (objectArray.Count > 0)
    {
        attribute = new string[objectArray.Count];
        for (int i = 0;i < objectArray.Count;i++)
        {
           attribute[i] = (string)objectArray[i];
        }
    }
}



}

}
