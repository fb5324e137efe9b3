/*
 * A response to an info-message request that carries no fields. Equality and hashing come from
 * BaseResponse, with null handling and a type check added here.
 */
using System;

namespace VELNOLIA.XML
{
    public class SendInfoMessageResponse : BaseResponse
    {
        public static bool operator == (SendInfoMessageResponse lhs, SendInfoMessageResponse rhs)
        {
            // Reference null checks through object casts. Both null gives true, and only one null
            // gives false.
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (SendInfoMessageResponse lhs, SendInfoMessageResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // A null argument or any other type returns false.
            if (((obj as SendInfoMessageResponse)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            SendInfoMessageResponse lhs = (SendInfoMessageResponse)obj;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public SendInfoMessageResponse()
        {

        }

    }

}
