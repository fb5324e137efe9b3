/*
 * Empty reply to VMMLoginRequest. It adds no fields, so equality, hashing and XML conversion are
 * left to the base response.
 */
using System;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Response from VMMLoginRequest
    /// </summary>
    public class VMMLoginResponse : VELNOLIA.XML.BaseResponse
    {
        /// <summary>
        /// Casting to object keeps the null checks from calling this operator again. Two nulls are
        /// equal, and one null is not.
        /// </summary>
        public static bool operator ==(VMMLoginResponse lhs, VMMLoginResponse rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(VMMLoginResponse lhs, VMMLoginResponse rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as VMMLoginResponse) == null) return false;
            if(!base.Equals(obj)) return false;
            VMMLoginResponse m = (VMMLoginResponse) obj;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
