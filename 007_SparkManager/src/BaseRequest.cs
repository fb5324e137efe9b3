/*
 * Adds a client id and a request id to every request, writing them ahead of the subclass
 * properties and reading them back before DeserializeProperties runs. Equals compares only the two
 * ids, while GetHashCode hashes the full serialized XML text.
 */
using System;
using System.Xml;
using System.IO;

namespace SparkManager
{
	public class BaseRequest : SparkManager.BaseMessage
	{
        /// <summary>
        /// -1 marks an unset client id: Serialize leaves the element out, and GetElementAsInt
        /// returns -1 when the element is missing or not a number, so an unset id survives a round
        /// trip.
        /// </summary>
        public int clientId = -1;
		public int requestId = -1;

		public override bool Equals( object obj )
		{
			if(!(obj is BaseRequest))
				return false;

			BaseRequest req = ( BaseRequest ) obj;

            if (this.clientId == req.clientId && this.requestId == req.requestId)
                return true;
            else
                return false;
		}

		public static bool operator == (BaseRequest lhs, BaseRequest rhs)
		{
			if ((Object) lhs == null && (Object) rhs == null)
			{
				return true;
			}

			if ((Object) lhs == null || (Object) rhs == null)
			{
				return false;
			}

			return (lhs.Equals (rhs));
		}

		public static bool operator != (BaseRequest lhs, BaseRequest rhs)
		{
			return (!(lhs == rhs));
		}

		public override int GetHashCode()
		{
			// Serialize is virtual, so for a subclass the hashed text also holds its
			// SerializeProperties output and the schema namespace.
			StringWriter w = new StringWriter();
			XmlTextWriter writer = new XmlTextWriter(w);
			Serialize(writer);
			writer.Close();

			return (w.ToString().GetHashCode());
		}

		public override void Deserialize( string sXML )
		{
			this.clientId = GetElementAsInt( sXML, "clientId" );
			this.requestId = GetElementAsInt( sXML, "requestId" );
			DeserializeProperties( sXML );
		}

		public override void Serialize(XmlTextWriter xmlWriter)
		{
			if (xmlWriter != null)
			{
				xmlWriter.WriteStartDocument();
				xmlWriter.WriteStartElement(null, this.GetType().Name, this.m_sSchemaName);
                if (this.clientId != -1)
                    xmlWriter.WriteElementString("clientId", System.Convert.ToString(this.clientId));
				xmlWriter.WriteElementString("requestId", System.Convert.ToString(this.requestId));

				SerializeProperties(xmlWriter);

				xmlWriter.WriteEndElement();    // closes the message start element
				xmlWriter.WriteEndDocument();
			}
		}
	}
}
