/*
 * Empty reply to SetDisplayBacklightRequest. It adds no fields, so equality, hashing and XML
 * conversion all come from the base response.
 */
using System;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Response to SetDisplayBacklightRequest
    /// </summary>
    public class SetDisplayBacklightResponse : VELNOLIA.XML.BaseResponse
    {
        /// <summary>
        /// Casting to object keeps the null checks from calling this operator again. Two nulls are
        /// equal, and one null is not.
        /// </summary>
        public static bool operator ==(SetDisplayBacklightResponse lhs, SetDisplayBacklightResponse rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(SetDisplayBacklightResponse lhs, SetDisplayBacklightResponse rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as SetDisplayBacklightResponse) == null) return false;
            if(!base.Equals(obj)) return false;
            SetDisplayBacklightResponse m = (SetDisplayBacklightResponse) obj;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
