using System;
using System.Xml;

namespace SparkManager
{
	public class GetRemoteAdaptorMetricsRequest : BaseRequest
	{
		public int connectionId;
		public int sessionId;

		public static bool operator == (GetRemoteAdaptorMetricsRequest lhs, GetRemoteAdaptorMetricsRequest rhs) 
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}

			if (((object)lhs == null && (object)rhs != null) || ((object)lhs != null && (object)rhs == null))
			{
				return false;
			}

			return (lhs.Equals(rhs));
		}

		public static bool operator != (GetRemoteAdaptorMetricsRequest lhs, GetRemoteAdaptorMetricsRequest rhs) 
		{
			return (! (lhs == rhs));
		}

		public override bool Equals(System.Object obj)
		{
			// Two objects cannot be the same if the type is not the same
			if (obj as GetRemoteAdaptorMetricsRequest == null)
			{
				return false;
			}
			// arguments are definitely of GetRemoteAdaptorMetricsRequest type
			
			// Allow base class to check class-specific equality 
			if (! base.Equals(obj))
			{
				return false;
			}
			
			// They haven't decided to be equal, say so
			GetRemoteAdaptorMetricsRequest castObj = (GetRemoteAdaptorMetricsRequest)obj;
			if (connectionId != castObj.connectionId)
			{
				return false;
			}
			if (sessionId != castObj.sessionId)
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
