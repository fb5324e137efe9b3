using System;
using System.Xml;

namespace SparkManager
{
	public class StartMetricMonitorRequest : BaseRequest
	{
		public string XPathQuery;
		public MetricSubFrequency.TYPE eventFrequency;

		public static bool operator == (StartMetricMonitorRequest lhs, StartMetricMonitorRequest rhs) 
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

		public static bool operator != (StartMetricMonitorRequest lhs, StartMetricMonitorRequest rhs) 
		{
			return (! (lhs == rhs));
		}

		public override bool Equals(System.Object obj)
		{
			// Two objects cannot be the same if the type is not the same
			if (obj as StartMetricMonitorRequest == null)
			{
				return false;
			}
			// arguments are definitely of StartMetricMonitorRequest type
			
			// Allow base class to check class-specific equality 
			if (! base.Equals(obj))
			{
				return false;
			}
			
			// They haven't decided to be equal, say so
			StartMetricMonitorRequest castObj = (StartMetricMonitorRequest)obj;
			if (XPathQuery != castObj.XPathQuery)
			{
				return false;
			}
			if (eventFrequency != castObj.eventFrequency)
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
			xmlWriter.WriteElementString("XPathQuery", XPathQuery);
			xmlWriter.WriteElementString("eventFrequency", MetricSubFrequency.GetNameFromType(eventFrequency));
		}

		public override void DeserializeProperties(string sXML)
		{
			XPathQuery = GetElement(sXML, "XPathQuery");
			eventFrequency = MetricSubFrequency.GetTypeFromName(GetElement(sXML, "eventFrequency"));
		}	
	}
}
