/*
 * Logoff action with no fields of its own. Equality, hashing and XML conversion all come from the
 * base request.
 */
using System;

namespace VELNOLIA.XML
{
    /// <summary>
    /// action logoff
    /// </summary>
    public class VMMLogoffRequest : VELNOLIA.XML.BaseRequest
    {
        /// <summary>
        /// Casting to object makes these null checks compare references instead of re-entering this
        /// operator.
        /// </summary>
        public static bool operator ==(VMMLogoffRequest lhs, VMMLogoffRequest rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(VMMLogoffRequest lhs, VMMLogoffRequest rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as VMMLogoffRequest) == null) return false;
            if(!base.Equals(obj)) return false;
            VMMLogoffRequest m = (VMMLogoffRequest) obj;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
