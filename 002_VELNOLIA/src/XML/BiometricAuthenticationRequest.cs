/*
 * A biometric authentication request with no payload fields. All comparison and hashing come from
 * BaseRequest, and the equality operators only add null handling around Equals.
 */
using System;

namespace VELNOLIA.XML
{
    public class BiometricAuthenticationRequest : BaseRequest
    {

        public static bool operator == (BiometricAuthenticationRequest lhs, BiometricAuthenticationRequest rhs)
        {
            // Both null is equal and exactly one null is unequal. The object casts keep these
            // checks from re-entering this operator.
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (BiometricAuthenticationRequest lhs, BiometricAuthenticationRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // A null argument or an object of another type returns false before the base
            // comparison runs.
            if (((obj as BiometricAuthenticationRequest)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            BiometricAuthenticationRequest lhs = (BiometricAuthenticationRequest)obj;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public BiometricAuthenticationRequest()
        {

        }

    }

}
