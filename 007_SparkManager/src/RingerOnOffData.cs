/*
 * Holds an on/off setting string, an address and a button number, writes all three as XML elements
 * on every call, and reads them back by name; Equals compares the three after the base comparison.
 */
namespace SparkManager
{
using System;
using System.Xml; 
using System.Runtime.Remoting.Messaging;

public class RingerOnOffData: XMLObject
{
	public string onOffSet;
	public string address;
	public int buttonNumber;
/// <summary>
/// Casts to object so null checks do not recurse; two nulls match, one null does not, otherwise
/// Equals decides.
/// </summary>
public static bool operator == (RingerOnOffData lhs, RingerOnOffData rhs) 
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
public static bool operator != (RingerOnOffData lhs, RingerOnOffData rhs)
{
	   return !(lhs == rhs);
}
public override bool Equals(object obj)
{
	if (obj as RingerOnOffData == null)
	{
	   return false;
	}
	if (!base.Equals(obj))
	{
		return false;
	}


    RingerOnOffData o = (RingerOnOffData)obj;
if (onOffSet != o.onOffSet)
{
    return false;
}

if (address != o.address)
{
    return false;
}

if (buttonNumber != o.buttonNumber)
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
    xmlWriter.WriteElementString("onOffSet", onOffSet);
xmlWriter.WriteElementString("address", address);
// buttonNumber is turned into text by Convert.ToString and read back by GetElementAsInt.
xmlWriter.WriteElementString("buttonNumber", Convert.ToString(buttonNumber));


}

// temp variables for Deserialize
public override void DeserializeProperties(string sXML)
{
    onOffSet = GetElement(sXML, "onOffSet");

address = GetElement(sXML, "address");

// The int is read with the overload that has no presence flag.
buttonNumber = GetElementAsInt(sXML, "buttonNumber");
}



}

}
