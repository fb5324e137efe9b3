/*
 * A phone-display request with no fields. Comparison and hashing are BaseRequest's, with null
 * handling in the operators and a type check in Equals.
 */
using System;

namespace VELNOLIA.XML
{
    public class PhoneDisplayRequest : BaseRequest
    {

        public static bool operator == (PhoneDisplayRequest lhs, PhoneDisplayRequest rhs)
        {
            // The object casts keep these null checks from calling this operator again. Two nulls
            // are equal.
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (PhoneDisplayRequest lhs, PhoneDisplayRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (((obj as PhoneDisplayRequest)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            PhoneDisplayRequest lhs = (PhoneDisplayRequest)obj;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public PhoneDisplayRequest()
        {

        }

    }

}
