using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Reports that several contacts are registered for a user name, along with two booleans:
    /// waitContinueReg and regAttempted. All three values are written on every call and read back
    /// by name. Equality adds these fields to the base comparison.
    /// </summary>
    public class MultipleContactsRegisteredEvent : BaseMessage
    {
        /// <summary>
        /// userName is written without a null check.
        /// </summary>
        public string userName = null;
        public bool waitContinueReg = false;
        public bool regAttempted = false;

        #region operators
        /// <summary>
        /// Comparing through object prevents the null checks from calling this operator
        /// recursively.
        /// </summary>
        public static bool operator ==(MultipleContactsRegisteredEvent lhs, MultipleContactsRegisteredEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(MultipleContactsRegisteredEvent lhs, MultipleContactsRegisteredEvent rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Requires the same type, equal base state, an ordinally equal userName and matching
        /// booleans.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as MultipleContactsRegisteredEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            MultipleContactsRegisteredEvent rhs = (MultipleContactsRegisteredEvent)obj;

            if (userName != rhs.userName)
                return false;

            if (waitContinueReg != rhs.waitContinueReg)
                return false;

            if (regAttempted != rhs.regAttempted)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the base hash, so userName and the two flags do not affect it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("userName", userName);
            // Both booleans go through WriteBoolElement, the same helper the other messages use
            // for their booleans.
            WriteBoolElement(xmlWriter, "waitContinueReg", waitContinueReg);
            WriteBoolElement(xmlWriter, "regAttempted", regAttempted);
        }

        public override void DeserializeProperties(string sXML)
        {
            userName = GetElement(sXML, "userName");

            waitContinueReg = GetElementAsBool(sXML, "waitContinueReg");

            regAttempted = GetElementAsBool(sXML, "regAttempted");
        }
    }
}
