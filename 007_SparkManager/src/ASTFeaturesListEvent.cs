/*
 * Describes an event as XML: an optional nested list, plus a serverDown flag and an audixSessionId
 * number that are always written. Serialization nests the list's own properties under a list
 * element, and deserialization reads each of the three values back by name. Equality checks the
 * base first, then the list through its type's != operator, then the two value fields.
 */
namespace SparkManager
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public class ASTFeaturesListEvent : BaseMessage
    {
        public ASTFeatureList list;
        public bool serverDown;
        public int audixSessionId;

        public static bool operator ==(ASTFeaturesListEvent lhs, ASTFeaturesListEvent rhs)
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

        public static bool operator !=(ASTFeaturesListEvent lhs, ASTFeaturesListEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ASTFeaturesListEvent))
            {
                return false;
            }
            if (!base.Equals(obj))
            {
                return false;
            }
            ASTFeaturesListEvent event2 = (ASTFeaturesListEvent) obj;
            if (this.list != event2.list)
            {
                return false;
            }
            if (this.serverDown != event2.serverDown)
            {
                return false;
            }
            if (this.audixSessionId != event2.audixSessionId)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the base hash is used, so list, serverDown and audixSessionId never change the hash
        /// even though Equals compares them.
        /// </summary>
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
            WriteBoolElement(xmlWriter, "serverDown", this.serverDown);
            // Convert.ToString turns the int into text, so 42 becomes the element content 42,
            // which is what GetElementAsInt is given on the way back.
            xmlWriter.WriteElementString("audixSessionId", Convert.ToString(this.audixSessionId));
        }

        public override void DeserializeProperties(string sXML)
        {
            var str = this.GetElement(sXML, "list");
            // An empty result leaves list untouched rather than clearing it, so a reused instance
            // can keep an old list.
            if (str != "")
            {
                this.list = new ASTFeatureList();
                this.list.DeserializeProperties(str);
            }
            this.serverDown = this.GetElementAsBool(sXML, "serverDown");
            this.audixSessionId = this.GetElementAsInt(sXML, "audixSessionId");
        }
    }
}
