/*
 * Reports version, address and licence details for the application and its servers, plus
 * registration state and a list of modules. Equality compares every scalar field, then the module
 * arrays by null-ness, length and position. Writing emits the scalars as elements, adding
 * sipContact and the list only when set; the list is a moduleList wrapper holding one module
 * element per entry. Reading pulls the scalars by name, then walks the module elements inside the
 * wrapper and hands each fragment to ModuleInformation to parse.
 */
using System;
using System.Xml;
using System.Collections;

namespace SparkManager
{
	/// <summary>
	/// Summary description for VersionInformationResponse.
	/// </summary>
    public class VersionInformationResponse : BaseResponse
	{
		public string				applicationVersion;
		public string				callServerVersion;
		public string				callServerAddress;
		public string				callServerUserId;
		public string				licenseServerVersion;
		public string				licenseServerAddress;
		public string				licensedProductId;
		public string				licensedProductVersion;
		/// <summary>
		/// The two booleans go through the base bool helpers on both sides rather than through
		/// plain element strings.
		/// </summary>
		public bool					licenseState;
		public bool					registrationState;
		public string				operationMode;
		public string				sipContact;
		/// <summary>
		/// May be null. Reading only replaces it when at least one module is found.
		/// </summary>
		public ModuleInformation[]	moduleList;
		public static bool operator == ( VersionInformationResponse lhs, VersionInformationResponse rhs )
		{
			if( (object)lhs == null && (object)rhs == null ) 
				return true;
			if( (object)lhs == null || (object)rhs == null ) 
				return false;
			return lhs.Equals( rhs );
		}
		public static bool operator != ( VersionInformationResponse lhs, VersionInformationResponse rhs )
		{
			return !(lhs == rhs);
		}
		public override bool Equals( object obj )
		{
			if( (VersionInformationResponse)(obj as VersionInformationResponse) == null )
				return false;
			if( !base.Equals( obj ) )
				return false;
			VersionInformationResponse cObj = (VersionInformationResponse)obj;
			if( applicationVersion != cObj.applicationVersion )
				return false;
			if( callServerVersion != cObj.callServerVersion )
				return false;
			if( callServerAddress != cObj.callServerAddress )
				return false;
			if( callServerUserId != cObj.callServerUserId )
				return false;
			if( licenseServerVersion != cObj.licenseServerVersion )
				return false;
			if( licenseServerAddress != cObj.licenseServerAddress )
				return false;
			if( licensedProductId != cObj.licensedProductId )
				return false;
			if( licensedProductVersion != cObj.licensedProductVersion )
				return false;
			if( licenseState != cObj.licenseState )
				return false;
			if( registrationState != cObj.registrationState )
				return false;
			if( operationMode != cObj.operationMode )
				return false;
			if( sipContact != cObj.sipContact )
				return false;
			// A null list and a non-null one never match, even when the non-null one is empty.
			if( ( moduleList==null && cObj.moduleList!=null ) ||
				( moduleList!=null && cObj.moduleList==null ) )
				return false;
			if( moduleList!=null && cObj.moduleList!=null )
			{
				if( moduleList.Length != cObj.moduleList.Length )
					return false;
				// Pairs are compared by position, so the same modules in a different order make
				// two responses unequal.
				for( int i=0; i<moduleList.Length; i++ )
				{
					if( moduleList[i] != cObj.moduleList[i] )
						return false;
				}
			}
			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("applicationVersion", applicationVersion);
            xmlWriter.WriteElementString("callServerVersion",callServerVersion );
            xmlWriter.WriteElementString("callServerAddress",callServerAddress );
            xmlWriter.WriteElementString("callServerUserId",callServerUserId );
            xmlWriter.WriteElementString("licenseServerVersion", licenseServerVersion );
            xmlWriter.WriteElementString( "licenseServerAddress", licenseServerAddress );
            xmlWriter.WriteElementString( "licensedProductId", licensedProductId );
            xmlWriter.WriteElementString( "licensedProductVersion", licensedProductVersion );
            WriteBoolElement( xmlWriter, "licenseState", licenseState );
            WriteBoolElement( xmlWriter, "registrationState", registrationState );
            xmlWriter.WriteElementString( "operationMode", operationMode );
            // sipContact is skipped when null, while the other strings are always passed to the
            // writer.
            if( sipContact != null )
            {
                xmlWriter.WriteElementString( "sipContact", sipContact );
            }
            if( moduleList != null )
            {
                xmlWriter.WriteStartElement( null, "moduleList", null);
                foreach( ModuleInformation mi in moduleList )
                {
                    // Null entries are dropped, so writing [A, null, B] and reading it back gives
                    // the two-element array [A, B].
                    if( mi != null )
                    {
                        xmlWriter.WriteStartElement( null, "module", null );
                        // Each module writes its own child elements inside the element opened
                        // here, so the start and end calls must stay paired around this call.
                        mi.SerializeProperties( xmlWriter );
                        xmlWriter.WriteEndElement( );
                    }
                }
                xmlWriter.WriteEndElement( );
            }

        }
        public override void DeserializeProperties(string sXML)
        {
            int i;
            string element="";
            ModuleInformation m;
            // Collects parsed modules, because their count is unknown until the scan ends.
            ArrayList a = new ArrayList();

            applicationVersion = GetElement( sXML, "applicationVersion"  );
            callServerVersion = GetElement( sXML, "callServerVersion"  );
            callServerAddress = GetElement( sXML, "callServerAddress"  );
            callServerUserId = GetElement( sXML, "callServerUserId"  );
            licenseServerVersion = GetElement( sXML, "licenseServerVersion"  );
            licenseServerAddress = GetElement( sXML, "licenseServerAddress"  );
            licensedProductId = GetElement( sXML, "licensedProductId"  );
            licensedProductVersion = GetElement( sXML, "licensedProductVersion"  );
            licenseState = GetElementAsBool( sXML, "licenseState" );
            registrationState = GetElementAsBool( sXML, "registrationState" );
            operationMode = GetElement( sXML, "operationMode"  );
            sipContact = GetElement( sXML, "sipContact"  );
            i = 0;
            a.Clear();

            // Module elements are searched only within the moduleList wrapper's text, not the
            // whole message.
            string str = GetElement( sXML, "moduleList" );
            // i holds the scan position that GetElement advances. It starts at zero, and the loop
            // relies on an empty string coming back once no further module follows.
            element = GetElement( str, "module", ref i );
            while( element != "" )
            {
                m = new ModuleInformation();
                m.DeserializeProperties( element );
                a.Add( m );
                element = GetElement( str, "module", ref i );
            }
            // With no modules found, moduleList is left as it was. An empty array is written as an
            // empty wrapper, so it reads back as null on a fresh object.
            if( a.Count > 0 )
            {
                moduleList = new ModuleInformation[a.Count];
                for( int j=0; j<a.Count; j++ )
                {
                    moduleList[j] = (ModuleInformation)a[j];
                }
            }
        }


    }
}
