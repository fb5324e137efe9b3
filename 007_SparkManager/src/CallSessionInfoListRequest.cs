/*
 * A request that adds no fields and overrides no serialization. Equality is a type check followed
 * by BaseRequest.Equals, and its hash code is the base hash.
 */
using System;

namespace SparkManager
{
    public class CallSessionInfoListRequest : BaseRequest
    {

        public static bool operator == (CallSessionInfoListRequest lhs, CallSessionInfoListRequest rhs)
        {
            // Two nulls compare equal, and a single null compares unequal without ever calling
            // Equals on it.
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (CallSessionInfoListRequest lhs, CallSessionInfoListRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // A null obj, or an obj of another type, fails here before base.Equals is reached.
            if (((obj as CallSessionInfoListRequest)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            CallSessionInfoListRequest lhs = (CallSessionInfoListRequest)obj;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        /// <summary>
        /// An explicit parameterless constructor, which leaves every base field at whatever
        /// BaseRequest sets.
        /// </summary>
        public CallSessionInfoListRequest()
        {

        }

    }

}
