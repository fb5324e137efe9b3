/*
 * A request with no fields of its own. Equality reduces to the type test plus BaseRequest.Equals,
 * and since it overrides no serialization methods, whatever it writes or reads comes from
 * BaseRequest.
 */
using System;

namespace oneXCOutlookIntegrator.API
{    
    public class GetSessionListRequest : BaseRequest
    {

        public static bool operator ==(GetSessionListRequest lhs, GetSessionListRequest rhs)
        {
            if (lhs is null && rhs is null)
                return true;

            if (lhs is null || rhs is null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetSessionListRequest lhs, GetSessionListRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is GetSessionListRequest))
                return false;

            if (!base.Equals(obj))
                return false;

            GetSessionListRequest sobj = (GetSessionListRequest)obj;

            return true;
        }

        /// <summary>
        /// With no fields of its own, the base hash is the whole hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
