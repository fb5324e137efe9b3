/*
 * A warning event with no fields of its own. Equality and hashing come from BaseMessage, plus null
 * handling in the operators and a type check in Equals.
 */
using System;

namespace VELNOLIA.XML
{
    public class InactivityWarningEvent : BaseMessage
    {
        public static bool operator == (InactivityWarningEvent lhs, InactivityWarningEvent rhs)
        {
            // The object casts give reference null checks without re-entering this operator.
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (InactivityWarningEvent lhs, InactivityWarningEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // Returns false for null or for an object of any other type.
            if (((obj as InactivityWarningEvent)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            InactivityWarningEvent lhs = (InactivityWarningEvent)obj;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        
        public InactivityWarningEvent()
        {

        }

    }

}
