/*
 * Names a user and an optional limit on the number of recent messages, and maps them to and from
 * XML; the limit is written only when mostRecentMessagesLimitSpecified is set, and reading sets
 * that flag from whether the element was found.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

public class IMFilterByUserName: XMLObject
{
	public string userName;
	public int mostRecentMessagesLimit;
	public bool mostRecentMessagesLimitSpecified;
/// <summary>
/// Casts to object so null checks do not recurse; two nulls match, one null does not, otherwise
/// Equals decides.
/// </summary>
public static bool operator == (IMFilterByUserName lhs, IMFilterByUserName rhs) 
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
public static bool operator != (IMFilterByUserName lhs, IMFilterByUserName rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as IMFilterByUserName == null)
	{
	   return false;
	}
	if (!base.Equals(obj))
	{
		return false;
	}


    IMFilterByUserName o = (IMFilterByUserName)obj;
if (userName != o.userName)
{
    return false;
}

// The limit is compared even when its flag is off.
if (mostRecentMessagesLimit != o.mostRecentMessagesLimit)
{
    return false;
}

if (mostRecentMessagesLimitSpecified != o.mostRecentMessagesLimitSpecified)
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
    xmlWriter.WriteElementString("userName", userName);
// With the flag off no element is written, so on reading the flag comes back false.
if (mostRecentMessagesLimitSpecified)
{
    xmlWriter.WriteElementString("mostRecentMessagesLimit", Convert.ToString(mostRecentMessagesLimit));
}


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    bool specified = false;// temp variables
userName = GetElement(sXML, "userName");

// specified tells whether the limit element was found and is copied to the flag at once.
mostRecentMessagesLimit = GetElementAsInt(sXML, "mostRecentMessagesLimit", ref specified);
mostRecentMessagesLimitSpecified = specified;
}



}

}
