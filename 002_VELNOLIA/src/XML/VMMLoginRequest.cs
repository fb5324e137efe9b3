/*
 * Carries a profile id, a username and a password for a login action. Each is always written as
 * its own element and compared one by one after the base fields.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// action login
    /// </summary>
    public class VMMLoginRequest : VELNOLIA.XML.BaseRequest
    {
        public int profileId;
        public System.String username;
        public System.String password;
      
        /// <summary>
        /// Casting to object makes these checks compare references, so this operator is not
        /// re-entered. Two nulls are equal, and one null is not.
        /// </summary>
        public static bool operator ==(VMMLoginRequest lhs, VMMLoginRequest rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(VMMLoginRequest lhs, VMMLoginRequest rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as VMMLoginRequest) == null) return false;
            if(!base.Equals(obj)) return false;
            VMMLoginRequest m = (VMMLoginRequest) obj;
            if(profileId != m.profileId)
                return false;
            if(username != m.username)
                return false;
            if(password != m.password)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
        {
            // profileId is written as decimal text with Convert.ToString and read back with
            // GetElementAsInt, with no presence flag kept for it.
            xmlWriter.WriteElementString("profileId", Convert.ToString(profileId));
            xmlWriter.WriteElementString("username", username);
            xmlWriter.WriteElementString("password", password);
        }
        public override void DeserializeProperties(string sXML)
        {
            profileId = GetElementAsInt(sXML, "profileId");
            username = GetElement(sXML, "username");
            password = GetElement(sXML, "password");
        }
    }
}
