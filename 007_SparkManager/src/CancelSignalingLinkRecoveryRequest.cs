/*
 * A request with no fields of its own. Its value equality and hash come entirely from the base
 * request, and the operators only add null handling around Equals.
 */
using System;

namespace SparkManager
{
    /// <summary>
    /// Summary description for CancelSignalingLinkRecoveryRequest.
    /// </summary>
    public class CancelSignalingLinkRecoveryRequest : BaseRequest
    {
        public static bool operator == ( CancelSignalingLinkRecoveryRequest lhs, CancelSignalingLinkRecoveryRequest rhs )
        {
            // Two null references count as equal; a null and an object never do.
            if( (object)lhs == null && (object)rhs == null ) 
                return true;
            if( (object)lhs == null || (object)rhs == null ) 
                return false;
            return lhs.Equals( rhs );
        }
        public static bool operator != ( CancelSignalingLinkRecoveryRequest lhs, CancelSignalingLinkRecoveryRequest rhs )
        {
            return !(lhs == rhs);
        }
        public override bool Equals( object obj )
        {
            // `as` yields null for any object that is not this type or a subclass of it, so other
            // message types never compare equal here.
            if( (CancelSignalingLinkRecoveryRequest)(obj as CancelSignalingLinkRecoveryRequest) == null )
                return false;
            if( !base.Equals( obj ) )
                return false;
            CancelSignalingLinkRecoveryRequest cObj = (CancelSignalingLinkRecoveryRequest)obj;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
