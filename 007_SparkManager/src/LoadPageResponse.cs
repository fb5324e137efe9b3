/*
 * Returns the operation id, url and request type text of a page load, each as one child element
 * read back by name. Equality needs the base response and all three fields to match.
 */
using Logger;
using System;
using System.Runtime;
using System.Xml;

namespace SparkManager
{
	public class LoadPageResponse : BaseResponse
	{
		public int operationId;
		public String url;
		public String RequestType;

		public static bool operator == (LoadPageResponse lhs, LoadPageResponse rhs)
		{

			if((System.Object) lhs == null && (System.Object) rhs == null)
			{
				return true;
			}

			if((System.Object) lhs == null || (System.Object) rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator != (LoadPageResponse lhs, LoadPageResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as LoadPageResponse == null)
			{
				return false;
			}

			if (! base.Equals(obj))
			{
				return false;
			}

			LoadPageResponse rhs = (LoadPageResponse) obj;

			// Strings compare by content, so a null url equals only another null url.
			if (operationId != rhs.operationId)
			{
				return false;
			}

			if (url != rhs.url)
			{
				return false;
			}

			if (RequestType != rhs.RequestType)
			{
				return false;
			}

			return true;
		}

		// override object.GetHashCode
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Convert.ToString writes operationId as decimal text, so -1 becomes "-1", for
			// GetElementAsInt to parse.
			xmlWriter.WriteElementString("operationId", Convert.ToString(operationId));
			xmlWriter.WriteElementString("url", url);
			xmlWriter.WriteElementString("RequestType", RequestType);
		}

		override public void DeserializeProperties(String sXML)
		{
			operationId = GetElementAsInt(sXML, "operationId");
			url = GetElement(sXML, "url");
			RequestType = GetElement(sXML, "RequestType");
		}
	}
}
