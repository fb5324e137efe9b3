/*
 * Event that records a client id together with an access level string, with equality over both
 * fields and XML read and write of a clientId element and an accessLevel element. Both elements
 * are written on every call, and both fields are assigned on every read.
 */
namespace SparkManager
{

using System;
using Logger;
using SparkManager;
using System.Xml;

public class PermissionLevelChangedEvent : BaseMessage {

    public System.Int32 clientId;

    public System.String accessLevel;

    public static bool operator ==(PermissionLevelChangedEvent lhs,
                                   PermissionLevelChangedEvent rhs)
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

    public static bool operator !=(PermissionLevelChangedEvent lhs,
                                   PermissionLevelChangedEvent rhs)
    {
        return !(lhs == rhs);
    }
    
    public override Boolean Equals(Object obj)
    {
        if (((obj as PermissionLevelChangedEvent) == null))
        {
            return false;
        }
        if (!base.Equals(obj))
        {
            return false;
        }
        PermissionLevelChangedEvent obj1 = (PermissionLevelChangedEvent) obj;
        // The integer id is checked first, then accessLevel with string value comparison.
        if (this.clientId != obj1.clientId)
        {
            return false;
        }
        if (this.accessLevel != obj1.accessLevel)
        {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Only the base hash is used; clientId and accessLevel do not feed into it.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
        xmlWriter.WriteElementString("accessLevel", accessLevel);
  
    }
    
    public override void DeserializeProperties(String sXML)
    {
        clientId = GetElementAsInt(sXML, "clientId");
        accessLevel = GetElement(sXML, "accessLevel");
    }

}
}
