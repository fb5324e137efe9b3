/*
 * A biometric authentication response whose only field, isUserAuthenticated, is written with
 * WriteBoolElement and read back with GetElementAsBool under that element name. Two responses are
 * equal only when the base parts match and both carry the same flag. GetHashCode ignores the flag
 * and returns the base hash.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class BiometricAuthenticationResponse : BaseResponse
    {
        public bool	isUserAuthenticated;

        public static bool operator == (BiometricAuthenticationResponse lhs, BiometricAuthenticationResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (BiometricAuthenticationResponse lhs, BiometricAuthenticationResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (((obj as BiometricAuthenticationResponse)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            BiometricAuthenticationResponse lhs = (BiometricAuthenticationResponse)obj;

            // A response that authenticated the user and one that did not are never equal, even
            // when their base fields are identical.
            if (isUserAuthenticated != lhs.isUserAuthenticated)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public BiometricAuthenticationResponse()
        {

        }
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            WriteBoolElement( xmlWriter, "isUserAuthenticated", isUserAuthenticated );

        }

        public override void DeserializeProperties(string sXML)
        {

            // Replaces the flag on this instance, so deserializing into a reused object discards
            // its earlier value.
            isUserAuthenticated = GetElementAsBool(sXML, "isUserAuthenticated");

        }

    }

}
