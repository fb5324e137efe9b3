/*
 * Event that carries an event type, a status code and an optional ConfigData block, with equality
 * over those fields and XML read and write. Both integers are always written; data is nested
 * inside a data element only when it is non-null. On read, the integers are always assigned, while
 * data is rebuilt as a new ConfigData only from a non-empty data element.
 */
namespace SparkManager
{

using System;
using Logger;
using SparkManager;
using System.Xml;

public class LLDPEvent : BaseMessage {

    public System.Int32 eventType;

    public System.Int32 statusCode;

    public SparkManager.ConfigData data;

    public static bool operator ==(LLDPEvent lhs,
                                   LLDPEvent rhs)
    {
        // The object casts keep these null tests by reference; a typed == would recurse into this
        // operator.
        if (((object)lhs == null) && ((object)rhs == null))
        {
            return true;
        }
        else if ((object)lhs == null || (object)rhs == null)
        {
            return false;
        }
        else
        {        
            return lhs.Equals(rhs);
        }
    }

    public static bool operator !=(LLDPEvent lhs,
                                   LLDPEvent rhs)
    {
        return !(lhs == rhs);
    }
    
    public override Boolean Equals(Object obj)
    {
        if (((obj as LLDPEvent) == null))
        {
            return false;
        }
        if (!base.Equals(obj))
        {
            return false;
        }
        LLDPEvent obj1 = (LLDPEvent) obj;
        if (this.eventType != obj1.eventType)
        {
            return false;
        }
        if (this.statusCode != obj1.statusCode)
        {
            return false;
        }
        // Uses ConfigData's != operator, which compares references unless that type overloads it.
        if (this.data != obj1.data)
        {
            return false;
        }

        return true;
    }
    
    /// <summary>
    /// Hashes only what the base computes; eventType, statusCode and data do not affect it.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        xmlWriter.WriteElementString("eventType", Convert.ToString(eventType));
        xmlWriter.WriteElementString("statusCode", Convert.ToString(statusCode));
        if (data != null)
        {
            xmlWriter.WriteStartElement(null, "data", null);
            data.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
        }
  
    }
    
    public override void DeserializeProperties(String sXML)
    {
        eventType = GetElementAsInt(sXML, "eventType");
        statusCode = GetElementAsInt(sXML, "statusCode");
         String strData = GetElement(sXML, "data");
         // An empty result leaves data unchanged, so reading XML without a data element does not
         // clear a ConfigData already held here.
         if (strData != "")
         {
             data = new ConfigData();
             ((ConfigData)data).DeserializeProperties(strData);
         }
    }

}
}
