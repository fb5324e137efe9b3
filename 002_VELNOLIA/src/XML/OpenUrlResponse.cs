/*
 * Acknowledges an OpenUrlRequest and adds no fields of its own. Equality, hashing and any XML
 * conversion are left to the base response.
 */
using System;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Response from OpenUrlRequest
    /// </summary>
    public class OpenUrlResponse : VELNOLIA.XML.BaseResponse
    {
        /// <summary>
        /// Casting to object avoids calling this operator again during the null checks. Two nulls
        /// are equal, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(OpenUrlResponse lhs, OpenUrlResponse rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(OpenUrlResponse lhs, OpenUrlResponse rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as OpenUrlResponse) == null) return false;
            if(!base.Equals(obj)) return false;
            OpenUrlResponse m = (OpenUrlResponse) obj;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
