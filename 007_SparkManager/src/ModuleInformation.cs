/*
 * Holds a module name and version, writes each as one XML element with no null check, and reads
 * them back by element name; Equals compares both strings after the base comparison.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

public class ModuleInformation: XMLObject
{
	public string name;
	public string version;
/// <summary>
/// Casts to object so null checks do not recurse; two nulls match, one null does not, otherwise
/// Equals decides.
/// </summary>
public static bool operator == (ModuleInformation lhs, ModuleInformation rhs) 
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
public static bool operator != (ModuleInformation lhs, ModuleInformation rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as ModuleInformation == null)
	{
	   return false;
	}
	if (!base.Equals(obj))
	{
		return false;
	}


    ModuleInformation o = (ModuleInformation)obj;
// String != compares contents, so two separate instances with the same name and version match if
// the base comparison passes.
if (name != o.name)
{
    return false;
}

if (version != o.version)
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
    xmlWriter.WriteElementString("name", name);
xmlWriter.WriteElementString("version", version);


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    name = GetElement(sXML, "name");

version = GetElement(sXML, "version");
}



}

}
