/*
 * Defines request, response and event messages, each holding public fields and copying them to and
 * from XML. SerializeProperties writes each field as a child element through an XmlTextWriter, and
 * DeserializeProperties reads the same element names back from an XML string using the base-class
 * helpers GetElement, GetElementAsInt and GetElementAsBool. Optional integers come with a matching
 * "Specified" flag: the element is written only when the flag is set, and on reading the flag
 * takes what the helper reports through its ref argument. Equality first calls base.Equals and
 * then compares every field. GetHashCode returns the base value without mixing in any field.
 */
using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
	/// <summary>
	/// Response that carries one EndpointInfo, nested inside a "data" element.
	/// </summary>
	public class GetEndpointInfoResponse : SparkManager.BaseResponse
	{
		public EndpointInfo data;

		/// <summary>
		/// Casting to object compares references, so these null checks do not call this operator
		/// again. Two nulls are equal, exactly one null is unequal, and otherwise the result comes
		/// from Equals.
		/// </summary>
		public static bool operator == (GetEndpointInfoResponse lhs, GetEndpointInfoResponse rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (GetEndpointInfoResponse lhs, GetEndpointInfoResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			// The as-cast gives null for a null argument or another type, and == on two nulls
			// returns true before Equals runs, so those cases return false here before the cast
			// below.
			if(obj as GetEndpointInfoResponse == null)	return false;
			if(!base.Equals(obj))	return false;

			GetEndpointInfoResponse eq = (GetEndpointInfoResponse)obj;
			if(data != eq.data)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// With a null data no element is written at all, so the reader sees the element as
			// missing.
			if(data != null)
			{
				xmlWriter.WriteStartElement(null, "data", null);
				data.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			string sNode;
			sNode = GetElement(sXML, "data");
			// An empty result means there is no data content, and data then keeps its current
			// value, which is null on a freshly constructed object.
			if(sNode != "")
			{
				data = new EndpointInfo();
				data.DeserializeProperties(sNode);
			}
		}
	}
	/// <summary>
	/// Request for debug log output from a named log file, with an optional start and count.
	/// </summary>
	public class GetDebugLogRequest : SparkManager.BaseRequest
	{
		public string logFile;
		public Int32 start;
		public bool startSpecified;
		public Int32 count;
		public bool countSpecified;

		public static bool operator == (GetDebugLogRequest lhs, GetDebugLogRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (GetDebugLogRequest lhs, GetDebugLogRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as GetDebugLogRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			GetDebugLogRequest eq = (GetDebugLogRequest)obj;
			if(logFile != eq.logFile)	return false;
			if(start != eq.start)	return false;
			if(startSpecified != eq.startSpecified)	return false;
			if(count != eq.count)	return false;
			if(countSpecified != eq.countSpecified)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("logFile", logFile);
			// start and count are written only when their flags are set, so start = 0 with
			// startSpecified false sends nothing, while start = 0 with startSpecified true sends
			// an explicit 0.
			if(startSpecified)	xmlWriter.WriteElementString("start", Convert.ToString(start));
			if(countSpecified)	xmlWriter.WriteElementString("count", Convert.ToString(count));
		}

		public override void DeserializeProperties(string sXML)
		{
			// A single flag serves both reads: each GetElementAsInt call sets it through ref, and
			// it is copied into its field before the next call overwrites it. Reordering these
			// lines would attach the wrong flag to a field.
			bool bSpecified = false;
			logFile = GetElement(sXML, "logFile");
			start = GetElementAsInt(sXML, "start", ref bSpecified);
			startSpecified = bSpecified;
			count = GetElementAsInt(sXML, "count", ref bSpecified);
			countSpecified = bSpecified;
		}
	}
	/// <summary>
	/// Response carrying the returned log text together with a count.
	/// </summary>
	public class GetDebugLogResponse : SparkManager.BaseResponse
	{
		public Int32 count;
		public string data;

		public static bool operator == (GetDebugLogResponse lhs, GetDebugLogResponse rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (GetDebugLogResponse lhs, GetDebugLogResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as GetDebugLogResponse == null)	return false;
			if(!base.Equals(obj))	return false;

			GetDebugLogResponse eq = (GetDebugLogResponse)obj;
			if(count != eq.count)	return false;
			if(data != eq.data)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// count is always written, because this class has no presence flag for it, unlike the
			// request.
			xmlWriter.WriteElementString("count", Convert.ToString(count));
			// A null data string leaves out the element, while an empty string still writes one.
			if(data != null)	xmlWriter.WriteElementString("data", data);
		}

		public override void DeserializeProperties(string sXML)
		{
			// This overload of GetElementAsInt takes no flag, so whether count was present is not
			// recorded.
			count = GetElementAsInt(sXML, "count");
			data = GetElement(sXML, "data");
		}
	}
	/// <summary>
	/// Request that turns monitoring of a named log file on or off.
	/// </summary>
	public class SetLogMonitoringRequest : SparkManager.BaseRequest
	{
		public string logFile;
		public bool enabled;

		public static bool operator == (SetLogMonitoringRequest lhs, SetLogMonitoringRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (SetLogMonitoringRequest lhs, SetLogMonitoringRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as SetLogMonitoringRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			SetLogMonitoringRequest eq = (SetLogMonitoringRequest)obj;
			if(logFile != eq.logFile)	return false;
			if(enabled != eq.enabled)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("logFile", logFile);
			// The bool goes through the base helper WriteBoolElement, and DeserializeProperties
			// reads it back with GetElementAsBool, so the two must stay paired.
			WriteBoolElement(xmlWriter, "enabled", enabled);
		}

		public override void DeserializeProperties(string sXML)
		{
			logFile = GetElement(sXML, "logFile");
			enabled = GetElementAsBool(sXML, "enabled");
		}
	}
	/// <summary>
	/// Derives from BaseMessage rather than BaseRequest or BaseResponse, and carries a log file
	/// name together with its new data.
	/// </summary>
	public class LogUpdatedEvent : SparkManager.BaseMessage
	{
		public string logFile;
		public string data;

		public static bool operator == (LogUpdatedEvent lhs, LogUpdatedEvent rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (LogUpdatedEvent lhs, LogUpdatedEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as LogUpdatedEvent == null)	return false;
			if(!base.Equals(obj))	return false;

			LogUpdatedEvent eq = (LogUpdatedEvent)obj;
			if(logFile != eq.logFile)	return false;
			if(data != eq.data)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Both elements are written whether or not the strings are null, unlike the null check
			// in GetDebugLogResponse.
			xmlWriter.WriteElementString("logFile", logFile);
			xmlWriter.WriteElementString("data", data);
		}

		public override void DeserializeProperties(string sXML)
		{
			logFile = GetElement(sXML, "logFile");
			data = GetElement(sXML, "data");
		}
	}
	/// <summary>
	/// Request carrying a single URL string.
	/// </summary>
	public class OpenUrlRequest : SparkManager.BaseRequest
	{
		public string url;

		public static bool operator == (OpenUrlRequest lhs, OpenUrlRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (OpenUrlRequest lhs, OpenUrlRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as OpenUrlRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			OpenUrlRequest eq = (OpenUrlRequest)obj;
			if(url != eq.url)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("url", url);
		}

		public override void DeserializeProperties(string sXML)
		{
			url = GetElement(sXML, "url");
		}
	}
	/// <summary>
	/// Request naming a resource and the URL it goes with; both elements are always written.
	/// </summary>
	public class RefreshResourceRequest : SparkManager.BaseRequest
	{
		public string name;
		public string url;

		public static bool operator == (RefreshResourceRequest lhs, RefreshResourceRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (RefreshResourceRequest lhs, RefreshResourceRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as RefreshResourceRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			RefreshResourceRequest eq = (RefreshResourceRequest)obj;
			if(name != eq.name)	return false;
			if(url != eq.url)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("name", name);
			xmlWriter.WriteElementString("url", url);
		}

		public override void DeserializeProperties(string sXML)
		{
			name = GetElement(sXML, "name");
			url = GetElement(sXML, "url");
		}
	}
	/// <summary>
	/// Request that describes a message box: its texts, its kind, optional priority, timeout and
	/// identifier, and several enum settings.
	/// </summary>
	public class MessageBoxRequest : SparkManager.BaseRequest
	{
		public string text;
		public string titleText;
		public string subTitleText;
		public string infoTitleText;
		public string promptText;
		/// <summary>
		/// Starts at 5, but it is sent only once prioritySpecified is set, and
		/// DeserializeProperties always assigns it. The initializer therefore does not survive a
		/// read.
		/// </summary>
		public Int32 priority = 5;
		public MessageBoxType.TYPE type;
		public bool prioritySpecified;
		public Int32 timeout;
		public bool timeoutSpecified;
		public Int32 identifier;
		public bool identifierSpecified;
		public bool locked;
		public MessageBoxResult.TYPE defaultResult;
		public MessageBoxCategory.TYPE category;
		/// <summary>
		/// The capitalised name is also the XML element name used in both serialize and
		/// deserialize, so changing one means changing all three spots.
		/// </summary>
		public MessageBoxEnhancedCategory.TYPE EnhancedCategory;
		public MessageBoxTextAlignment.TYPE textAlignment;

		public static bool operator == (MessageBoxRequest lhs, MessageBoxRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (MessageBoxRequest lhs, MessageBoxRequest rhs)
		{
			return !(lhs == rhs);
		}

		/// <summary>
		/// The Specified flags are compared as well, so two requests with priority 5 differ when
		/// only one of them has prioritySpecified set.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj as MessageBoxRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			MessageBoxRequest eq = (MessageBoxRequest)obj;
			if(text != eq.text)	return false;
			if(titleText != eq.titleText)	return false;
			if(subTitleText != eq.subTitleText)	return false;
			if(infoTitleText != eq.infoTitleText)	return false;
			if(promptText != eq.promptText)	return false;
			if(type != eq.type)	return false;
			if(priority != eq.priority)	return false;
			if(prioritySpecified != eq.prioritySpecified)	return false;
			if(timeout != eq.timeout)	return false;
			if(timeoutSpecified != eq.timeoutSpecified)	return false;
			if(identifier != eq.identifier)	return false;
			if(identifierSpecified != eq.identifierSpecified)	return false;
			if(locked != eq.locked)	return false;
			if(defaultResult != eq.defaultResult)	return false;
			if(category != eq.category)	return false;
			if(EnhancedCategory != eq.EnhancedCategory)	return false;
			if(textAlignment != eq.textAlignment)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("text", text);
			xmlWriter.WriteElementString("titleText", titleText);
			xmlWriter.WriteElementString("subTitleText", subTitleText);
			xmlWriter.WriteElementString("infoTitleText", infoTitleText);
			xmlWriter.WriteElementString("promptText", promptText);
			// Enum fields go over the wire as names from each enum class's GetNameFromType and
			// come back through GetTypeFromName, so those two mappings must stay inverses of each
			// other.
			xmlWriter.WriteElementString("type", MessageBoxType.GetNameFromType(type));
			// priority, timeout and identifier are written only when flagged. The five text
			// elements and locked are always written.
			if(prioritySpecified)	xmlWriter.WriteElementString("priority", Convert.ToString(priority));
			if(timeoutSpecified)	xmlWriter.WriteElementString("timeout", Convert.ToString(timeout));
			if(identifierSpecified)	xmlWriter.WriteElementString("identifier", Convert.ToString(identifier));
			WriteBoolElement(xmlWriter, "locked", locked);
			xmlWriter.WriteElementString("defaultResult", MessageBoxResult.GetNameFromType(defaultResult));
			xmlWriter.WriteElementString("category", MessageBoxCategory.GetNameFromType(category));
			xmlWriter.WriteElementString("EnhancedCategory", MessageBoxEnhancedCategory.GetNameFromType(EnhancedCategory));
			xmlWriter.WriteElementString("textAlignment", MessageBoxTextAlignment.GetNameFromType(textAlignment));
		}

		public override void DeserializeProperties(string sXML)
		{
			// As in GetDebugLogRequest, one flag is reused for each optional integer and copied
			// out right after its read, before the next read changes it.
			bool bSpecified = false;
			text = GetElement(sXML, "text");
			titleText = GetElement(sXML, "titleText");
			subTitleText = GetElement(sXML, "subTitleText");
			infoTitleText = GetElement(sXML, "infoTitleText");
			promptText = GetElement(sXML, "promptText");
			type = MessageBoxType.GetTypeFromName(GetElement(sXML, "type"));
			priority = GetElementAsInt(sXML, "priority", ref bSpecified);
			prioritySpecified = bSpecified;
			timeout = GetElementAsInt(sXML, "timeout", ref bSpecified);
			timeoutSpecified = bSpecified;
			identifier = GetElementAsInt(sXML, "identifier", ref bSpecified);
			identifierSpecified = bSpecified;
			locked = GetElementAsBool(sXML, "locked");
			defaultResult = MessageBoxResult.GetTypeFromName(GetElement(sXML, "defaultResult"));
			category = MessageBoxCategory.GetTypeFromName(GetElement(sXML, "category"));
			EnhancedCategory = MessageBoxEnhancedCategory.GetTypeFromName(GetElement(sXML, "EnhancedCategory"));
			textAlignment = MessageBoxTextAlignment.GetTypeFromName(GetElement(sXML, "textAlignment"));
		}
	}
	/// <summary>
	/// Response giving the chosen MessageBoxResult and, optionally, an identifier.
	/// </summary>
	public class MessageBoxResponse : SparkManager.BaseResponse
	{
		public MessageBoxResult.TYPE result;
		public Int32 identifier;
		public bool identifierSpecified;

		public static bool operator == (MessageBoxResponse lhs, MessageBoxResponse rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (MessageBoxResponse lhs, MessageBoxResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as MessageBoxResponse == null)	return false;
			if(!base.Equals(obj))	return false;

			MessageBoxResponse eq = (MessageBoxResponse)obj;
			if(result != eq.result)	return false;
			if(identifier != eq.identifier)	return false;
			if(identifierSpecified != eq.identifierSpecified)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("result", MessageBoxResult.GetNameFromType(result));
			// The identifier element is written only when identifierSpecified is set, and
			// DeserializeProperties sets the flag back from the same element.
			if(identifierSpecified)	xmlWriter.WriteElementString("identifier", Convert.ToString(identifier));
		}

		public override void DeserializeProperties(string sXML)
		{
			bool bSpecified = false;
			result = MessageBoxResult.GetTypeFromName(GetElement(sXML, "result"));
			identifier = GetElementAsInt(sXML, "identifier", ref bSpecified);
			identifierSpecified = bSpecified;
		}
	}
	/// <summary>
	/// Request with a single on/off value for the display backlight.
	/// </summary>
	public class SetDisplayBacklightRequest : SparkManager.BaseRequest
	{
		public bool enabled;

		public static bool operator == (SetDisplayBacklightRequest lhs, SetDisplayBacklightRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (SetDisplayBacklightRequest lhs, SetDisplayBacklightRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as SetDisplayBacklightRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			SetDisplayBacklightRequest eq = (SetDisplayBacklightRequest)obj;
			if(enabled != eq.enabled)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			WriteBoolElement(xmlWriter, "enabled", enabled);
		}

		public override void DeserializeProperties(string sXML)
		{
			enabled = GetElementAsBool(sXML, "enabled");
		}
	}
	/// <summary>
	/// Event reporting backlight state, tagged with a client id and a request id.
	/// </summary>
	public class DisplayBacklightStatusEvent : SparkManager.BaseMessage
	{
		public int clientId;
		public int requestId;
		/// <summary>
		/// Defaults to true for a newly built event, but DeserializeProperties overwrites it with
		/// whatever GetElementAsBool returns.
		/// </summary>
		public bool enabled = true;

		public static bool operator == (DisplayBacklightStatusEvent lhs, DisplayBacklightStatusEvent rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (DisplayBacklightStatusEvent lhs, DisplayBacklightStatusEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as DisplayBacklightStatusEvent == null)	return false;
			if(!base.Equals(obj))	return false;

			DisplayBacklightStatusEvent eq = (DisplayBacklightStatusEvent)obj;
			if(clientId != eq.clientId)	return false;
			if(requestId != eq.requestId)	return false;
			if(enabled != eq.enabled)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// clientId and requestId have no presence flags and are always written as decimal
			// strings.
			xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
			xmlWriter.WriteElementString("requestId", Convert.ToString(requestId));
			WriteBoolElement(xmlWriter, "enabled", enabled);
		}

		public override void DeserializeProperties(string sXML)
		{
			clientId = GetElementAsInt(sXML, "clientId");
			requestId = GetElementAsInt(sXML, "requestId");
			enabled = GetElementAsBool(sXML, "enabled");
		}
	}
	/// <summary>
	/// Request with a profile id and credentials; all three elements are always written.
	/// </summary>
	public class VMMLoginRequest : SparkManager.BaseRequest
	{
		public int profileId;
		public string username;
		public string password;

		public static bool operator == (VMMLoginRequest lhs, VMMLoginRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (VMMLoginRequest lhs, VMMLoginRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as VMMLoginRequest == null)	return false;
			if(!base.Equals(obj))	return false;

			VMMLoginRequest eq = (VMMLoginRequest)obj;
			if(profileId != eq.profileId)	return false;
			if(username != eq.username)	return false;
			if(password != eq.password)	return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("profileId", Convert.ToString(profileId));
			xmlWriter.WriteElementString("username", username);
			xmlWriter.WriteElementString("password", password);
		}

		public override void DeserializeProperties(string sXML)
		{
			profileId = GetElementAsInt(sXML, "profileId");
			username = GetElement(sXML, "username");
			password = GetElement(sXML, "password");
		}
	}
	/// <summary>
	/// Response carrying an array of VMMMessageHeader, serialized as "header" children inside a
	/// "list" element.
	/// </summary>
	public class VMMMessageListResponse : SparkManager.BaseResponse
	{
		public SparkManager.VMMMessageHeader[] list;

		public static bool operator == (VMMMessageListResponse lhs, VMMMessageListResponse rhs)
		{
			if((object)lhs == null && (object)rhs == null)	return true;
			if((object)lhs == null || (object)rhs == null)	return false;
			return lhs.Equals(rhs);
		}

		public static bool operator != (VMMMessageListResponse lhs, VMMMessageListResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as VMMMessageListResponse == null)	return false;
			if(!base.Equals(obj))	return false;

			VMMMessageListResponse eq = (VMMMessageListResponse)obj;
			// If exactly one side has a null list the objects differ, and two null lists count as
			// equal.
			if(list == null && eq.list != null || list != null && eq.list == null)	return false;
			if(list != null && eq.list != null)
			{
				if(list.Length != eq.list.Length)	return false;
				// Same length is required, and elements are then compared pairwise in order with
				// VMMMessageHeader's != operator, so the same headers in a different order are
				// unequal.
				for(int i=0;i<list.Length;i++)	if(list[i] != eq.list[i])	return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			if(list != null)
			{
				xmlWriter.WriteStartElement(null, "list", null);
				// Null entries are skipped. A three-element array [a, null, b] writes two headers
				// and reads back as a two-element array.
				foreach(VMMMessageHeader e in list)	if(e != null)
				{
					xmlWriter.WriteStartElement(null, "header", null);
					e.SerializeProperties(xmlWriter);
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Headers are collected into an ArrayList first, because the count is not known until the
		/// scan ends, and then copied into a typed array.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			int nOffset;
			string sNode;
			ArrayList nodeList = new ArrayList();
			nOffset = 0;
			nodeList.Clear();
			string sList = GetElement(sXML, "list");
			// nOffset is passed by ref so each call can resume after the previous match. The loop
			// relies on every call moving it forward, and it stops when GetElement returns an
			// empty string.
			sNode = GetElement(sList, "header", ref nOffset);
			while(sNode != "")
			{
				SparkManager.VMMMessageHeader obj = new SparkManager.VMMMessageHeader();
				obj.DeserializeProperties(sNode);
				nodeList.Add(obj);
				sNode = GetElement(sList, "header", ref nOffset);
			}
			// With no headers found, list is not assigned and stays as it was, null on a new
			// object. A zero-length array therefore writes an empty "list" element but reads back
			// as null.
			if(nodeList.Count>0)
			{
				list = new SparkManager.VMMMessageHeader[nodeList.Count];
				for(int i=0;i<nodeList.Count;i++)	list[i] = (SparkManager.VMMMessageHeader)nodeList[i];
			}
		}
	}
}
