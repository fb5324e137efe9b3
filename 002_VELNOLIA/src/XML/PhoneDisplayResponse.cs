/*
 * A phone-display response with no fields of its own. Equals adds only a type check to
 * BaseResponse's comparison, and the hash is the base hash.
 */
using System;

namespace VELNOLIA.XML
{
    public class PhoneDisplayResponse : BaseResponse
    {
        public static bool operator == (PhoneDisplayResponse lhs, PhoneDisplayResponse rhs)
        {
            // Null handling happens here so that Equals is only ever called on a non-null left
            // side.
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (PhoneDisplayResponse lhs, PhoneDisplayResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (((obj as PhoneDisplayResponse)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            PhoneDisplayResponse lhs = (PhoneDisplayResponse)obj;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public PhoneDisplayResponse()
        {

        }

    }

}
