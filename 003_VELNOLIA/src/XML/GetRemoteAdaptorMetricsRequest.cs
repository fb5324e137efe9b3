// The VELNOLIA.XML GetRemoteAdaptorMetricsRequest, after the SparkManager class of the same name (007 GetRemoteAdaptorMetricsRequest.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	/// <summary>
	/// Names the connection and session whose remote adaptor metrics are asked for. Both ids are
	/// always written as decimal text and always reassigned on read.
	/// </summary>
	public class GetRemoteAdaptorMetricsRequest : BaseRequest
	{
		public int connectionId;
		public int sessionId;


		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
			xmlWriter.WriteElementString("sessionId", Convert.ToString(sessionId));
		}

		public override void DeserializeProperties(string sXML)
		{
			connectionId = GetElementAsInt(sXML, "connectionId");
			sessionId = GetElementAsInt(sXML, "sessionId");
		}	
	}
}
