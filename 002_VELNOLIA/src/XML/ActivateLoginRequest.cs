/*
 * A login-activation request with no fields of its own. Equality and hashing come from
 * BaseRequest, and the typed == and != operators route through Equals after handling nulls.
 */
using System;

namespace VELNOLIA.XML
{
    public class ActivateLoginRequest:BaseRequest
    {

        public static bool operator == (ActivateLoginRequest lhs, ActivateLoginRequest rhs)
        {
            // The casts to object make these plain reference null checks, so this operator does
            // not call itself. Two nulls compare equal.
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (ActivateLoginRequest lhs, ActivateLoginRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (((obj as ActivateLoginRequest)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            ActivateLoginRequest lhs = (ActivateLoginRequest)obj;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public ActivateLoginRequest()
        {

        }

    }

}
