/*
 * Event that reports a status code, an optional ConfigData block and a reuse flag, with equality
 * over those fields and XML read and write. statusCode and reuse are always written, while data is
 * nested inside a data element only when it is present. Reading builds a new ConfigData from that
 * element's content.
 */
namespace SparkManager
{

using System;
using Logger;
using SparkManager;
using System.Xml;

public class DhcpDiscoveryResultEvent : BaseMessage {
    
    public System.Int32 statusCode;
    
    public SparkManager.ConfigData data;
    
    public System.Boolean reuse;

    public static bool operator ==(DhcpDiscoveryResultEvent lhs,
                                   DhcpDiscoveryResultEvent rhs)
    {
        // The object casts keep these null tests by reference so this operator does not call
        // itself.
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

    public static bool operator !=(DhcpDiscoveryResultEvent lhs,
                                   DhcpDiscoveryResultEvent rhs)
    {
        return !(lhs == rhs);
    }
    
    public override Boolean Equals(Object obj)
    {
        if (((obj as DhcpDiscoveryResultEvent) == null))
        {
            return false;
        }
        if (!base.Equals(obj))
        {
            return false;
        }
        DhcpDiscoveryResultEvent obj1 = (DhcpDiscoveryResultEvent) obj;
        if (this.statusCode != obj1.statusCode)
        {
            return false;
        }
        // Compares through ConfigData's != operator, which is a reference comparison unless that
        // type overloads it.
        if (this.data != obj1.data)
        {
            return false;
        }
        if (this.reuse != obj1.reuse)
        {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// The base hash is returned; statusCode, data and reuse do not affect it.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        xmlWriter.WriteElementString("statusCode", Convert.ToString(statusCode));
        if (data != null)
        {
            xmlWriter.WriteStartElement(null, "data", null);
            data.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
        }
        // Written with the base helper and read back with GetElementAsBool below.
        WriteBoolElement(xmlWriter, "reuse", reuse);

    }
    
    public override void DeserializeProperties(String sXML)
    {
        statusCode = GetElementAsInt(sXML, "statusCode");
         String strData = GetElement(sXML, "data");
         // An empty result leaves data as it was, so a missing data element does not clear an
         // existing ConfigData. A non-empty result always replaces data with a new instance.
         if (strData != "")
         {
             data = new ConfigData();
             ((ConfigData)data).DeserializeProperties(strData);
         }
        reuse = GetElementAsBool(sXML, "reuse");
    }

}
}
