/*
 * Holds a single fnu string for a response and maps it to one fnu XML element. Equality adds an
 * ordinal comparison of fnu to the base check, and the hash comes from the base alone.
 */
namespace SparkManager
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public class ASTFeatureInvocationResponse : BaseResponse
    {
        public string fnu;

        public static bool operator ==(ASTFeatureInvocationResponse lhs, ASTFeatureInvocationResponse rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ASTFeatureInvocationResponse lhs, ASTFeatureInvocationResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ASTFeatureInvocationResponse))
            {
                return false;
            }
            if (!base.Equals(obj))
            {
                return false;
            }
            ASTFeatureInvocationResponse response = (ASTFeatureInvocationResponse) obj;
            if (this.fnu != response.fnu)
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // This is written unconditionally, so even a null fnu produces an fnu element, just
            // with no text.
            xmlWriter.WriteElementString("fnu", this.fnu);
        }

        public override void DeserializeProperties(string sXML)
        {
            // This is also unconditional, so a message that lacks fnu replaces any earlier value
            // with what GetElement returns.
            this.fnu = this.GetElement(sXML, "fnu");
        }
    }
}
