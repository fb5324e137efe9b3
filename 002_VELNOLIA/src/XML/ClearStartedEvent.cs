/*
 * Declares an event with no fields and no property serialization of its own. Equality reduces to a
 * type check plus the base comparison.
 */
using System;

namespace VELNOLIA.XML
{
    public class ClearStartedEvent : BaseMessage
    {
        #region operators
        /// <summary>
        /// Casts to object so the null tests do not re-enter this operator; null matches only null.
        /// </summary>
        public static bool operator ==(ClearStartedEvent lhs, ClearStartedEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(ClearStartedEvent lhs, ClearStartedEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// With no fields of its own, any two instances are equal whenever base.Equals says so.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as ClearStartedEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            ClearStartedEvent rhs = (ClearStartedEvent)obj;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

    }
}
