/*
 * Defines settings and parameter records that turn their public fields into XML child elements and
 * back, each subclassing XMLObject and overriding SerializeProperties and DeserializeProperties.
 * Writing goes field by field into an XmlTextWriter. Reading pulls each field out of an XML string
 * by element name with the base class's GetElement helpers. Every record also has value equality
 * through Equals plus paired == and != operators, and composite records nest child records inside
 * wrapper elements, delegating to the child's own methods. Three small helper classes map enum
 * values to and from fixed name strings.
 */
using System;
using System.Collections;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Holds the instant-message options: an optional list of quick messages, a display option
    /// string and a history flag. The message list is the only field written inside a wrapper
    /// element.
    /// </summary>
    public class IMSettings : XMLObject
    {
        /// <summary>
        /// May be null. A null array writes no quickIMMessages element. Two instances with null
        /// arrays compare equal, while null against non-null compares unequal.
        /// </summary>
        public string[] quickIMMessages;
        public string contactDisplayOptions;

        /// IM History
        public bool enableIMHistory;
         
        //----------------------------------------------------------------------------
        public static bool operator == (IMSettings lhs, IMSettings rhs) 
        {
            // check for compatible NULL first!
            if( (object)lhs == null && (object)rhs == null ) return true;

            // Exactly one side is null here, because the both-null case has already returned true.
            if( (object)lhs == null || (object)rhs == null ) return false;

            // Both sides are non-null, so the instance Equals does the field-by-field comparison.
            return lhs.Equals(rhs);
        }
        //----------------------------------------------------------------------------
        public static bool operator != (IMSettings lhs, IMSettings rhs) 
        {return !(lhs == rhs);}

        //----------------------------------------------------------------------------
        public override bool Equals (Object obj)
        {
            // for reference equality
            if( (obj as IMSettings) == null ) return false;
    
            // for derived class or class version
            if( !base.Equals (obj) ) return false;
        
            // The earlier null test goes through the overloaded == with a null right side, which
            // returns at its first both-null check without calling Equals, so there is no
            // recursion. By this point obj is known to be an IMSettings, so this cast cannot fail.
            IMSettings rhs = (IMSettings)obj;

            // A null array and a non-null array differ; two nulls fall through as equal.
            if( (quickIMMessages == null && rhs.quickIMMessages != null) ||
                (quickIMMessages != null && rhs.quickIMMessages == null) )
                return false;
            if( quickIMMessages != null && rhs.quickIMMessages != null )
            {
                // Arrays must match in length and at every position, so {"a","b"} and {"b","a"}
                // compare unequal even though they hold the same messages.
                if (quickIMMessages.Length != rhs.quickIMMessages.Length) return false;
                for (int tmpCounter0=0; tmpCounter0<quickIMMessages.Length; tmpCounter0++)
                {
                    // String != compares contents, not references, and treats two null entries as
                    // equal.
                    if (quickIMMessages[tmpCounter0] != rhs.quickIMMessages[tmpCounter0]) return false;
                }
            }
            if( contactDisplayOptions != rhs.contactDisplayOptions ) return false;
            if( enableIMHistory != rhs.enableIMHistory ) return false;

            return true;
        }

        //----------------------------------------------------------------------------
        public override int GetHashCode ()
        {	return base.GetHashCode();	}

        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // A null array writes nothing at all, while an empty array writes an empty
            // quickIMMessages wrapper.
            if( quickIMMessages != null )
            {
                // WriteStartElement with null prefix and namespace opens a plain element. It must
                // be closed by the WriteEndElement below before the next field is written, or the
                // following fields would end up nested inside the wrapper.
                xmlWriter.WriteStartElement(null, "quickIMMessages", null);
                // Each message becomes a message child of the wrapper, in array order.
                foreach( string message in quickIMMessages )
                    xmlWriter.WriteElementString("message", message);
                xmlWriter.WriteEndElement();
            }
            // Unlike the message list, this element is written unconditionally.
            xmlWriter.WriteElementString("contactDisplayOptions", contactDisplayOptions);
            // WriteBoolElement is the base helper used for every bool field in this file, paired
            // with GetElementAsBool on read.
            WriteBoolElement(xmlWriter, "enableIMHistory", enableIMHistory);
        }
        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            string tmpStr = "";
            ArrayList tmpStrArray = new ArrayList();
            // iCurPos is passed by ref so each repeated GetElement call can resume where the
            // previous one ended. It starts at 0 for the first message.
            int iCurPos = 0;
            
            tmpStrArray.Clear();
            // The message scan runs over the wrapper's content rather than the whole XML, so only
            // message elements inside quickIMMessages are collected.
            string elem = GetElement(sXML, "quickIMMessages");
            tmpStr = GetElement(elem, "message", ref iCurPos);
            // An empty result ends the loop; it is the only stop signal, so a message whose
            // content reads back as empty also ends the scan.
            while (tmpStr != "")
            {
                string newStr = tmpStr;
                tmpStrArray.Add(newStr);
                tmpStr = GetElement(elem, "message", ref iCurPos);
            }
            // With no messages collected the field is not assigned, so it keeps whatever value it
            // had before this call; on a fresh instance that is null.
            if( tmpStrArray.Count>0 )
            {
                // The ArrayList is copied into a typed array of exactly Count items. For example,
                // three message elements give a three-element array in the order they were read.
                quickIMMessages = new String[tmpStrArray.Count];
                for (int cnt=0; cnt<tmpStrArray.Count; cnt++)
                    quickIMMessages[cnt] = (String)tmpStrArray[cnt];
            }
            contactDisplayOptions = GetElement(sXML, "contactDisplayOptions");
            enableIMHistory = GetElementAsBool(sXML, "enableIMHistory");
        }
    };
    /// <summary>
    /// Flat record of audio options: a jitter buffer type stored by name, two integers, two gain
    /// strings and five flags, each written as one element with no optional fields.
    /// </summary>
    public class AudioSettings : XMLObject
    {
        /// <summary>
        /// Stored in XML as the name from JitterBufferTypes.GetNameFromType and turned back with
        /// GetTypeFromName, so the type round-trips only if those two mappings agree.
        /// </summary>
        public JitterBufferTypes.TYPE jitterBufferType;
        public int jitterBufferPlayoutDelay;
        public int jitterLowWaterMark;
        public bool enableLowWaterMarkAlgorithm;
        /// <summary>
        /// Both gains are kept as strings and are compared and written verbatim, with no numeric
        /// parsing.
        /// </summary>
        public string receiveGain;
        public string transmitGain;
        public bool fullDuplex;
        public bool echoCancellation;
        public bool comfortNoise;
        public bool ringToInternalPCSoundDevice;

        //----------------------------------------------------------------------------
        public static bool operator == (AudioSettings lhs, AudioSettings rhs) 
        {
            // check for compatible NULL first!
            if( (object)lhs == null && (object)rhs == null ) return true;

            // Same null handling as IMSettings: one null side means unequal, and two nulls were
            // already accepted above.
            if( (object)lhs == null || (object)rhs == null ) return false;

            return lhs.Equals(rhs);
        }
        //----------------------------------------------------------------------------
        public static bool operator != (AudioSettings lhs, AudioSettings rhs) 
        {return !(lhs == rhs);}

        //----------------------------------------------------------------------------
        public override bool Equals (Object obj)
        {
            // for reference equality
            if( (obj as AudioSettings) == null ) return false;
    
            // for derived class or class version
            if( !base.Equals (obj) ) return false;
        
            AudioSettings rhs = (AudioSettings)obj;

            // Every field is compared in turn, and the first difference returns false. All ten
            // fields take part, so a change to any of them makes two instances unequal.
            if( jitterBufferType != rhs.jitterBufferType ) return false;
            if( jitterBufferPlayoutDelay != rhs.jitterBufferPlayoutDelay ) return false;
            if( jitterLowWaterMark != rhs.jitterLowWaterMark ) return false;
            if( enableLowWaterMarkAlgorithm != rhs.enableLowWaterMarkAlgorithm ) return false;
            if( receiveGain != rhs.receiveGain ) return false;
            if( transmitGain != rhs.transmitGain ) return false;
            if( fullDuplex != rhs.fullDuplex ) return false;
            if( echoCancellation != rhs.echoCancellation ) return false;
            if( comfortNoise != rhs.comfortNoise ) return false;
            if( ringToInternalPCSoundDevice != rhs.ringToInternalPCSoundDevice ) return false;

            return true;
        }
        //----------------------------------------------------------------------------
        public override int GetHashCode ()
        {	return base.GetHashCode();	}

        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("jitterBufferType", JitterBufferTypes.GetNameFromType(jitterBufferType));
            // Integers are written as decimal text with Convert.ToString and read back with
            // GetElementAsInt.
            xmlWriter.WriteElementString("jitterBufferPlayoutDelay", Convert.ToString(jitterBufferPlayoutDelay) );
            xmlWriter.WriteElementString("jitterLowWaterMark", Convert.ToString(jitterLowWaterMark));
            WriteBoolElement(xmlWriter, "enableLowWaterMarkAlgorithm", enableLowWaterMarkAlgorithm);
            xmlWriter.WriteElementString("receiveGain", receiveGain );
            xmlWriter.WriteElementString("transmitGain", transmitGain );
            WriteBoolElement(xmlWriter, "fullDuplex", fullDuplex);
            WriteBoolElement(xmlWriter, "echoCancellation", echoCancellation);
            WriteBoolElement(xmlWriter, "comfortNoise", comfortNoise);
            WriteBoolElement(xmlWriter, "ringToInternalPCSoundDevice", ringToInternalPCSoundDevice);
        }
        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            // The element text goes through JitterBufferTypes.GetTypeFromName, so the resulting
            // enum depends on that mapping recognising the stored name.
            jitterBufferType = JitterBufferTypes.GetTypeFromName(GetElement(sXML, "jitterBufferType"));
            jitterBufferPlayoutDelay = GetElementAsInt(sXML ,"jitterBufferPlayoutDelay");
            jitterLowWaterMark = GetElementAsInt(sXML, "jitterLowWaterMark");
            enableLowWaterMarkAlgorithm = GetElementAsBool(sXML, "enableLowWaterMarkAlgorithm");
            receiveGain = GetElement(sXML, "receiveGain");
            transmitGain = GetElement(sXML, "transmitGain");
            fullDuplex = GetElementAsBool(sXML, "fullDuplex");
            echoCancellation = GetElementAsBool(sXML, "echoCancellation");
            comfortNoise = GetElementAsBool(sXML, "comfortNoise");
            ringToInternalPCSoundDevice = GetElementAsBool(sXML, "ringToInternalPCSoundDevice");
        }
    };

    /// <summary>
    /// Server addresses plus directory lookup and dialing-prefix strings. Every field is a string
    /// compared by content, and only the two server addresses are mandatory on write.
    /// </summary>
    public class SoftphoneSettings : XMLObject
	{
        public string sipServerAddr;
        public string licenseServerAddr;

        // LDAP
        public string ldapServer;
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
        public static bool operator == (SoftphoneSettings lhs, SoftphoneSettings rhs) 
        {
            // check for compatible NULL first!
            if( (object)lhs == null && (object)rhs == null ) return true;

            // Same null handling as the other records in this file.
            if( (object)lhs == null || (object)rhs == null ) return false;

            return lhs.Equals(rhs);
        }
        //----------------------------------------------------------------------------
        public static bool operator != (SoftphoneSettings lhs, SoftphoneSettings rhs) 
        {return !(lhs == rhs);}

        //----------------------------------------------------------------------------
        public override bool Equals (Object obj)
        {
            // for reference equality
            if( (obj as SoftphoneSettings) == null ) return false;
    
            // for derived class or class version
            if( !base.Equals (obj) ) return false;
        
            SoftphoneSettings rhs = (SoftphoneSettings)obj;
            
            // String comparisons treat null and null as equal but null and "" as different.
            if( sipServerAddr != rhs.sipServerAddr ) return false;
            if( licenseServerAddr != rhs.licenseServerAddr ) return false;
            if( ldapServer != rhs.ldapServer ) return false;
            if( ldapServerPort != rhs.ldapServerPort ) return false;
            if( ldapTopDN != rhs.ldapTopDN ) return false;
            if( dpOutsideLinePrefix != rhs.dpOutsideLinePrefix ) return false;
            if( dpInternationalPrefix != rhs.dpInternationalPrefix ) return false;
            if( dpCountryCode != rhs.dpCountryCode ) return false;
            if( dpAreaCode != rhs.dpAreaCode ) return false;
            if( dpLongDistancePrefix != rhs.dpLongDistancePrefix ) return false;
            if( dpLocalCallPrefix != rhs.dpLocalCallPrefix ) return false;

            return true;
        }
        //----------------------------------------------------------------------------
        public override int GetHashCode ()
        {	return base.GetHashCode();	}

        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // The two server addresses are always written, even when null.
            xmlWriter.WriteElementString("sipServerAddr", sipServerAddr);
            xmlWriter.WriteElementString("licenseServerAddr", licenseServerAddr);
            // The LDAP and dialing fields are optional: a null field produces no element at all,
            // so a reader of the XML sees it as absent.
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
            // Every field is assigned from its element on read, including those that were skipped
            // on write, so their read-back value is whatever GetElement returns for a missing
            // element.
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
    /// Network quality-of-service options: four flags followed by two integers, all written
    /// unconditionally.
    /// </summary>
    public class QOSSetting : XMLObject
    {
        public bool enableWLANQoS;
        public bool autoDwnlQoSParam;
        public bool useVPN;
        public bool wirelessAdapterPresent;
        public int DSCP;
        public int tag8021p;

        //----------------------------------------------------------------------------
        public static bool operator ==(QOSSetting lhs, QOSSetting rhs)
        {
            // check for compatible NULL first!
            if ((object)lhs == null && (object)rhs == null) return true;

            // Same null handling as the other records in this file.
            if ((object)lhs == null || (object)rhs == null) return false;

            return lhs.Equals(rhs);
        }
        //----------------------------------------------------------------------------
        public static bool operator !=(QOSSetting lhs, QOSSetting rhs)
        { return !(lhs == rhs); }

        //----------------------------------------------------------------------------
        public override bool Equals(Object obj)
        {
            // for reference equality
            if ((obj as QOSSetting) == null) return false;

            // for derived class or class version
            if (!base.Equals(obj)) return false;

            QOSSetting rhs = (QOSSetting)obj;

            // All six fields are compared in declaration order; the first mismatch returns false.
            if (enableWLANQoS != rhs.enableWLANQoS) return false;
            if (autoDwnlQoSParam != rhs.autoDwnlQoSParam) return false;
            if (useVPN != rhs.useVPN) return false;
            if (wirelessAdapterPresent != rhs.wirelessAdapterPresent) return false;
            if (DSCP != rhs.DSCP) return false;
            if (tag8021p != rhs.tag8021p) return false;
            return true;
        }
        //----------------------------------------------------------------------------
        public override int GetHashCode()
        { return base.GetHashCode(); }

        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            WriteBoolElement(xmlWriter, "enableWLANQoS", enableWLANQoS);
            WriteBoolElement(xmlWriter, "autoDwnlQoSParam", autoDwnlQoSParam);
            WriteBoolElement(xmlWriter, "useVPN", useVPN);
            WriteBoolElement(xmlWriter, "wirelessAdapterPresent", wirelessAdapterPresent);
            // Both integers are written unconditionally as decimal text.
            xmlWriter.WriteElementString("DSCP", Convert.ToString(DSCP));
            xmlWriter.WriteElementString("tag8021p", Convert.ToString(tag8021p));
        }
        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            enableWLANQoS = GetElementAsBool(sXML, "enableWLANQoS");
            autoDwnlQoSParam = GetElementAsBool(sXML, "autoDwnlQoSParam");
            useVPN = GetElementAsBool(sXML, "useVPN");
            wirelessAdapterPresent = GetElementAsBool(sXML, "wirelessAdapterPresent");
            // The integers are read back with GetElementAsInt, mirroring the decimal text written
            // by SerializeProperties.
            DSCP = GetElementAsInt(sXML, "DSCP");
            tag8021p = GetElementAsInt(sXML, "tag8021p");
        }
    };
    /// <summary>
    /// A value that can carry a bool, an int and a string, each optional. The two Specified flags
    /// record whether the bool and the int are present, while the string uses null for absent.
    /// </summary>
    public class Value : XMLObject
    {
        public bool boolValue;
        /// <summary>
        /// Serialization writes boolValue only when this is true; intValueSpecified plays the same
        /// role for intValue.
        /// </summary>
        public bool boolValueSpecified;
        public int intValue;
        public bool intValueSpecified;
        public string stringValue;

        //----------------------------------------------------------------------------
        public static bool operator == (Value lhs, Value rhs) 
        {
            // check for compatible NULL first!
            if( (object)lhs == null && (object)rhs == null ) return true;

            if( (object)lhs == null || (object)rhs == null ) return false;

            return lhs.Equals(rhs);
        }
        //----------------------------------------------------------------------------
        public static bool operator != (Value lhs, Value rhs) 
        {return !(lhs == rhs);}

        //----------------------------------------------------------------------------
        public override bool Equals (Object obj)
        {
            // for reference equality
            if( (obj as Value) == null ) return false;
    
            // for derived class or class version
            if( !base.Equals (obj) ) return false;
        
            Value rhs = (Value)obj;

            // The flags are compared as well as the values. Two values with the same boolValue but
            // different boolValueSpecified are unequal, and an unspecified boolValue still takes
            // part in the comparison.
            if( boolValue != rhs.boolValue ) return false;
            if( boolValueSpecified != rhs.boolValueSpecified ) return false;
            if( intValue != rhs.intValue ) return false;
            if( intValueSpecified != rhs.intValueSpecified ) return false;
            if( stringValue != rhs.stringValue ) return false;

            return true;
        }
        //----------------------------------------------------------------------------
        public override int GetHashCode ()
        {	return base.GetHashCode();	}

        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Example: boolValueSpecified false, intValueSpecified true with intValue 5, and
            // stringValue null write a single intValue element containing 5; the other two fields
            // are omitted.
            if( boolValueSpecified ) WriteBoolElement(xmlWriter, "boolValue", boolValue);
            if( intValueSpecified ) xmlWriter.WriteElementString("intValue", Convert.ToString(intValue));
            if( stringValue != null ) xmlWriter.WriteElementString("stringValue", stringValue);
        }

        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            // One local flag is reused for both lookups. Its value right after each call is copied
            // into the matching Specified field before the next call can change it.
            bool boolFlag = false;

            // The ref overload leaves boolFlag set by this call, and that becomes
            // boolValueSpecified, so the flag read here drives whether the bool is written out
            // again.
            boolValue = GetElementAsBool(sXML, "boolValue", ref boolFlag);
            boolValueSpecified = boolFlag;

            intValue = GetElementAsInt(sXML, "intValue", ref boolFlag);
            intValueSpecified = boolFlag;

            // stringValue has no flag; on write its presence is decided only by a null check.
            stringValue = GetElement(sXML, "stringValue");
        }
    };
    /// <summary>
    /// Pairs a name with an optional nested Value. It is written as a name element followed by a
    /// value wrapper that holds the Value's own elements.
    /// </summary>
    public class Parameter : XMLObject
    {
        public string name;
        /// <summary>
        /// May be null; a null value writes no value wrapper.
        /// </summary>
        public Value value;

        //----------------------------------------------------------------------------
        public static bool operator == (Parameter lhs, Parameter rhs) 
        {
            // check for compatible NULL first!
            if( (object)lhs == null && (object)rhs == null ) return true;

            // Same null handling as the other records in this file.
            if( (object)lhs == null || (object)rhs == null ) return false;

            return lhs.Equals(rhs);
        }
        //----------------------------------------------------------------------------
        public static bool operator != (Parameter lhs, Parameter rhs) 
        {return !(lhs == rhs);}

        //----------------------------------------------------------------------------
        public override bool Equals (Object obj)
        {
            // for reference equality
            if( (obj as Parameter) == null ) return false;
    
            // for derived class or class version
            if( !base.Equals (obj) ) return false;
        
            Parameter rhs = (Parameter)obj;

            if( name != rhs.name ) return false;
            // Uses Value's overloaded !=, so two null values are equal, and otherwise the nested
            // fields are compared through Value.Equals rather than by reference.
            if( value != rhs.value ) return false;

            return true;
        }
        //----------------------------------------------------------------------------
        public override int GetHashCode ()
        {	return base.GetHashCode();	}

        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("name", name);
            if( value != null )
            {
                xmlWriter.WriteStartElement(null, "value", null);
                // The Value writes its elements directly into the open value element; Value itself
                // adds no extra wrapper, so this one is needed for the read side to find it.
                value.SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }
        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            name = GetElement(sXML, "name");
            // The value element's content is extracted and handed to a new Value, mirroring the
            // wrapper written by SerializeProperties.
            string elem = GetElement(sXML, "value");
            // An empty result leaves value unassigned, so it keeps its previous reference, which
            // is null on a fresh instance.
            if (elem != "")
            {
                value = new Value();
                value.DeserializeProperties(elem);
            }
        }
    };
    /// <summary>
    /// Same layout and logic as Parameter, but keyed by an integer id instead of a name.
    /// </summary>
    public class ParameterById : XMLObject
    {
        public int id;
        public Value value;

        //----------------------------------------------------------------------------
        public static bool operator == (ParameterById lhs, ParameterById rhs) 
        {
            // check for compatible NULL first!
            if( (object)lhs == null && (object)rhs == null ) return true;

            if( (object)lhs == null || (object)rhs == null ) return false;

            return lhs.Equals(rhs);
        }
        //----------------------------------------------------------------------------
        public static bool operator != (ParameterById lhs, ParameterById rhs) 
        {return !(lhs == rhs);}

        //----------------------------------------------------------------------------
        public override bool Equals (Object obj)
        {
            // for reference equality
            if( (obj as ParameterById) == null ) return false;
    
            // for derived class or class version
            if( !base.Equals (obj) ) return false;
        
            ParameterById rhs = (ParameterById)obj;

            if( id != rhs.id ) return false;
            // Again uses the overloaded Value operator, so null handling and deep comparison work
            // as in Parameter.
            if( value != rhs.value ) return false;

            return true;
        }
        //----------------------------------------------------------------------------
        public override int GetHashCode ()
        {	return base.GetHashCode();	}

        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("id", Convert.ToString(id));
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
            // The id is read as an integer, mirroring the decimal text written by
            // Convert.ToString.
            id = GetElementAsInt(sXML, "id");
            string elem = GetElement(sXML, "value");
            if (elem != "")
            {
                value = new Value();
                value.DeserializeProperties(elem);
            }
        }
    };
    /// <summary>
    /// A name with an integer error code, both always written and both compared in Equals.
    /// </summary>
    public class FailureInformation : XMLObject
    {
        public string name;
        public int error;

        //----------------------------------------------------------------------------
        public static bool operator == (FailureInformation lhs, FailureInformation rhs) 
        {
            // check for compatible NULL first!
            if( (object)lhs == null && (object)rhs == null ) return true;

            if( (object)lhs == null || (object)rhs == null ) return false;

            return lhs.Equals(rhs);
        }
        //----------------------------------------------------------------------------
        public static bool operator != (FailureInformation lhs, FailureInformation rhs) 
        {return !(lhs == rhs);}

        //----------------------------------------------------------------------------
        public override bool Equals (Object obj)
        {
            // for reference equality
            if( (obj as FailureInformation) == null ) return false;
    
            // for derived class or class version
            if( !base.Equals (obj) ) return false;
        
            FailureInformation rhs = (FailureInformation)obj;

            if( name != rhs.name ) return false;
            if( error != rhs.error ) return false;

            return true;
        }
        //----------------------------------------------------------------------------
        public override int GetHashCode ()
        {	return base.GetHashCode();	}

        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("name", name);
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
    /// A name, alias and value, all strings. Name and alias are optional on write, while value is
    /// always written.
    /// </summary>
    public class StringParameter : XMLObject
    {
        public string name;
        public string alias;
        public string value;

        //----------------------------------------------------------------------------
        public static bool operator == (StringParameter lhs, StringParameter rhs) 
        {
            // check for compatible NULL first!
            if( (object)lhs == null && (object)rhs == null ) return true;

            if( (object)lhs == null || (object)rhs == null ) return false;

            return lhs.Equals(rhs);
        }
        //----------------------------------------------------------------------------
        public static bool operator != (StringParameter lhs, StringParameter rhs) 
        {return !(lhs == rhs);}

        //----------------------------------------------------------------------------
        public override bool Equals (Object obj)
        {
            // for reference equality
            if( (obj as StringParameter) == null ) return false;
    
            // for derived class or class version
            if( !base.Equals (obj) ) return false;
        
            StringParameter rhs = (StringParameter)obj;

            if( name != rhs.name ) return false;
            if( alias != rhs.alias ) return false;
            if( value != rhs.value ) return false;

            return true;
        }
        //----------------------------------------------------------------------------
        public override int GetHashCode ()
        {	return base.GetHashCode();	}

        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Example: name "x", alias null and value "1" write only the name and value elements.
            if( name != null ) xmlWriter.WriteElementString("name", name);
            if( alias != null ) xmlWriter.WriteElementString("alias", alias);
            xmlWriter.WriteElementString("value", value);
        }
        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            name = GetElement(sXML, "name");
            alias = GetElement(sXML, "alias");
            // All three fields are read back by element name, whichever of them were actually
            // written.
            value = GetElement(sXML, "value");
        }
    };
    /// <summary>
    /// A version string plus a list of StringParameter entries. Each entry is written as its own
    /// parameter element directly under the record, with no wrapper around the list.
    /// </summary>
    public class ConfigData : XMLObject
    {
        public string version;
        /// <summary>
        /// May be null, and may contain null entries, which serialization skips.
        /// </summary>
        public StringParameter[] parameter;

        //----------------------------------------------------------------------------
        public static bool operator == (ConfigData lhs, ConfigData rhs) 
        {
            // check for compatible NULL first!
            if( (object)lhs == null && (object)rhs == null ) return true;

            if( (object)lhs == null || (object)rhs == null ) return false;

            return lhs.Equals(rhs);
        }
        //----------------------------------------------------------------------------
        public static bool operator != (ConfigData lhs, ConfigData rhs) 
        {return !(lhs == rhs);}

        //----------------------------------------------------------------------------
        public override bool Equals (Object obj)
        {
            // for reference equality
            if( (obj as ConfigData) == null ) return false;
    
            // for derived class or class version
            if( !base.Equals (obj) ) return false;
        
            ConfigData rhs = (ConfigData)obj;

            if( version != rhs.version ) return false;
            if( (parameter == null && rhs.parameter != null) ||
                (parameter != null && rhs.parameter == null) )
                return false;
            if( parameter != null && rhs.parameter != null )
            {
                if (parameter.Length != rhs.parameter.Length) return false;
                for (int tmpCounter0=0; tmpCounter0<parameter.Length; tmpCounter0++)
                {
                    // Both elements are typed StringParameter, so this uses its overloaded !=.
                    // Null entries at the same index match, and non-null pairs are compared field
                    // by field.
                    if (parameter[tmpCounter0] != rhs.parameter[tmpCounter0]) return false;
                }
            }

            return true;
        }
        //----------------------------------------------------------------------------
        public override int GetHashCode ()
        {	return base.GetHashCode();	}

        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("version", version);
            if( parameter != null )
            {
                
                foreach (StringParameter param in parameter)
                {
                    // Null entries are skipped, so an array like {a, null, b} writes two parameter
                    // elements and reads back as a two-element array that no longer equals the
                    // original.
                    if (param != null)
                    {
                        // Each entry gets its own parameter wrapper and writes its fields inside
                        // it, which is what lets the read side split the entries apart.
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
            
            // The version lookup uses the plain overload, leaving iCurPos at 0 for the parameter
            // scan.
            version = GetElement(sXML, "version");
            tmpStrArray.Clear();
            // Each match's content is parsed into a new StringParameter before the next scan step.
            // The loop stops at the first empty result.
            tmpStr = GetElement(sXML, "parameter", ref iCurPos);
            while (tmpStr != "")
            {
                StringParameter tmpItem = new StringParameter();
                tmpItem.DeserializeProperties(tmpStr);
                tmpStrArray.Add(tmpItem);
                tmpStr = GetElement(sXML, "parameter", ref iCurPos);
            }
            // With no parameter elements the array is not assigned and keeps its previous value.
            if( tmpStrArray.Count>0 )
            {
                parameter = new StringParameter[tmpStrArray.Count];
                for (int cnt=0; cnt<tmpStrArray.Count; cnt++)
                    parameter[cnt] = (StringParameter)tmpStrArray[cnt];
            }

  
        }
    };


    /// <summary>
    /// Holds three independent string arrays, written as flat runs of repeated elements, one run
    /// per array, with no wrapper elements.
    /// </summary>
    public class GaldeviaAdminMenuFile : XMLObject
    {
        /// <summary>
        /// Each array may be null. The arrays are compared, written and read independently, and
        /// nothing ties their lengths together.
        /// </summary>
        public string[] avayaadminmenutype;
        public string[] avayaadminmenulabel;
        public string[] avayaadminmenudata;


        //----------------------------------------------------------------------------
        public static bool operator == (GaldeviaAdminMenuFile lhs, GaldeviaAdminMenuFile rhs) 
        {
            // check for compatible NULL first!
            if( (object)lhs == null && (object)rhs == null ) return true;

            if( (object)lhs == null || (object)rhs == null ) return false;

            return lhs.Equals(rhs);
        }
        //----------------------------------------------------------------------------
        public static bool operator != (GaldeviaAdminMenuFile lhs, GaldeviaAdminMenuFile rhs) 
        {return !(lhs == rhs);}

        //----------------------------------------------------------------------------
        public override bool Equals (Object obj)
        {
            // for reference equality
            if( (obj as GaldeviaAdminMenuFile) == null ) return false;
    
            // for derived class or class version
            if( !base.Equals (obj) ) return false;
        
            GaldeviaAdminMenuFile rhs = (GaldeviaAdminMenuFile)obj;

            // Each array gets the same null, length and per-position check, in declaration order;
            // the first mismatch returns false.
            if( (avayaadminmenutype == null && rhs.avayaadminmenutype != null) ||
                (avayaadminmenutype != null && rhs.avayaadminmenutype == null) )
                return false;
            if( avayaadminmenutype != null && rhs.avayaadminmenutype != null )
            {
                if (avayaadminmenutype.Length != rhs.avayaadminmenutype.Length) return false;
                for (int tmpCounter0=0; tmpCounter0<avayaadminmenutype.Length; tmpCounter0++)
                {
                    if (avayaadminmenutype[tmpCounter0] != rhs.avayaadminmenutype[tmpCounter0]) return false;
                }
            }
            if( (avayaadminmenulabel == null && rhs.avayaadminmenulabel != null) ||
                (avayaadminmenulabel != null && rhs.avayaadminmenulabel == null) )
                return false;
            if( avayaadminmenulabel != null && rhs.avayaadminmenulabel != null )
            {
                if (avayaadminmenulabel.Length != rhs.avayaadminmenulabel.Length) return false;
                for (int tmpCounter0=0; tmpCounter0<avayaadminmenulabel.Length; tmpCounter0++)
                {
                    if (avayaadminmenulabel[tmpCounter0] != rhs.avayaadminmenulabel[tmpCounter0]) return false;
                }
            }
            if( (avayaadminmenudata == null && rhs.avayaadminmenudata != null) ||
                (avayaadminmenudata != null && rhs.avayaadminmenudata == null) )
                return false;
            if( avayaadminmenudata != null && rhs.avayaadminmenudata != null )
            {
                if (avayaadminmenudata.Length != rhs.avayaadminmenudata.Length) return false;
                for (int tmpCounter0=0; tmpCounter0<avayaadminmenudata.Length; tmpCounter0++)
                {
                    if (avayaadminmenudata[tmpCounter0] != rhs.avayaadminmenudata[tmpCounter0]) return false;
                }
            }

            return true;
        }
        //----------------------------------------------------------------------------
        public override int GetHashCode ()
        {	return base.GetHashCode();	}

        //----------------------------------------------------------------------------
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // All items of the first array are written before any of the second, then the third. A
            // null array writes nothing.
            if( avayaadminmenutype != null )
            {
                
                foreach (string item in avayaadminmenutype)
                {
                    xmlWriter.WriteElementString("avayaadminmenutype", item);
                }
            }
            if( avayaadminmenulabel != null )
            {
                
                foreach (string item in avayaadminmenulabel)
                {
                    xmlWriter.WriteElementString("avayaadminmenulabel", item);
                }
            }
            if( avayaadminmenudata != null )
            {
                
                foreach (string item in avayaadminmenudata)
                {
                    xmlWriter.WriteElementString("avayaadminmenudata", item);
                }
            }
        }
        //----------------------------------------------------------------------------
        public override void DeserializeProperties(string sXML)
        {
            string tmpStr = "";
            ArrayList tmpStrArray = new ArrayList();
            int iCurPos = 0;
            
            // The scan position is reset before each array so every search starts from the
            // beginning of sXML. Without the reset, the next scan would start wherever the
            // previous one left iCurPos.
            iCurPos = 0;
            // The shared ArrayList is cleared before each array so items collected for one array
            // don't carry into the next.
            tmpStrArray.Clear();
            tmpStr = GetElement(sXML, "avayaadminmenutype", ref iCurPos);
            // The scan ends at the first empty result, so an item whose content reads back as
            // empty also ends the scan for that array.
            while (tmpStr != "")
            {
                string newStr = tmpStr;
                tmpStrArray.Add(newStr);
                tmpStr = GetElement(sXML, "avayaadminmenutype", ref iCurPos);
            }
            // An array with no matches is left unassigned and keeps its previous value.
            if( tmpStrArray.Count>0 )
            {
                avayaadminmenutype = new String[tmpStrArray.Count];
                for (int cnt=0; cnt<tmpStrArray.Count; cnt++)
                    avayaadminmenutype[cnt] = (String)tmpStrArray[cnt];
            }
            // Same reset of position and list as for the first array.
            iCurPos = 0;
            tmpStrArray.Clear();
            tmpStr = GetElement(sXML, "avayaadminmenulabel", ref iCurPos);
            while (tmpStr != "")
            {
                string newStr = tmpStr;
                tmpStrArray.Add(newStr);
                tmpStr = GetElement(sXML, "avayaadminmenulabel", ref iCurPos);
            }
            if( tmpStrArray.Count>0 )
            {
                avayaadminmenulabel = new String[tmpStrArray.Count];
                for (int cnt=0; cnt<tmpStrArray.Count; cnt++)
                    avayaadminmenulabel[cnt] = (String)tmpStrArray[cnt];
            }
            // Same reset of position and list again, for the third array.
            iCurPos = 0;
            tmpStrArray.Clear();
            tmpStr = GetElement(sXML, "avayaadminmenudata", ref iCurPos);
            while (tmpStr != "")
            {
                string newStr = tmpStr;
                tmpStrArray.Add(newStr);
                tmpStr = GetElement(sXML, "avayaadminmenudata", ref iCurPos);
            }
            if( tmpStrArray.Count>0 )
            {
                avayaadminmenudata = new String[tmpStrArray.Count];
                for (int cnt=0; cnt<tmpStrArray.Count; cnt++)
                    avayaadminmenudata[cnt] = (String)tmpStrArray[cnt];
            }
        }
    };

    /// <summary>
    /// Maps the bind-option enum to and from fixed names. The two methods are inverses for every
    /// named member, and UNDEFINED maps to the empty string and back.
    /// </summary>
    public class LDAPBindOptions
    {
        public enum TYPE
        {
            /// <summary>
            /// Explicitly 0, so a default-initialised field of this type reads as UNDEFINED.
            /// </summary>
            UNDEFINED = 0,
            SIMPLE,
            GSSBIND
        }
        public static string GetNameFromType(TYPE eType)
        {
            // Any value outside the named cases yields an empty string, including UNDEFINED or an
            // out-of-range integer cast to TYPE.
            switch(eType)
            {
                case TYPE.SIMPLE:
                    return "simple";
                case TYPE.GSSBIND:
                    return "GSSBind";
                default:
                    return "";
            }
        }
        public static TYPE GetTypeFromName(string sName)
        {
            // sName must not be null, because CompareTo is called on it. The match is
            // case-sensitive, so "Simple" falls through to UNDEFINED.
            if(sName.CompareTo("simple")==0)
            {
                return TYPE.SIMPLE;
            }
            else if(sName.CompareTo("GSSBind")==0)
            {
                return TYPE.GSSBIND;
            }
            else
            {
                // Any unrecognised name, including the empty string, yields UNDEFINED.
                return TYPE.UNDEFINED;
            }
        }
    }
    /// <summary>
    /// The same two-way name mapping for the directory kind, with three named members.
    /// </summary>
    public class DirectoryType
    {
        public enum TYPE
        {
            UNDEFINED = 0,
            ACTIVEDIRECTORY,
            DOMINO,
            NOVELL

        }
        /// <summary>
        /// Each named member returns its fixed name, and GetTypeFromName maps that name back to the
        /// same member; anything else gives "".
        /// </summary>
        public static string GetNameFromType(TYPE eType)
        {
            switch(eType)
            {
                case TYPE.ACTIVEDIRECTORY:
                    return "ActiveDirectory";
                case TYPE.DOMINO:
                    return "Domino";
                case TYPE.NOVELL:
                    return "Novell";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Same rules as LDAPBindOptions.GetTypeFromName: the name must be non-null and matches
        /// case-sensitively, or the result is UNDEFINED.
        /// </summary>
        public static TYPE GetTypeFromName(string sName)
        {
            if(sName.CompareTo("ActiveDirectory")==0)
            {
                return TYPE.ACTIVEDIRECTORY;
            }
            else if(sName.CompareTo("Domino")==0)
            {
                return TYPE.DOMINO;
            }
            else if(sName.CompareTo("Novell")==0)
            {
                return TYPE.NOVELL;
            }
            else
            {
                return TYPE.UNDEFINED;
            }
        }
    }
    /// <summary>
    /// Maps the four access-control kinds to lowercase names and back, with UNDEFINED as the
    /// fallback both ways.
    /// </summary>
    public class AccessControlType
    {
        public enum TYPE
        {
            UNDEFINED = 0,
            PRESENCE,
            IM,
            VOICE,
            VIDEO

        }
        /// <summary>
        /// Each named member maps to its lowercase name; UNDEFINED and unknown values give "".
        /// </summary>
        public static string GetNameFromType(TYPE eType)
        {
            switch(eType)
            {
                case TYPE.PRESENCE:
                    return "presence";
                case TYPE.IM:
                    return "im";
                case TYPE.VOICE:
                    return "voice";
                case TYPE.VIDEO:
                    return "video";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Names must match exactly in lowercase, so "IM" maps to UNDEFINED, and a null name throws
        /// at the first CompareTo.
        /// </summary>
        public static TYPE GetTypeFromName(string sName)
        {
            if(sName.CompareTo("presence")==0)
            {
                return TYPE.PRESENCE;
            }
            else if(sName.CompareTo("im")==0)
            {
                return TYPE.IM;
            }
            else if(sName.CompareTo("voice")==0)
            {
                return TYPE.VOICE;
            }
            else if(sName.CompareTo("video")==0)
            {
                return TYPE.VIDEO;
            }
            else
            {
                return TYPE.UNDEFINED;
            }
        }
    }
}
