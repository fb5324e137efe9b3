using System;
using System.Xml;
using System.IO;

namespace oneXCOutlookIntegrator.API
{
	public class BaseResponse : BaseMessage
	{
		public int clientId = -1;			// Optional (not specified)
		public int requestId = -1;		// Required
		public int statusCode;			// Required
		public string reason;				// Required


		public override bool Equals(object obj)
		{
			if ((obj is BaseResponse) == false)
				return false;

			BaseResponse rhs = (BaseResponse)obj;

			if ((this.clientId == rhs.clientId) &&
				(this.requestId == rhs.requestId) &&
				(this.statusCode == rhs.statusCode) &&
				(this.reason == rhs.reason))
				return (true);

			return false;
		}


		public static bool operator ==(BaseResponse lhs, BaseResponse rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return (true);
			else if (((object)lhs == null) || ((object)rhs == null))
				return (false);

			return lhs.Equals(rhs);
		}


		public static bool operator !=(BaseResponse lhs, BaseResponse rhs)
		{
			return (!(lhs == rhs));
		}


		public override int GetHashCode()
		{
			StringWriter stringWriter = new StringWriter();

			// Serialize the elements and their values to a string
			XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
			this.Serialize(xmlWriter);

			return stringWriter.ToString().GetHashCode();
		}	


		/// <summary>
		/// Convert an XML message to an object
		/// </summary>
		/// <param name="sXML"></param>
		public override void Deserialize(String sXML)
		{				
			this.clientId = GetElementAsInt(sXML, "clientId");
			this.requestId = GetElementAsInt(sXML, "requestId");
			this.statusCode = GetElementAsInt(sXML, "statusCode");
			this.reason = GetElement(sXML, "reason");

			this.DeserializeProperties(sXML);
		}


		/// <summary>
		/// Convert an object to XML
		/// </summary>
		/// <param name="xmlWriter"></param>
		public override void Serialize(XmlTextWriter xmlWriter)
		{
			// Create the XML doc
			xmlWriter.WriteStartDocument();

			// Assign a new start tag, with standard attributes (e.g. XML name space, schema location)
			xmlWriter.WriteStartElement(null, this.GetType().Name, this.m_sSchemaName) ;

			// Only include the clientId if not unset
			if (this.clientId != -1)
				xmlWriter.WriteElementString("clientId", Convert.ToString(this.clientId));
			
			// Serialize the elements and their values to a string
			xmlWriter.WriteElementString("requestId", Convert.ToString(this.requestId));
			xmlWriter.WriteElementString("statusCode", Convert.ToString(this.statusCode));
			xmlWriter.WriteElementString("reason", this.reason);
			this.SerializeProperties(xmlWriter);

			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndDocument();
		}
	}
}
