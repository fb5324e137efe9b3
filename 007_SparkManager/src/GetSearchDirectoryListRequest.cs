using System;

namespace SparkManager
{
    public class GetSearchDirectoryListRequest : BaseRequest
    {
        public static bool operator ==(GetSearchDirectoryListRequest lhs, GetSearchDirectoryListRequest rhs)
        {
            // If both are null, return true.
            if (((object)lhs == null) && ((object)rhs == null))
                return true;

            // If one if null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetSearchDirectoryListRequest lhs, GetSearchDirectoryListRequest rhs)
        {

            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj as GetSearchDirectoryListRequest == null) return false;

            if (!base.Equals(obj)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
