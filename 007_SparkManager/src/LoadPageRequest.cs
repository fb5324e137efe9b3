/*
 * Carries the details of a page load in a request: target url, credentials, HTTP method and post
 * body, proxy settings, a response code, a request type text and an operation id. Each field
 * becomes one child element, written and read by name with the base class helpers. Equality needs
 * the base request and every field to match.
 */
using Logger;
using System;
using System.Runtime;
using System.Xml;

namespace SparkManager
{
	public class LoadPageRequest : BaseRequest
	{
		public int operationId;
		public String url;
		public String username;
		public String password;
		public HttpMethodType.TYPE method;
		public String postData;
		public bool UseProxy;
		public String ProxyUrl;
		public int WebServerResponseCode;
		public String RequestType;

		public static bool operator == (LoadPageRequest lhs, LoadPageRequest rhs)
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

		public static bool operator != (LoadPageRequest lhs, LoadPageRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as LoadPageRequest == null)
			{
				return false;
			}

			if (! base.Equals(obj))
			{
				return false;
			}

			LoadPageRequest rhs = (LoadPageRequest) obj;

			if (operationId != rhs.operationId)
			{
				return false;
			}

			// String != compares contents, not references, and two null strings count as equal.
			if (url != rhs.url)
			{
				return false;
			}

			if (username != rhs.username)
			{
				return false;
			}

			if (password != rhs.password)
			{
				return false;
			}

			if (method != rhs.method)
			{
				return false;
			}

			if (postData != rhs.postData)
			{
				return false;
			}

			if (UseProxy != rhs.UseProxy)
			{
				return false;
			}

			if (ProxyUrl != rhs.ProxyUrl)
			{
				return false;
			}

			if (WebServerResponseCode != rhs.WebServerResponseCode)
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
			// Numbers are written as decimal text, so an operationId of 7 becomes "7", matching
			// GetElementAsInt on the way back.
			xmlWriter.WriteElementString("operationId", Convert.ToString(operationId));
			xmlWriter.WriteElementString("url", url);
			xmlWriter.WriteElementString("username", username);
			xmlWriter.WriteElementString("password", password);
			// A method value other than GET or POST writes as an empty string, which
			// GetTypeFromName turns back into UNDEFINED.
			xmlWriter.WriteElementString("method", HttpMethodType.GetNameFromType(method));
			xmlWriter.WriteElementString("postData", postData);
			// The bool goes through WriteBoolElement and must be read with its partner
			// GetElementAsBool so both sides agree on the text form.
			WriteBoolElement(xmlWriter, "UseProxy", UseProxy);
			xmlWriter.WriteElementString("ProxyUrl", ProxyUrl);
			xmlWriter.WriteElementString("WebServerResponseCode", Convert.ToString(WebServerResponseCode));
			xmlWriter.WriteElementString("RequestType", RequestType);
		}

		override public void DeserializeProperties(String sXML)
		{
			operationId = GetElementAsInt(sXML, "operationId");
			url = GetElement(sXML, "url");
			username = GetElement(sXML, "username");
			password = GetElement(sXML, "password");
			// Unrecognized method text, such as "PUT" or "post", yields UNDEFINED rather than an
			// error.
			method = HttpMethodType.GetTypeFromName(GetElement(sXML, "method"));
			postData = GetElement(sXML, "postData");
			UseProxy = GetElementAsBool(sXML, "UseProxy");
			ProxyUrl = GetElement(sXML, "ProxyUrl");
			WebServerResponseCode = GetElementAsInt(sXML, "WebServerResponseCode");
			RequestType = GetElement(sXML, "RequestType");
		}
	}
}
