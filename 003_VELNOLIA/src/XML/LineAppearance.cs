// The VELNOLIA.XML LineAppearance, after the SparkManager class of the same name (007 LineAppearance.cs).
using System.Xml;
using System.Collections;
using System;
using System.Runtime.Remoting.Messaging;

namespace VELNOLIA.XML
{
/// <summary>
/// Maps a line appearance's id, owner, label and location to and from child elements, writing each
/// as text and reading each back by the same element name.
/// </summary>
public class LineAppearance: XMLObject
{
	public int id;
	public string owner;
	public string label;
	public int location;


public override void SerializeProperties(XmlTextWriter xmlWriter)
{
    xmlWriter.WriteElementString("id", Convert.ToString(id));
// owner and label are skipped when null, so on read they get whatever GetElement returns for an
// absent element.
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
    id = GetElementAsInt(sXML, "id");

owner = GetElement(sXML, "owner");

label = GetElement(sXML, "label");

location = GetElementAsInt(sXML, "location");
}



}
}
