/*
 * Returns an ASTFeatureList in a response and moves it to and from XML under a list element. The
 * element is written only when the list is set. It is read back into a fresh ASTFeatureList only
 * when its content is non-empty. Equality combines the base check with the list type's !=
 * operator.
 */
namespace SparkManager
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public class ASTFeaturesListResponse : BaseResponse
    {
        public ASTFeatureList list;

        /// <summary>
        /// Both sides are cast to object so the null tests do not recurse into this operator. Only
        /// two nulls, or two objects that Equals accepts, compare equal.
        /// </summary>
        public static bool operator ==(ASTFeaturesListResponse lhs, ASTFeaturesListResponse rhs)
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

        public static bool operator !=(ASTFeaturesListResponse lhs, ASTFeaturesListResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ASTFeaturesListResponse))
            {
                return false;
            }
            if (!base.Equals(obj))
            {
                return false;
            }
            ASTFeaturesListResponse response = (ASTFeaturesListResponse) obj;
            if (this.list != response.list)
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
            if (this.list != null)
            {
                xmlWriter.WriteStartElement(null, "list", null);
                this.list.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            var str = this.GetElement(sXML, "list");
            // When the list element is absent or empty, list keeps its previous value.
            if (str != "")
            {
                this.list = new ASTFeatureList();
                this.list.DeserializeProperties(str);
            }
        }
    }
}
