/*
 * Defines request, response, event and data types that travel as XML. Each class writes its public
 * fields as child elements in SerializeProperties and rebuilds them from an XML string in
 * DeserializeProperties, using element-reading helpers inherited from its base class. Arrays are
 * written as repeated elements with the same name. They are read back by calling GetElement with a
 * moving start index until it returns an empty string. Nested objects are wrapped in a named
 * element, and that element's inner text goes to the child's own DeserializeProperties. == and !=
 * handle nulls and then defer to Equals, which checks the runtime type, then base.Equals, then
 * each field in turn.
 */
using System;
using Logger;
using System.Xml;
using System.Collections;
namespace SparkManager
{
	// Request Message
	public class ResetSettingsRequest : BaseRequest
	{
		/// <summary>
		/// Written only when non-null. After a read it holds whatever GetElement returns for the
		/// "type" element.
		/// </summary>
		public string type;
		/// <summary>
		/// Each entry becomes its own "parameter" element, so order is kept through a round trip.
		/// </summary>
		public string[] parameter;
		/// <summary>
		/// Defined through == so the two operators can never disagree.
		/// </summary>
		public static bool operator !=(ResetSettingsRequest lhs, ResetSettingsRequest rhs)
		{
			return !(lhs == rhs);
		}
		public static bool operator ==(ResetSettingsRequest lhs, ResetSettingsRequest rhs)
		{
			// The casts to object force reference comparison with null; using the overloaded ==
			// here would call this operator again.
			if (((object)lhs==null)&&((object)rhs==null))
				return true;
			if (((object)lhs==null)||((object)rhs==null))
				return false;

			// Both sides are non-null here, so the value comparison in Equals is reached only with
			// a real left operand.
			return lhs.Equals(rhs);
		}
		
		public override bool Equals(Object obj)
		{
			// The as-cast yields null both for a null argument and for an object of an unrelated
			// type, so both cases return false.
			if (obj as ResetSettingsRequest == null)
				return false;
			// Fields kept by the base class are compared first; a mismatch there ends the check
			// before any field of this class is looked at.
			if (!base.Equals(obj))
				return false;
			ResetSettingsRequest rhs = (ResetSettingsRequest) obj;
			if(type != rhs.type)
				return false;
			// One array null and the other set counts as unequal; both null counts as equal and
			// skips the element loop.
			if ((parameter == null && rhs.parameter != null) || (parameter != null && rhs.parameter == null))
				return false;
			if ((parameter != null) && (rhs.parameter != null))
			{
				if (parameter.Length != rhs.parameter.Length)
					return false;
				for( int i = 0; i < parameter.Length; ++i)
				{
					// string != compares contents, so two separate arrays holding the same texts
					// in the same order are equal.
					if( parameter[i] != rhs.parameter[i])
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Uses the base hash only, so two objects that differ solely in fields of this class can
		/// share a hash code.
		/// </summary>
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			if (type != null)
				xmlWriter.WriteElementString("type", type);
			// A null array writes nothing. An array of length three writes three sibling
			// "parameter" elements.
			if( parameter != null)
			{
				foreach( string item in parameter)
					xmlWriter.WriteElementString("parameter", item);
			}
		}
		/// <summary>
		/// Reads the scalar first, then gathers every "parameter" element in document order into a
		/// temporary list and copies it into a typed array.
		/// </summary>
		public override void DeserializeProperties(String sXML)
		{
			int startIndex = 0;
			string elementValue = "";
			ArrayList listData = new ArrayList();

			// The overload without a start index reads the "type" element directly and does not
			// touch startIndex.
			type = GetElement(sXML, "type");
			
			startIndex = 0;
			listData.Clear();
			// The ref overload moves startIndex past each match, so repeated calls walk through
			// the elements one by one.
			elementValue = GetElement(sXML, "parameter", ref startIndex);
			// The loop stops at the first call that returns an empty string. An element with empty
			// text therefore also ends the list.
			while( elementValue != "")
			{
				string val = elementValue;
				listData.Add(val);
				elementValue = GetElement(sXML, "parameter", ref startIndex);
			}
			// When no element is found the field is not reset, so it keeps any value it held
			// before this call.
			if( listData.Count > 0)
			{
				parameter = new string[listData.Count];
				for( int i = 0; i<listData.Count; i++)
					parameter[i] = (string) listData[i];
			}
		}
	}

	// Response Message
	public class ResetSettingsResponse : BaseResponse
	{
		/// <summary>
		/// Serialized as one wrapped "failureInfo" element per non-null entry.
		/// </summary>
		public FailureInformation[] failureInfo;
		public static bool operator !=(ResetSettingsResponse lhs, ResetSettingsResponse rhs)
		{
			return !(lhs == rhs);
		}
		public static bool operator ==(ResetSettingsResponse lhs, ResetSettingsResponse rhs)
		{
			if (((object)lhs==null)&&((object)rhs==null))
				return true;
			if (((object)lhs==null)||((object)rhs==null))
				return false;

			return lhs.Equals(rhs);
		}
		
		public override bool Equals(Object obj)
		{
			if (obj as ResetSettingsResponse == null)
				return false;
			if (!base.Equals(obj))
				return false;
			ResetSettingsResponse rhs = (ResetSettingsResponse) obj;
			// Same null rule as the request arrays: exactly one side null means unequal.
			if ((failureInfo == null && rhs.failureInfo != null) || (failureInfo != null && rhs.failureInfo == null))
				return false;

			if ((failureInfo != null) && (rhs.failureInfo != null))
			{
				if (failureInfo.Length != rhs.failureInfo.Length)
					return false;
				for( int i = 0; i < failureInfo.Length; ++i)
				{
					// Elements are compared with the != operator of FailureInformation as that
					// type defines it.
					if( failureInfo[i] != rhs.failureInfo[i])
						return false;
				}
			}
			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			if( failureInfo != null)
			{
				foreach( FailureInformation item in failureInfo)
				{
					// Null entries are skipped, so an array [a, null, b] is written as two
					// elements and reads back with length two.
					if (item != null)
					{
						xmlWriter.WriteStartElement(null, "failureInfo", null);
						item.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}
		public override void DeserializeProperties(String sXML)
		{
			int startIndex = 0;
			string elementValue = "";
			ArrayList listData = new ArrayList();

			startIndex = 0;
			listData.Clear();
			// Each match is the inner XML of one "failureInfo" wrapper. It is handed to a fresh
			// FailureInformation to parse.
			elementValue = GetElement(sXML, "failureInfo", ref startIndex);
			while( elementValue != "")
			{
				// A new instance for every element, so no two array slots share an object.
				FailureInformation val = new FailureInformation();
				val.DeserializeProperties(elementValue);
				listData.Add(val);
				elementValue = GetElement(sXML, "failureInfo", ref startIndex);
			}
			if( listData.Count > 0)
			{
				failureInfo = new FailureInformation[listData.Count];
				for( int i = 0; i<listData.Count; i++)
					failureInfo[i] = (FailureInformation) listData[i];
			}
		}
	}

	// Event Message
	public class TXTGaldeviaAdminFileParsedEvent : BaseMessage
	{
		/// <summary>
		/// Nested object written inside an "avayAdminmenuFile" wrapper, and only when not null.
		/// </summary>
		public GaldeviaAdminMenuFile avayAdminmenuFile;
		public uint index;
		public static bool operator !=(TXTGaldeviaAdminFileParsedEvent lhs, TXTGaldeviaAdminFileParsedEvent rhs)
		{
			return !(lhs == rhs);
		}
		public static bool operator ==(TXTGaldeviaAdminFileParsedEvent lhs, TXTGaldeviaAdminFileParsedEvent rhs)
		{
			if (((object)lhs==null)&&((object)rhs==null))
				return true;
			if (((object)lhs==null)||((object)rhs==null))
				return false;

			return lhs.Equals(rhs);
		}
		
		public override bool Equals(Object obj)
		{
			if (obj as TXTGaldeviaAdminFileParsedEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			TXTGaldeviaAdminFileParsedEvent rhs = (TXTGaldeviaAdminFileParsedEvent) obj;
			// Compared with the != operator of GaldeviaAdminMenuFile as that type defines it.
			if(avayAdminmenuFile != rhs.avayAdminmenuFile)
				return false;
			if(index != rhs.index)
				return false;

			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			if (avayAdminmenuFile != null)
			{
				xmlWriter.WriteStartElement(null, "avayAdminmenuFile", null);
				avayAdminmenuFile.SerializeProperties(xmlWriter);
				xmlWriter.WriteEndElement();
			}
			// index is always written, even when it is zero, and is converted to text with
			// Convert.ToString.
			xmlWriter.WriteElementString("index", System.Convert.ToString(index));
		}
		public override void DeserializeProperties(String sXML)
		{
			// An empty result leaves the field unchanged, so a missing wrapper does not null out
			// an existing object.
			string element = GetElement(sXML, "avayAdminmenuFile");
			if (element != "")
			{
				avayAdminmenuFile = new GaldeviaAdminMenuFile();
				avayAdminmenuFile.DeserializeProperties(element);
			}
			// Read with the unsigned helper to match the uint field.
			index = GetElementAsUInt(sXML, "index");
		}
	}

	// Request Message
	public class GetDefaultSettingsRequest : BaseRequest
	{
		/// <summary>
		/// Repeated "data" elements of plain text, handled like the parameter list of the reset
		/// request.
		/// </summary>
		public string[] data;
		public static bool operator !=(GetDefaultSettingsRequest lhs, GetDefaultSettingsRequest rhs)
		{
			return !(lhs == rhs);
		}
		public static bool operator ==(GetDefaultSettingsRequest lhs, GetDefaultSettingsRequest rhs)
		{
			if (((object)lhs==null)&&((object)rhs==null))
				return true;
			if (((object)lhs==null)||((object)rhs==null))
				return false;

			return lhs.Equals(rhs);
		}
		
		public override bool Equals(Object obj)
		{
			if (obj as GetDefaultSettingsRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
			GetDefaultSettingsRequest rhs = (GetDefaultSettingsRequest) obj;
			if ((data == null && rhs.data != null) || (data != null && rhs.data == null))
				return false;
			if ((data != null) && (rhs.data != null))
			{
				if (data.Length != rhs.data.Length)
					return false;
				for( int i = 0; i < data.Length; ++i)
				{
					if( data[i] != rhs.data[i])
						return false;
				}
			}

			return true;
		}

		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			if( data != null)
			{
				// Items are written without a null check. Whatever WriteElementString does with a
				// null value applies here.
				foreach( string item in data)
					xmlWriter.WriteElementString("data", item);
			}
		}
		public override void DeserializeProperties(String sXML)
		{
			int startIndex = 0;
			string elementValue = "";
			ArrayList listData = new ArrayList();

			startIndex = 0;
			listData.Clear();
			elementValue = GetElement(sXML, "data", ref startIndex);
			// Collects "data" values in document order until GetElement returns an empty string.
			while( elementValue != "")
			{
				string val = elementValue;
				listData.Add(val);
				elementValue = GetElement(sXML, "data", ref startIndex);
			}
			if( listData.Count > 0)
			{
				data = new string[listData.Count];
				for( int i = 0; i<listData.Count; i++)
					data[i] = (string) listData[i];
			}
		}
	}

	// Response Message
	public class GetDefaultSettingsResponse : BaseResponse
	{
		/// <summary>
		/// Nested Parameter objects, each serialized inside its own "data" wrapper.
		/// </summary>
		public Parameter[] data;
		public FailureInformation[] failureInfo;
		public static bool operator !=(GetDefaultSettingsResponse lhs, GetDefaultSettingsResponse rhs)
		{
			return !(lhs == rhs);
		}
		public static bool operator ==(GetDefaultSettingsResponse lhs, GetDefaultSettingsResponse rhs)
		{
			if (((object)lhs==null)&&((object)rhs==null))
				return true;
			if (((object)lhs==null)||((object)rhs==null))
				return false;

			return lhs.Equals(rhs);
		}
		
		public override bool Equals(Object obj)
		{
			if (obj as GetDefaultSettingsResponse == null)
				return false;
			if (!base.Equals(obj))
				return false;
			GetDefaultSettingsResponse rhs = (GetDefaultSettingsResponse) obj;
			// The data array is checked fully before failureInfo, so the first difference found
			// ends the comparison.
			if ((data == null && rhs.data != null) || (data != null && rhs.data == null))
				return false;

			if ((data != null) && (rhs.data != null))
			{
				if (data.Length != rhs.data.Length)
					return false;
				for( int i = 0; i < data.Length; ++i)
				{
					// Compared with the != operator of Parameter as that type defines it.
					if( data[i] != rhs.data[i])
						return false;
				}
			}
			// Same null-versus-non-null rule, applied separately to the second array.
			if ((failureInfo == null && rhs.failureInfo != null) || (failureInfo != null && rhs.failureInfo == null))
				return false;

			if ((failureInfo != null) && (rhs.failureInfo != null))
			{
				if (failureInfo.Length != rhs.failureInfo.Length)
					return false;
				for( int i = 0; i < failureInfo.Length; ++i)
				{
					if( failureInfo[i] != rhs.failureInfo[i])
						return false;
				}
			}
			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			if( data != null)
			{
				// Null entries are skipped, just as with failureInfo below.
				foreach( Parameter item in data)
				{
					if (item != null)
					{
						xmlWriter.WriteStartElement(null, "data", null);
						item.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
			if( failureInfo != null)
			{
				foreach( FailureInformation item in failureInfo)
				{
					if (item != null)
					{
						xmlWriter.WriteStartElement(null, "failureInfo", null);
						item.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}
		public override void DeserializeProperties(String sXML)
		{
			int startIndex = 0;
			string elementValue = "";
			ArrayList listData = new ArrayList();

			// startIndex and the shared list start clean for the first array.
			startIndex = 0;
			listData.Clear();
			elementValue = GetElement(sXML, "data", ref startIndex);
			while( elementValue != "")
			{
				Parameter val = new Parameter();
				val.DeserializeProperties(elementValue);
				listData.Add(val);
				elementValue = GetElement(sXML, "data", ref startIndex);
			}
			if( listData.Count > 0)
			{
				data = new Parameter[listData.Count];
				for( int i = 0; i<listData.Count; i++)
					data[i] = (Parameter) listData[i];
			}
			// Resetting is required because both loops share startIndex and listData. Without it,
			// the search for "failureInfo" would begin where the "data" search stopped, and the
			// list would still hold Parameter objects, so the FailureInformation cast below would
			// fail.
			startIndex = 0;
			listData.Clear();
			elementValue = GetElement(sXML, "failureInfo", ref startIndex);
			while( elementValue != "")
			{
				FailureInformation val = new FailureInformation();
				val.DeserializeProperties(elementValue);
				listData.Add(val);
				elementValue = GetElement(sXML, "failureInfo", ref startIndex);
			}
			if( listData.Count > 0)
			{
				failureInfo = new FailureInformation[listData.Count];
				for( int i = 0; i<listData.Count; i++)
					failureInfo[i] = (FailureInformation) listData[i];
			}
		}
	}

	// Data Type
	public class SearchDirectory : XMLObject
	{
		/// <summary>
		/// Written and read as a decimal integer.
		/// </summary>
		public int id;
		public string name;
		public string address;
		/// <summary>
		/// These initializers only apply to objects built in code. DeserializeProperties assigns
		/// port, searchTimeout and maxEntriesReturned from the XML.
		/// </summary>
		public int port = 389;
		public string userName;
		public string userPassword;
		public string searchRoot;
		public int searchTimeout = 100;
		public int maxEntriesReturned = 50;
		/// <summary>
		/// Stored in XML by name: written with GetNameFromType and read back with GetTypeFromName.
		/// </summary>
		public LDAPBindOptions.TYPE bindOption;
		public int version;
		/// <summary>
		/// Controls whether "version" is written. On read, it is set from the flag the ref overload
		/// reports, so version and this flag move together.
		/// </summary>
		public bool versionSpecified;
		public DirectoryType.TYPE type;
		public static bool operator !=(SearchDirectory lhs, SearchDirectory rhs)
		{
			return !(lhs == rhs);
		}
		public static bool operator ==(SearchDirectory lhs, SearchDirectory rhs)
		{
			if (((object)lhs==null)&&((object)rhs==null))
				return true;
			if (((object)lhs==null)||((object)rhs==null))
				return false;

			return lhs.Equals(rhs);
		}
		
		public override bool Equals(Object obj)
		{
			if (obj as SearchDirectory == null)
				return false;
			if (!base.Equals(obj))
				return false;
			SearchDirectory rhs = (SearchDirectory) obj;

			if(id != rhs.id)
				return false;
			// string != compares text, so this and the other string checks are value comparisons.
			if(name != rhs.name)
				return false;
			if(address != rhs.address)
				return false;
			if(port != rhs.port)
				return false;
			if(userName != rhs.userName)
				return false;
			if(userPassword != rhs.userPassword)
				return false;
			if(searchRoot != rhs.searchRoot)
				return false;
			if(searchTimeout != rhs.searchTimeout)
				return false;
			if(maxEntriesReturned != rhs.maxEntriesReturned)
				return false;
			if(bindOption != rhs.bindOption)
				return false;
			if(version != rhs.version)
				return false;
			if(versionSpecified != rhs.versionSpecified)
				return false;
			if(type != rhs.type)
				return false;

			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			xmlWriter.WriteElementString("id", System.Convert.ToString(id));
			xmlWriter.WriteElementString("name", name);
			xmlWriter.WriteElementString("address", address);
			xmlWriter.WriteElementString("port", System.Convert.ToString(port));
			// Only the two credential fields are optional here. name, address and searchRoot are
			// written even when null.
			if(userName != null)
				xmlWriter.WriteElementString("userName", userName);
			if(userPassword != null)
				xmlWriter.WriteElementString("userPassword", userPassword);
			xmlWriter.WriteElementString("searchRoot", searchRoot);
			xmlWriter.WriteElementString("searchTimeout", System.Convert.ToString(searchTimeout));
			xmlWriter.WriteElementString("maxEntriesReturned", System.Convert.ToString(maxEntriesReturned));
			// The enum is converted to its name so the XML holds text, not a number.
			xmlWriter.WriteElementString("bindOption", LDAPBindOptions.GetNameFromType(bindOption));
			// With versionSpecified false, no "version" element is written at all, even when
			// version is non-zero.
			if(versionSpecified)
				xmlWriter.WriteElementString("version", System.Convert.ToString(version));
			xmlWriter.WriteElementString("type", DirectoryType.GetNameFromType(type));
		}
		public override void DeserializeProperties(String sXML)
		{
			bool valueExists = false;

			id = GetElementAsInt(sXML, "id");
			name = GetElement(sXML, "name");
			address = GetElement(sXML, "address");
			// Any port value in the XML replaces the 389 default.
			port = GetElementAsInt(sXML, "port");
			userName = GetElement(sXML, "userName");
			userPassword = GetElement(sXML, "userPassword");
			searchRoot = GetElement(sXML, "searchRoot");
			searchTimeout = GetElementAsInt(sXML, "searchTimeout");
			maxEntriesReturned = GetElementAsInt(sXML, "maxEntriesReturned");
			bindOption = LDAPBindOptions.GetTypeFromName(GetElement(sXML, "bindOption"));
			// The ref overload sets valueExists to report whether the element was present, which
			// is then copied into versionSpecified.
			version = GetElementAsInt(sXML, "version", ref valueExists);
			versionSpecified = valueExists;
			// Read last. Field order here does not matter because each lookup searches the whole
			// string from its start.
			type = DirectoryType.GetTypeFromName(GetElement(sXML, "type"));
		}
	}

	public class SearchDirectorySettings : XMLObject
	{
		/// <summary>
		/// Each entry is written inside its own "searchDirectories" wrapper, so the element name is
		/// reused once per directory.
		/// </summary>
		public SearchDirectory[] searchDirectories;
		public int currentSearchServerIndex;
		public static bool operator !=(SearchDirectorySettings lhs, SearchDirectorySettings rhs)
		{
			return !(lhs == rhs);
		}
		public static bool operator ==(SearchDirectorySettings lhs, SearchDirectorySettings rhs)
		{
			if (((object)lhs==null)&&((object)rhs==null))
				return true;
			if (((object)lhs==null)||((object)rhs==null))
				return false;

			return lhs.Equals(rhs);
		}
		
		public override bool Equals(Object obj)
		{
			if (obj as SearchDirectorySettings == null)
				return false;
			if (!base.Equals(obj))
				return false;
			SearchDirectorySettings rhs = (SearchDirectorySettings) obj;
			if ((searchDirectories == null && rhs.searchDirectories != null) || (searchDirectories != null && rhs.searchDirectories == null))
				return false;
			if ((searchDirectories != null) && (rhs.searchDirectories != null))
			{
				if (searchDirectories.Length != rhs.searchDirectories.Length)
					return false;
				for( int i = 0; i < searchDirectories.Length; ++i)
				{
					// Uses SearchDirectory's overloaded != operator, so entries are compared field
					// by field rather than by reference.
					if( searchDirectories[i] != rhs.searchDirectories[i])
						return false;
				}
			}
			if(currentSearchServerIndex != rhs.currentSearchServerIndex)
				return false;

			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			if( searchDirectories != null)
			{
				foreach( SearchDirectory item in searchDirectories)
				{
					// Null entries are dropped, so positions in the array can shift after a round
					// trip: [a, null, b] reads back as [a, b].
					if (item != null)
					{
						xmlWriter.WriteStartElement(null, "searchDirectories", null);
						item.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
			// Always written, including zero.
			xmlWriter.WriteElementString("currentSearchServerIndex", System.Convert.ToString(currentSearchServerIndex));
		}
		public override void DeserializeProperties(String sXML)
		{
			int startIndex = 0;
			string elementValue = "";
			ArrayList listData = new ArrayList();

			startIndex = 0;
			listData.Clear();
			// Each wrapper's inner XML is parsed into a new SearchDirectory, in document order.
			elementValue = GetElement(sXML, "searchDirectories", ref startIndex);
			while( elementValue != "")
			{
				SearchDirectory val = new SearchDirectory();
				val.DeserializeProperties(elementValue);
				listData.Add(val);
				elementValue = GetElement(sXML, "searchDirectories", ref startIndex);
			}
			if( listData.Count > 0)
			{
				searchDirectories = new SearchDirectory[listData.Count];
				for( int i = 0; i<listData.Count; i++)
					searchDirectories[i] = (SearchDirectory) listData[i];
			}
			// Read with the non-ref overload, so there is no flag for a missing element.
			currentSearchServerIndex = GetElementAsInt(sXML, "currentSearchServerIndex");
		}
	}
	
	public class VoiceMailIntegrationSettings : XMLObject
	{
		/// <summary>
		/// Written with the inherited bool helper and read back with GetElementAsBool, so the same
		/// text form is used both ways.
		/// </summary>
		public bool enableVoiceMessageIntegration;
		public string voiceMessageType;
		public string voiceMessageNumber;
		public string voiceMessageProgram;
		public string voiceMessageURL;
		public static bool operator !=(VoiceMailIntegrationSettings lhs, VoiceMailIntegrationSettings rhs)
		{
			return !(lhs == rhs);
		}
		public static bool operator ==(VoiceMailIntegrationSettings lhs, VoiceMailIntegrationSettings rhs)
		{
			if (((object)lhs==null)&&((object)rhs==null))
				return true;
			if (((object)lhs==null)||((object)rhs==null))
				return false;

			return lhs.Equals(rhs);
		}
		
		public override bool Equals(Object obj)
		{
			if (obj as VoiceMailIntegrationSettings == null)
				return false;
			if (!base.Equals(obj))
				return false;
			VoiceMailIntegrationSettings rhs = (VoiceMailIntegrationSettings) obj;

			if(enableVoiceMessageIntegration != rhs.enableVoiceMessageIntegration)
				return false;
			if(voiceMessageType != rhs.voiceMessageType)
				return false;
			if(voiceMessageNumber != rhs.voiceMessageNumber)
				return false;
			if(voiceMessageProgram != rhs.voiceMessageProgram)
				return false;
			if(voiceMessageURL != rhs.voiceMessageURL)
				return false;

			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			WriteBoolElement(xmlWriter, "enableVoiceMessageIntegration", enableVoiceMessageIntegration);
			// The four string fields are optional: a null field produces no element.
			if(voiceMessageType != null)
				xmlWriter.WriteElementString("voiceMessageType", voiceMessageType);
			if(voiceMessageNumber != null)
				xmlWriter.WriteElementString("voiceMessageNumber", voiceMessageNumber);
			if(voiceMessageProgram != null)
				xmlWriter.WriteElementString("voiceMessageProgram", voiceMessageProgram);
			if(voiceMessageURL != null)
				xmlWriter.WriteElementString("voiceMessageURL", voiceMessageURL);
		}
		public override void DeserializeProperties(String sXML)
		{
			// Every field is reassigned from the XML, including the optional strings that may not
			// have been written.
			enableVoiceMessageIntegration = GetElementAsBool(sXML, "enableVoiceMessageIntegration");
			voiceMessageType = GetElement(sXML, "voiceMessageType");
			voiceMessageNumber = GetElement(sXML, "voiceMessageNumber");
			voiceMessageProgram = GetElement(sXML, "voiceMessageProgram");
			voiceMessageURL = GetElement(sXML, "voiceMessageURL");
		}
	}

	public class UserAlert : XMLObject
	{
		/// <summary>
		/// Every field of this type is written unconditionally, unlike the optional strings of the
		/// voice mail settings.
		/// </summary>
		public string alertType;
		public bool soundAlert;
		public string soundFile;
		public bool displayAlert;
		public int displayTimer;
		public static bool operator !=(UserAlert lhs, UserAlert rhs)
		{
			return !(lhs == rhs);
		}
		public static bool operator ==(UserAlert lhs, UserAlert rhs)
		{
			if (((object)lhs==null)&&((object)rhs==null))
				return true;
			if (((object)lhs==null)||((object)rhs==null))
				return false;

			return lhs.Equals(rhs);
		}
		
		public override bool Equals(Object obj)
		{
			if (obj as UserAlert == null)
				return false;
			if (!base.Equals(obj))
				return false;
			UserAlert rhs = (UserAlert) obj;

			if(alertType != rhs.alertType)
				return false;
			if(soundAlert != rhs.soundAlert)
				return false;
			if(soundFile != rhs.soundFile)
				return false;
			if(displayAlert != rhs.displayAlert)
				return false;
			if(displayTimer != rhs.displayTimer)
				return false;

			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			xmlWriter.WriteElementString("alertType", alertType);
			// Bools go through the shared helper instead of Convert.ToString, which matches the
			// GetElementAsBool read below.
			WriteBoolElement(xmlWriter, "soundAlert", soundAlert);
			xmlWriter.WriteElementString("soundFile", soundFile);
			WriteBoolElement(xmlWriter, "displayAlert", displayAlert);
			// The integer timer is written as decimal text and read back with GetElementAsInt.
			xmlWriter.WriteElementString("displayTimer", System.Convert.ToString(displayTimer));
		}
		/// <summary>
		/// Each value is looked up by name, so element order in the XML does not matter.
		/// </summary>
		public override void DeserializeProperties(String sXML)
		{
			alertType = GetElement(sXML, "alertType");
			soundAlert = GetElementAsBool(sXML, "soundAlert");
			soundFile = GetElement(sXML, "soundFile");
			displayAlert = GetElementAsBool(sXML, "displayAlert");
			displayTimer = GetElementAsInt(sXML, "displayTimer");
		}
	}

	// Request Message
	public class PelriNexPortalLoginRequest : BaseRequest
	{
		/// <summary>
		/// Compared by text in Equals, along with the password and URL.
		/// </summary>
		public string username;
		public string password;
		public string URL;
		public static bool operator !=(PelriNexPortalLoginRequest lhs, PelriNexPortalLoginRequest rhs)
		{
			return !(lhs == rhs);
		}
		public static bool operator ==(PelriNexPortalLoginRequest lhs, PelriNexPortalLoginRequest rhs)
		{
			if (((object)lhs==null)&&((object)rhs==null))
				return true;
			if (((object)lhs==null)||((object)rhs==null))
				return false;

			return lhs.Equals(rhs);
		}
		
		public override bool Equals(Object obj)
		{
			if (obj as PelriNexPortalLoginRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
			PelriNexPortalLoginRequest rhs = (PelriNexPortalLoginRequest) obj;
			if(username != rhs.username)
				return false;
			if(password != rhs.password)
				return false;
			if(URL != rhs.URL)
				return false;

			return true;
		}

		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			xmlWriter.WriteElementString("username", username);
			// All three fields are written without null checks.
			xmlWriter.WriteElementString("password", password);
			xmlWriter.WriteElementString("URL", URL);
		}
		public override void DeserializeProperties(String sXML)
		{
			// Each field is read independently with the single-element GetElement overload.
			username = GetElement(sXML, "username");
			password = GetElement(sXML, "password");
			URL = GetElement(sXML, "URL");
		}
	}
	public class UserAddress : XMLObject
	{
		/// <summary>
		/// Kept as a string, unlike the integer id of SearchDirectory, so it round-trips as text
		/// with no conversion.
		/// </summary>
		public string	id;
		public string	rowVersion;
		public string	addressString;
		public string	qualifier;
		public string	type;
		public string 	label;					
		public string 	description;
		public static bool operator !=(UserAddress lhs, UserAddress rhs)
		{
			return !(lhs == rhs);
		}

		public static bool operator ==(UserAddress lhs, UserAddress rhs)
		{
			if (((object)lhs==null)&&((object)rhs==null))
				return true;
			if (((object)lhs==null)||((object)rhs==null))
				return false;

			return lhs.Equals(rhs);
		}
		
		public override bool Equals(Object obj)
		{
			if (obj as UserAddress == null)
				return false;
			if (!base.Equals(obj))
				return false;

			UserAddress rhs = (UserAddress) obj;

			if(id != rhs.id)
				return false;
			// rowVersion takes part in equality, so two addresses with the same content but
			// different row versions are unequal.
			if (rowVersion != rhs.rowVersion)
				return false;
			if(addressString != rhs.addressString)
				return false;
			if(qualifier != rhs.qualifier)
				return false;
			if(type != rhs.type)
				return false;
			if(label != rhs.label)
				return false;			
			if(description != rhs.description)
				return false;

			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write Data
			xmlWriter.WriteElementString("id", id);
			// All seven fields are written in declaration order, with no null checks.
			xmlWriter.WriteElementString("rowVersion", rowVersion);
			xmlWriter.WriteElementString("addressString", addressString);
			xmlWriter.WriteElementString("qualifier", qualifier);
			xmlWriter.WriteElementString("type", type);
			xmlWriter.WriteElementString("label", label);			
			xmlWriter.WriteElementString("description", description);
		}

		/// <summary>
		/// Reads each of the seven fields by element name.
		/// </summary>
		public override void DeserializeProperties(string sXML)
		{
			id = GetElement(sXML, "id");
			rowVersion = GetElement(sXML, "rowVersion");
			addressString = GetElement(sXML, "addressString");
			qualifier = GetElement(sXML, "qualifier");
			type = GetElement(sXML, "type");
			label = GetElement(sXML, "label");			
			description = GetElement(sXML, "description");
		}
	}	
}
