/*
 * Empty reply to VMMDeleteMessageRequest. It adds no fields, so equality, hashing and XML
 * conversion all come from the base response.
 */
using System;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Response from VMMDeleteMessageRequest
    /// </summary>
    public class VMMDeleteMessageResponse : VELNOLIA.XML.BaseResponse
    {
        /// <summary>
        /// Casting to object keeps the null checks from calling this operator again. Two nulls are
        /// equal, and one null is not.
        /// </summary>
        public static bool operator ==(VMMDeleteMessageResponse lhs, VMMDeleteMessageResponse rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(VMMDeleteMessageResponse lhs, VMMDeleteMessageResponse rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as VMMDeleteMessageResponse) == null) return false;
            if(!base.Equals(obj)) return false;
            VMMDeleteMessageResponse m = (VMMDeleteMessageResponse) obj;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
