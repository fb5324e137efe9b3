/*
 * Holds an id, owner, label and location for a line appearance, maps them to and from XML, and
 * compares all four in Equals after the base comparison.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

public class LineAppearance: XMLObject
{
	public int id;
	public string owner;
	public string label;
	public int location;
/// <summary>
/// Casts to object so null checks do not recurse; two nulls match, one null does not, otherwise
/// Equals decides.
/// </summary>
public static bool operator == (LineAppearance lhs, LineAppearance rhs) 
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
public static bool operator != (LineAppearance lhs, LineAppearance rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as LineAppearance == null)
	{
	   return false;
	}
	if (!base.Equals(obj))
	{
		return false;
	}


    LineAppearance o = (LineAppearance)obj;
if (id != o.id)
{
    return false;
}

if (owner != o.owner)
{
    return false;
}

if (label != o.label)
{
    return false;
}

if (location != o.location)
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
    // id and location are always written as text; owner and label only when not null, so an
    // instance with a null owner and label writes just id and location.
    xmlWriter.WriteElementString("id", Convert.ToString(id));
if (owner != null)
{
    xmlWriter.WriteElementString("owner", owner);
}
if (label != null)
{
    xmlWriter.WriteElementString("label", label);
}
xmlWriter.WriteElementString("location", Convert.ToString(location));


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    // id and location use the GetElementAsInt overload that reports no presence flag.
    id = GetElementAsInt(sXML, "id");

owner = GetElement(sXML, "owner");

label = GetElement(sXML, "label");

location = GetElementAsInt(sXML, "location");
}



}

}
