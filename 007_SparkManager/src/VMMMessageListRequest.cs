/*
 * A request type that carries no fields of its own. Equality and hashing defer to BaseRequest
 * after a type check, and the == and != operators settle null operands by reference before any
 * call to Equals.
 */
using System;

namespace SparkManager
{
    /// <summary>
    /// Action to return list of messages for device.
    /// </summary>
    public class VMMMessageListRequest : BaseRequest
    {
        public static bool operator ==(VMMMessageListRequest lhs, VMMMessageListRequest rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(VMMMessageListRequest lhs, VMMMessageListRequest rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            // A derived type also passes this check; null or any other type gives false.
            if((obj as VMMMessageListRequest) == null) return false;
            if(!base.Equals(obj)) return false;
            VMMMessageListRequest m = (VMMMessageListRequest) obj;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
