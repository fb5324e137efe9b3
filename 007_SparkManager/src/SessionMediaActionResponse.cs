/*
 * Acknowledges a media action request and has no fields of its own. Equality rests entirely on
 * BaseResponse, and the class adds no serialization, so whatever the base handles is all it
 * carries.
 */
namespace SparkManager
{
    public class SessionMediaActionResponse : BaseResponse
    {
        
        #region Equals
        public static bool operator == (SessionMediaActionResponse lhs, SessionMediaActionResponse rhs)
        {
            // if both lhs and rhs are NULL then return true
            if (((object)lhs == null) && ((object)rhs == null)) return true;

            // if either lhs or rhs are NULL then return false
            if (((object)lhs == null) || ((object)rhs == null)) return false;

            return lhs.Equals(rhs);
        }
        public static bool operator != (SessionMediaActionResponse lhs, SessionMediaActionResponse rhs)
        {
            return ! (lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            // A null obj or one of another type fails here, through the null-aware == overload.
            if ((obj as SessionMediaActionResponse) == null) return false;
            if (!base.Equals(obj)) return false;

            SessionMediaActionResponse rhs = (SessionMediaActionResponse)obj;

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
