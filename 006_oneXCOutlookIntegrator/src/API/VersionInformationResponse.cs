/*
 * Holds a version information response: application and server versions and addresses, license and
 * registration flags, operation mode, an optional SIP contact and a list of modules. Each field is
 * written as an element named after it, booleans through the inherited WriteBoolElement helper,
 * and the modules sit inside a moduleList wrapper with one module element each. Deserialization
 * reads the same names back, then extracts the wrapper and scans it for module elements to rebuild
 * the array. Equality compares the twelve scalar fields, then the module arrays entry by entry.
 */
using System.Xml;
using System.Collections;

namespace oneXCOutlookIntegrator.API
{
	//The VersionInformation command fetches the following information: Product version information

	public class VersionInformationResponse : BaseResponse
	{
		public string applicationVersion;
		public string callServerVersion;
		public string callServerAddress;
		public string callServerUserId;
		public string licenseServerVersion;
		public string licenseServerAddress;
		public string licensedProductId;
		public string licensedProductVersion;
		/// <summary>
		/// Both flags travel through WriteBoolElement and GetElementAsBool rather than
		/// WriteElementString, so their text form is whatever those inherited helpers agree on.
		/// </summary>
		public bool licenseState;
		public bool registrationState;
		public string operationMode;
		public string sipContact;
		public ModuleInformation[] moduleList;

		public static bool operator ==(VersionInformationResponse lhs, VersionInformationResponse rhs) 
		{
			if(((object)lhs == null) && ((object)rhs == null))
				return true;

			if(((object)lhs == null) || ((object)rhs == null))
				return false;

			return lhs.Equals(rhs);
		}

		public static bool operator !=(VersionInformationResponse lhs, VersionInformationResponse rhs) 
		{
			return !(lhs == rhs);		
		}

		public override bool Equals(object obj) 
		{
			if(obj as VersionInformationResponse == null)
				return false;

			if(!base.Equals(obj))
				return false;

			VersionInformationResponse rhs = (VersionInformationResponse)obj;
						
			// Fields are checked in declaration order and the first mismatch returns false;
			// strings compare by value, so null and "" differ.
			if(applicationVersion != rhs.applicationVersion)
				return false;
						
			if(callServerVersion != rhs.callServerVersion)
				return false;
						
			if(callServerAddress != rhs.callServerAddress)
				return false;
						
			if(callServerUserId != rhs.callServerUserId)
				return false;
						
			if(licenseServerVersion != rhs.licenseServerVersion)
				return false;
						
			if(licenseServerAddress != rhs.licenseServerAddress)
				return false;
						
			if(licensedProductId != rhs.licensedProductId)
				return false;
						
			if(licensedProductVersion != rhs.licensedProductVersion)
				return false;
						
			if(licenseState != rhs.licenseState)
				return false;
						
			if(registrationState != rhs.registrationState)
				return false;
						
			if(operationMode != rhs.operationMode)
				return false;
						
			if(sipContact != rhs.sipContact)
				return false;

			// A null module list only equals another null list; an empty array is a distinct
			// value, though it reads back as null after a round trip because no module elements
			// are found.
			if((moduleList == null && rhs.moduleList != null) || (moduleList != null && rhs.moduleList == null))
				return false;

			if(moduleList != null && rhs.moduleList != null)
			{
				if(moduleList.Length != rhs.moduleList.Length)
					return false;
				
				for(int i = 0; i < moduleList.Length; i++)
				{
					if(moduleList[i] != rhs.moduleList[i])
						return false;
				}
			}

			return true;
		}

		public override int GetHashCode() 
		{
			return base.GetHashCode ();
		}
		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter) 
		{
			// Every string except sipContact is written even when null, as an empty element, so a
			// reader sees those names in every response.
			xmlWriter.WriteElementString("applicationVersion", applicationVersion);
			xmlWriter.WriteElementString("callServerVersion", callServerVersion);
			xmlWriter.WriteElementString("callServerAddress", callServerAddress);
			xmlWriter.WriteElementString("callServerUserId", callServerUserId);
			xmlWriter.WriteElementString("licenseServerVersion", licenseServerVersion);
			xmlWriter.WriteElementString("licenseServerAddress", licenseServerAddress);
			xmlWriter.WriteElementString("licensedProductId", licensedProductId);
			xmlWriter.WriteElementString("licensedProductVersion", licensedProductVersion);
			WriteBoolElement(xmlWriter, "licenseState", licenseState);
			WriteBoolElement(xmlWriter, "registrationState", registrationState);
			xmlWriter.WriteElementString("operationMode", operationMode);
			if(sipContact != null)
				xmlWriter.WriteElementString("sipContact", sipContact);

			if(moduleList != null)
			{
				xmlWriter.WriteStartElement(null, "moduleList", null);

				foreach(ModuleInformation item in moduleList)
				{
					// Null modules are dropped, so the deserialized moduleList can be shorter than
					// the one sent and will then compare unequal to it.
					if(item != null)
					{
						xmlWriter.WriteStartElement(null, "module", null);
						item.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}

				xmlWriter.WriteEndElement();
			}
		}
		
		public override void DeserializeProperties(string sXML) 
		{
			int iStart;
			string szTemp = "";
			ArrayList arrTemp = new ArrayList();

			applicationVersion = GetElement(sXML, "applicationVersion");
			callServerVersion = GetElement(sXML, "callServerVersion");
			callServerAddress = GetElement(sXML, "callServerAddress");
			callServerUserId = GetElement(sXML, "callServerUserId");
			licenseServerVersion = GetElement(sXML, "licenseServerVersion");
			licenseServerAddress = GetElement(sXML, "licenseServerAddress");
			licensedProductId = GetElement(sXML, "licensedProductId");
			licensedProductVersion = GetElement(sXML, "licensedProductVersion");
			licenseState = GetElementAsBool(sXML, "licenseState");
			registrationState = GetElementAsBool(sXML, "registrationState");
			operationMode = GetElement(sXML, "operationMode");
			// sipContact is read like the others even though it may be absent; the field gets
			// whatever GetElement returns for a missing element.
			sipContact = GetElement(sXML, "sipContact");

			iStart = 0;
			arrTemp.Clear();
			// Module search is confined to the wrapper's content, with iStart counting from the
			// start of arrayXML.
			string arrayXML = GetElement(sXML, "moduleList");
			szTemp = GetElement(arrayXML, "module", ref iStart);

			while(szTemp != "")
			{
				ModuleInformation arrItem = new ModuleInformation();
				arrItem.DeserializeProperties(szTemp);
				arrTemp.Add(arrItem);
				szTemp = GetElement(arrayXML, "module", ref iStart);
			}

			// If no module is found moduleList is not touched, staying null on a fresh instance or
			// keeping any earlier array if this object is reused.
			if(arrTemp.Count > 0)
			{
				moduleList = new ModuleInformation[arrTemp.Count];
				for(int i1 = 0; i1 < arrTemp.Count; i1++)
				{
					moduleList[i1] = (ModuleInformation)arrTemp[i1];
				}
			}
		}
	}
}
