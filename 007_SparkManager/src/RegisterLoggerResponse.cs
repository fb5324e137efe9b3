/*
 * A response type that adds no fields of its own, so its equality and hashing come entirely from
 * BaseResponse. It supplies typed == and != operators over that comparison.
 */
using System;

namespace SparkManager
{
    public class RegisterLoggerResponse : BaseResponse
    {
        #region Operators

        /// <summary>
        /// The object casts keep the null checks from re-entering this operator.
        /// </summary>
        public static bool operator ==(RegisterLoggerResponse lhs, RegisterLoggerResponse rhs)
        {
            // If both are null, return true.
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(RegisterLoggerResponse lhs, RegisterLoggerResponse rhs)
        {
            return !(lhs == rhs);
        }
        /// <summary>
        /// Once the type check and base.Equals pass there is nothing more to compare, so for any
        /// RegisterLoggerResponse argument the result equals base.Equals.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false
            if (obj as RegisterLoggerResponse == null)
                return false;

            if (!base.Equals(obj))
                return false;

            RegisterLoggerResponse derivedObj = (RegisterLoggerResponse)obj;

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

    }
}
