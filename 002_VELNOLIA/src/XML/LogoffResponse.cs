using System;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Answers a logoff with no fields of its own. Equality is a type check plus the base
    /// comparison, and no property serialization is declared.
    /// </summary>
    public class LogoffResponse : BaseResponse
    {
        #region operators
        /// <summary>
        /// The object casts give reference null checks; null matches only null.
        /// </summary>
        public static bool operator ==(LogoffResponse lhs, LogoffResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(LogoffResponse lhs, LogoffResponse rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// With no fields here, equality rests entirely on the type check and base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as LogoffResponse) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            LogoffResponse rhs = (LogoffResponse)obj;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

    }
}
