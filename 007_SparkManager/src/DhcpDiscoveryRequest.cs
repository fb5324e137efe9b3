/*
 * Request that holds a server name, a directory, a file and an optional group number, with
 * field-by-field equality and XML read and write. The group has a companion groupSpecified flag.
 * SerializeProperties writes group only when the flag is set, and DeserializeProperties sets the
 * flag from whether a group element was found, so the flag carries presence through the XML. Each
 * string field is written only when it is non-null.
 */
namespace SparkManager
{

using System;
using Logger;
using SparkManager;
using System.Xml;

public class DhcpDiscoveryRequest : BaseRequest {
    
    public System.String server;
    
    public System.String serverDirectory;
    
    public System.String serverFile;
    
    public System.Int32 group;
    
    public System.Boolean groupSpecified;

    public static bool operator ==(DhcpDiscoveryRequest lhs,
                                   DhcpDiscoveryRequest rhs)
    {
        // The object casts keep these null tests by reference; a typed == here would re-enter this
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

    public static bool operator !=(DhcpDiscoveryRequest lhs,
                                   DhcpDiscoveryRequest rhs)
    {
        return !(lhs == rhs);
    }
    
    /// <summary>
    /// Two requests are equal only when the base fields and all five fields here match. group is
    /// compared even when groupSpecified is false on both sides, so two requests with the flag off
    /// but group 1 and group 2 are unequal.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
        if (((obj as DhcpDiscoveryRequest) == null))
        {
            return false;
        }
        if (!base.Equals(obj))
        {
            return false;
        }
        DhcpDiscoveryRequest obj1 = (DhcpDiscoveryRequest) obj;
        if (this.server != obj1.server)
        {
            return false;
        }
        if (this.serverDirectory != obj1.serverDirectory)
        {
            return false;
        }
        if (this.serverFile != obj1.serverFile)
        {
            return false;
        }
        if (this.group != obj1.group)
        {
            return false;
        }
        if (this.groupSpecified != obj1.groupSpecified)
        {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Hashes only what the base computes; none of the five fields here affect it.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        if (server != null)
        {
            xmlWriter.WriteElementString("server", server);
        }
        if (serverDirectory != null)
        {
            xmlWriter.WriteElementString("serverDirectory", serverDirectory);
        }
        if (serverFile != null)
        {
            xmlWriter.WriteElementString("serverFile", serverFile);
        }
        // Example: groupSpecified false with group 5 writes no group element, so a reader of that
        // XML ends up with groupSpecified false.
        if (groupSpecified)
        {
            xmlWriter.WriteElementString("group", Convert.ToString(group));
        }

    }
    
    public override void DeserializeProperties(String sXML)
    {
        // found starts false and is passed by ref below. Its value after the call becomes
        // groupSpecified, so presence and value are read together.
        bool found = false;
        server = GetElement(sXML, "server");
        serverDirectory = GetElement(sXML, "serverDirectory");
        serverFile = GetElement(sXML, "serverFile");
        group = GetElementAsInt(sXML, "group", ref found);
        groupSpecified = found;
    }

}
}
