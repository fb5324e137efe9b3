// The VELNOLIA.XML GetRemoteAdaptorMetricsResponse, after the SparkManager class of the same name (007 GetRemoteAdaptorMetricsResponse.cs).
using System.Collections;
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	public class GetRemoteAdaptorMetricsResponse : BaseResponse
	{
		public AudioMediaMetrics audioMediaMetrics;
		public VideoMediaMetrics videoMediaMetrics;


		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Each metrics block is optional, and a null one writes no element. Its own
			// SerializeProperties writes only inner fields, so the wrapper element is written
			// here.
			if (audioMediaMetrics != null)
			{
				xmlWriter.WriteStartElement(null, "audioMediaMetrics", null);
				audioMediaMetrics.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			if (videoMediaMetrics != null)
			{
				xmlWriter.WriteStartElement(null, "videoMediaMetrics", null);
				videoMediaMetrics.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			string temp = GetElement(sXML, "audioMediaMetrics");
			// An empty result means the block is absent and the field keeps its current value;
			// otherwise a new object is built from the inner XML.
			if (temp != "")
			{
				audioMediaMetrics = new AudioMediaMetrics();
				audioMediaMetrics.DeserializeProperties(temp);
			}
			temp = GetElement(sXML, "videoMediaMetrics");
			if (temp != "")
			{
				videoMediaMetrics = new VideoMediaMetrics();
				videoMediaMetrics.DeserializeProperties(temp);
			}
		}	
	}
}
