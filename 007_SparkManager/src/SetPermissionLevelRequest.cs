/*
 * Request that carries an access level and a password as two strings, with equality over both and
 * XML read and write. Both values are written as plain elements on every call, with no null check,
 * and both are assigned on every read.
 */
namespace SparkManager
{

using System;
using Logger;
using SparkManager;
using System.Xml;

public class SetPermissionLevelRequest : BaseRequest {

    public System.String accessLevel;

    public System.String password;

    public static bool operator ==(SetPermissionLevelRequest lhs,
                                   SetPermissionLevelRequest rhs)
    {
        // The object casts force reference null tests, so this operator does not re-enter itself.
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

    public static bool operator !=(SetPermissionLevelRequest lhs,
                                   SetPermissionLevelRequest rhs)
    {
        return !(lhs == rhs);
    }
    
    /// <summary>
    /// Equality needs the base fields, accessLevel and password all to match, with value comparison
    /// for the strings.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
        if (((obj as SetPermissionLevelRequest) == null))
        {
            return false;
        }
        if (!base.Equals(obj))
        {
            return false;
        }
        SetPermissionLevelRequest obj1 = (SetPermissionLevelRequest) obj;
        if (this.accessLevel != obj1.accessLevel)
        {
            return false;
        }
        if (this.password != obj1.password)
        {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Returns the base hash; neither string here affects it.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public override void SerializeProperties(XmlTextWriter xmlWriter)
    {
        xmlWriter.WriteElementString("accessLevel", accessLevel);
        xmlWriter.WriteElementString("password", password);

    }
    
    public override void DeserializeProperties(String sXML)
    {
        accessLevel = GetElement(sXML, "accessLevel");
        password = GetElement(sXML, "password");
    }

}
}
