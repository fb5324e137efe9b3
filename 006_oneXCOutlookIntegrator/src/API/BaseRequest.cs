/*
 * Adds a client id and a request id to the base message. Serialize writes them ahead of the
 * subclass properties and Deserialize reads them back. Equality rests on the two ids alone. Both
 * ids default to -1, meaning unset.
 */
using System;
using System.IO;
using System.Xml;

namespace oneXCOutlookIntegrator.API
{
    public class BaseRequest : BaseMessage
    {
        /// <summary>
        /// -1 marks no client; Serialize then leaves the element out, and Deserialize maps a
        /// missing element back to -1, so a round trip keeps the value.
        /// </summary>
        public int clientId = -1;
        public int requestId = -1;

        public BaseRequest() { }

        public override bool Equals(object obj)
        {
            if (!(obj is BaseRequest))
            {
                return false;
            }
            BaseRequest right = (BaseRequest)obj;
            if (clientId == right.clientId && requestId == right.requestId)
            {
                return true;
            }
            return false;
        }

        public static bool operator ==(BaseRequest lhs, BaseRequest rhs)
        {
            // Casting to object makes these checks compare references instead of calling this
            // operator again.
            if ((object)lhs == null && (object)rhs == null)
            {
                return true;
            }
            if ((object)lhs == null || (object)rhs == null)
            {
                return false;
            }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(BaseRequest lhs, BaseRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override int GetHashCode()
        {
            // Hashes the full serialized text, so properties written by SerializeProperties change
            // the hash as well as the two ids.
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            Serialize(xmlWriter);
            return stringWriter.ToString().GetHashCode();
        }

        public override void Deserialize(string sXML)
        {
            clientId = GetElementAsInt(sXML, "clientId");
            requestId = GetElementAsInt(sXML, "requestId");
            DeserializeProperties(sXML);
        }

        public override void Serialize(XmlTextWriter xmlWriter)
        {
            if (xmlWriter != null)
            {
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement(null, GetType().Name, m_sSchemaName);
                // requestId is always written, even at -1, while clientId is written only when it
                // is set.
                if (clientId != -1)
                {
                    xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
                }
                xmlWriter.WriteElementString("requestId", Convert.ToString(requestId));
                SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
            }
        }
    }
}
