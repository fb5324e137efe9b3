/*
 * Response counterpart of the request base: carries the client and request ids plus a status code
 * and a reason, written in that order before the subclass properties. Equals compares those four
 * fields, and GetHashCode hashes the serialized XML.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace SparkManager
{
	public class BaseResponse : SparkManager.BaseMessage
	{
        public int clientId = -1;
		public int requestId = -1;
		/// <summary>
		/// Defaults to 0, but Deserialize gives -1 when the statusCode element is absent or not an
		/// integer.
		/// </summary>
		public int statusCode;
		/// <summary>
		/// After Deserialize this is "" rather than null when the reason element is missing,
		/// self-closing or has no closing tag, because GetElement returns an empty string in those
		/// cases.
		/// </summary>
		public string reason;

		public override bool Equals( object obj )
		{
			if(!(obj is BaseResponse))
				return false;

			BaseResponse req = ( BaseResponse ) obj;

            // Strings are compared by value with ==, so a null reason and "" are not equal.
            if (this.clientId == req.clientId &&
                this.requestId == req.requestId &&
				this.statusCode == req.statusCode &&
				this.reason == req.reason)
                return true;
            else
                return false;			
		}
		
		public static bool operator == (BaseResponse lhs, BaseResponse rhs)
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

		public static bool operator != (BaseResponse lhs, BaseResponse rhs)
		{
			return (!(lhs == rhs));
		}

		public override int GetHashCode()
		{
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
			this.statusCode = GetElementAsInt( sXML, "statusCode" );
			this.reason = GetElement( sXML, "reason" );
			DeserializeProperties( sXML );
		}

		public override void Serialize(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteStartDocument();
			xmlWriter.WriteStartElement(null, this.GetType().Name, this.m_sSchemaName);
            if (this.clientId != -1)
                xmlWriter.WriteElementString("clientId", System.Convert.ToString(this.clientId));
			xmlWriter.WriteElementString("requestId", System.Convert.ToString(this.requestId));
			xmlWriter.WriteElementString("statusCode", System.Convert.ToString(this.statusCode));
			xmlWriter.WriteElementString("reason", this.reason);

			SerializeProperties(xmlWriter);

			xmlWriter.WriteEndElement();    // closes the message start element
			xmlWriter.WriteEndDocument();
		}
	}
}
