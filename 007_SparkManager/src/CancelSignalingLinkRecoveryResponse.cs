/*
 * The reply to the request above, likewise without fields of its own. Equality and hashing are
 * whatever the base response decides, and the operators add null handling on top.
 */
using System;

namespace SparkManager
{
    /// <summary>
    /// Summary description for CancelSignalingLinkRecoveryResponse.
    /// </summary>
    public class CancelSignalingLinkRecoveryResponse : BaseResponse
    {
        public static bool operator == ( CancelSignalingLinkRecoveryResponse lhs, CancelSignalingLinkRecoveryResponse rhs )
        {
            // Both null is equal and exactly one null is unequal, so Equals is only ever called on
            // a non-null left side.
            if( (object)lhs == null && (object)rhs == null ) 
                return true;
            if( (object)lhs == null || (object)rhs == null ) 
                return false;
            return lhs.Equals( rhs );
        }
        public static bool operator != ( CancelSignalingLinkRecoveryResponse lhs, CancelSignalingLinkRecoveryResponse rhs )
        {
            return !(lhs == rhs);
        }
        public override bool Equals( object obj )
        {
            // Rejects null and foreign types before the base comparison, so base.Equals only sees
            // objects of this type.
            if( (CancelSignalingLinkRecoveryResponse)(obj as CancelSignalingLinkRecoveryResponse) == null )
                return false;
            if( !base.Equals( obj ) )
                return false;
            CancelSignalingLinkRecoveryResponse cObj = (CancelSignalingLinkRecoveryResponse)obj;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
