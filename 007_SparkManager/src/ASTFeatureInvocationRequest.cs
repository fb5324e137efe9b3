/*
 * Carries one ASTFeature in a request message and converts it to and from XML. Serializing wraps
 * the feature's own properties in a feature element, which is skipped when the field is null.
 * Deserializing pulls that element's content back out and hands it to a new ASTFeature. Equality
 * adds the feature comparison on top of the base type's check.
 */
namespace SparkManager
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public class ASTFeatureInvocationRequest : BaseRequest
    {
        public ASTFeature feature;

        /// <summary>
        /// Both sides are cast to object so the null tests are plain reference checks and do not
        /// call this operator again. Two nulls are equal, one null is not, and otherwise Equals
        /// decides.
        /// </summary>
        public static bool operator ==(ASTFeatureInvocationRequest lhs, ASTFeatureInvocationRequest rhs)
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

        public static bool operator !=(ASTFeatureInvocationRequest lhs, ASTFeatureInvocationRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ASTFeatureInvocationRequest))
            {
                return false;
            }
            if (!base.Equals(obj))
            {
                return false;
            }
            ASTFeatureInvocationRequest request = (ASTFeatureInvocationRequest) obj;
            if (this.feature != request.feature)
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
            if (this.feature != null)
            {
                xmlWriter.WriteStartElement(null, "feature", null);
                this.feature.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            var str = this.GetElement(sXML, "feature");
            // A missing or empty feature element leaves feature as it was instead of setting it to
            // null.
            if (str != "")
            {
                this.feature = new ASTFeature();
                this.feature.DeserializeProperties(str);
            }
        }
    }
}
