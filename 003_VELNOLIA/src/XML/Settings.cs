// The VELNOLIA.XML SoftphoneSettings, Value, Parameter, FailureInformation, StringParameter, ConfigData, after the SparkManager class of the same name (007 Settings.cs).
using System;
using System.Collections;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Carries server addresses, LDAP details and dialing prefixes as strings. The two server
    /// addresses are always written, while each LDAP and dialing field is written only when it is
    /// not null.
    /// </summary>
    public class SoftphoneSettings : XMLObject
	{
        public string sipServerAddr;
        public string licenseServerAddr;

        // LDAP
        public string ldapServer;
        /// <summary>
        /// The port is kept as text, not a number, so it is written and read back without any
        /// conversion or range check.
        /// </summary>
        public string ldapServerPort;
        public string ldapTopDN;

        // Dialing properties
        public string dpOutsideLinePrefix;
        public string dpInternationalPrefix;
        public string dpCountryCode;
        public string dpAreaCode;
        public string dpLongDistancePrefix;
        public string dpLocalCallPrefix;


        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // These two lines run whatever the field values are, so a null address is passed
            // straight to WriteElementString.
            xmlWriter.WriteElementString("sipServerAddr", sipServerAddr);
            xmlWriter.WriteElementString("licenseServerAddr", licenseServerAddr);
            if(ldapServer!=null)
            {
                xmlWriter.WriteElementString("ldapServer", ldapServer);
            }
            if(ldapServerPort!=null)
            {
                xmlWriter.WriteElementString("ldapServerPort", ldapServerPort);
            }
            if(ldapTopDN!=null)
            {
                xmlWriter.WriteElementString("ldapTopDN", ldapTopDN);
            }
            if( dpOutsideLinePrefix != null ) xmlWriter.WriteElementString("dpOutsideLinePrefix", dpOutsideLinePrefix);
            if( dpInternationalPrefix != null ) xmlWriter.WriteElementString("dpInternationalPrefix", dpInternationalPrefix);
            if( dpCountryCode != null ) xmlWriter.WriteElementString("dpCountryCode", dpCountryCode);
            if( dpAreaCode != null ) xmlWriter.WriteElementString("dpAreaCode", dpAreaCode);
            if( dpLongDistancePrefix != null ) xmlWriter.WriteElementString("dpLongDistancePrefix", dpLongDistancePrefix);
            if( dpLocalCallPrefix != null ) xmlWriter.WriteElementString("dpLocalCallPrefix", dpLocalCallPrefix);
        }
        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            // Every field is reassigned from a lookup, including those that SerializeProperties
            // skips when null, so no earlier value survives a call. A field that was null when
            // written is later assigned whatever GetElement returns for an absent element.
            sipServerAddr = GetElement(sXML, "sipServerAddr");
            licenseServerAddr = GetElement(sXML, "licenseServerAddr");
            ldapServer = GetElement(sXML, "ldapServer");
            ldapServerPort = GetElement(sXML, "ldapServerPort");
            ldapTopDN = GetElement(sXML, "ldapTopDN");
            dpOutsideLinePrefix = GetElement(sXML, "dpOutsideLinePrefix");
            dpInternationalPrefix = GetElement(sXML, "dpInternationalPrefix");
            dpCountryCode = GetElement(sXML, "dpCountryCode");
            dpAreaCode = GetElement(sXML, "dpAreaCode");
            dpLongDistancePrefix = GetElement(sXML, "dpLongDistancePrefix");
            dpLocalCallPrefix = GetElement(sXML, "dpLocalCallPrefix");
        }
    };

    /// <summary>
    /// Holds at most one value of each kind. The Specified flags decide whether boolValue and
    /// intValue are written, since a bool or int cannot itself show absence, while stringValue uses
    /// null for that.
    /// </summary>
    public class Value : XMLObject
    {
        public bool boolValue;
        public bool boolValueSpecified;
        public int intValue;
        public bool intValueSpecified;
        public string stringValue;


        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Example: with intValueSpecified true and intValue 5, an intValue element holding 5
            // is written. With the flag false, the 5 is left out of the output.
            if( boolValueSpecified ) WriteBoolElement(xmlWriter, "boolValue", boolValue);
            if( intValueSpecified ) xmlWriter.WriteElementString("intValue", Convert.ToString(intValue));
            if( stringValue != null ) xmlWriter.WriteElementString("stringValue", stringValue);
        }

        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            // boolFlag receives the presence result of each lookup through its ref argument. It is
            // copied into the matching Specified flag right after that lookup.
            bool boolFlag = false;

            boolValue = GetElementAsBool(sXML, "boolValue", ref boolFlag);
            boolValueSpecified = boolFlag;

            intValue = GetElementAsInt(sXML, "intValue", ref boolFlag);
            intValueSpecified = boolFlag;

            stringValue = GetElement(sXML, "stringValue");
        }
    };

    /// <summary>
    /// Pairs a name with an optional nested Value, written as a value element that wraps the
    /// Value's own child elements.
    /// </summary>
    public class Parameter : XMLObject
    {
        public string name;
        public Value value;


        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("name", name);
            if( value != null )
            {
                xmlWriter.WriteStartElement(null, "value", null);
                value.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }
        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            name = GetElement(sXML, "name");
            // The nested Value is built only when its lookup is non-empty. Otherwise the value
            // field is not assigned and keeps whatever it held.
            string elem = GetElement(sXML, "value");
            if (elem != "")
            {
                value = new Value();
                value.DeserializeProperties(elem);
            }
        }
    };

    /// <summary>
    /// Names a setting and carries an integer error code, both written unconditionally.
    /// SetSettingsResponse gathers these into its failureInfo list.
    /// </summary>
    public class FailureInformation : XMLObject
    {
        public string name;
        public int error;


        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("name", name);
            // The code is written as decimal text through Convert.ToString and read back with
            // GetElementAsInt.
            xmlWriter.WriteElementString("error", Convert.ToString(error));
        }
        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            name = GetElement(sXML, "name");
            error = GetElementAsInt(sXML, "error");


        }
    };

    /// <summary>
    /// name and alias are optional on output and are written only when not null, while value is
    /// written unconditionally.
    /// </summary>
    public class StringParameter : XMLObject
    {
        public string name;
        public string alias;
        public string value;


        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            if( name != null ) xmlWriter.WriteElementString("name", name);
            if( alias != null ) xmlWriter.WriteElementString("alias", alias);
            xmlWriter.WriteElementString("value", value);
        }
        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            // All three fields are reassigned on every call, whether or not their elements are
            // present.
            name = GetElement(sXML, "name");
            alias = GetElement(sXML, "alias");
            value = GetElement(sXML, "value");
        }
    };

    /// <summary>
    /// A version string plus a list of StringParameter entries, each written inside its own
    /// parameter element.
    /// </summary>
    public class ConfigData : XMLObject
    {
        public string version;
        public StringParameter[] parameter;


        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("version", version);
            // Null entries in the list are skipped, so the list read back can be shorter. A null
            // list writes only the version.
            if( parameter != null )
            {
                
                foreach (StringParameter param in parameter)
                {
                    if (param != null)
                    {
                        xmlWriter.WriteStartElement(null, "parameter", null);
                        param.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }
        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            string tmpStr = "";
            ArrayList tmpStrArray = new ArrayList();
            int iCurPos = 0;
            
            // version is read from the whole text before the parameter loop. iCurPos then goes by
            // ref into each parameter lookup, and the loop ends at the first empty result.
            version = GetElement(sXML, "version");
            tmpStrArray.Clear();
            tmpStr = GetElement(sXML, "parameter", ref iCurPos);
            while (tmpStr != "")
            {
                StringParameter tmpItem = new StringParameter();
                tmpItem.DeserializeProperties(tmpStr);
                tmpStrArray.Add(tmpItem);
                tmpStr = GetElement(sXML, "parameter", ref iCurPos);
            }
            // Example: two parameter elements build a two-entry array in document order. With
            // none, parameter is not assigned and keeps its earlier value.
            if( tmpStrArray.Count>0 )
            {
                parameter = new StringParameter[tmpStrArray.Count];
                for (int cnt=0; cnt<tmpStrArray.Count; cnt++)
                    parameter[cnt] = (StringParameter)tmpStrArray[cnt];
            }

  
        }
    };
}
