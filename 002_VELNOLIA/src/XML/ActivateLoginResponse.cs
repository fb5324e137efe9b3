/*
 * A login-activation response with no fields of its own. Equals adds only a type check to
 * BaseResponse's comparison, and GetHashCode returns the base hash unchanged.
 */
using System;

namespace VELNOLIA.XML
{
    public class ActivateLoginResponse : BaseResponse
    {
        public static bool operator == (ActivateLoginResponse lhs, ActivateLoginResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (ActivateLoginResponse lhs, ActivateLoginResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // This == resolves to the overloaded operator, which returns from its null checks
            // without reaching Equals again, so an object of another type simply yields false.
            if (((obj as ActivateLoginResponse)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            ActivateLoginResponse lhs = (ActivateLoginResponse)obj;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public ActivateLoginResponse()
        {

        }

    }

}
