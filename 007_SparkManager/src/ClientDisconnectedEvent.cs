/*
 * Message that carries the id of a disconnected client, with value equality over that id and the
 * base message's fields, and XML read and write of the id. SerializeProperties writes a single
 * disconnectedClientId element and DeserializeProperties reads the same element name back, so a
 * written event is read back with the same id.
 */
namespace SparkManager
{

using System;
using Logger;
using SparkManager;
using System.Xml;

public class ClientDisconnectedEvent : BaseMessage {

    public System.Int32 disconnectedClientId;

    public static bool operator ==(ClientDisconnectedEvent lhs,
                                   ClientDisconnectedEvent rhs)
    {
        // Casting to object forces a reference test against null. Using == on the typed operands
        // here would call this operator again and recurse without end.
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

    public static bool operator !=(ClientDisconnectedEvent lhs,
                                   ClientDisconnectedEvent rhs)
    {
        return !(lhs == rhs);
    }
    
    public override Boolean Equals(Object obj)
    {
        // The as-cast gives null for a null argument or for another type. The comparison runs
        // through the overloaded == above, which settles nulls by reference tests and so never
        // calls back into Equals.
        if (((obj as ClientDisconnectedEvent) == null))
        {
            return false;
        }
        if (!base.Equals(obj))
        {
            return false;
        }
        ClientDisconnectedEvent obj1 = (ClientDisconnectedEvent) obj;
        if (this.disconnectedClientId != obj1.disconnectedClientId)
        {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Only the base hash is used. disconnectedClientId never feeds into it, so events that differ
    /// only by id share a hash code.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    
    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        xmlWriter.WriteElementString("disconnectedClientId", Convert.ToString(disconnectedClientId));

    }
    
    public override void DeserializeProperties(String sXML)
    {
        disconnectedClientId = GetElementAsInt(sXML, "disconnectedClientId");
    }

}
}
