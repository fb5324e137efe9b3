/*
 * Defines the protocol's message classes; each derives from BaseMessage, BaseRequest or
 * BaseResponse and adds its own public fields, equality checks and XML reading and writing.
 * Writing goes through SerializeProperties, which puts one child element per field onto a shared
 * XmlTextWriter; for a nested object, this code writes a wrapper element and the nested object
 * writes its own children inside it. Reading goes the other way: DeserializeProperties gets XML
 * text, pulls each field with the inherited GetElement and GetElementAsInt helpers, and passes
 * nested text to a newly built child object. Repeated elements are gathered by calling GetElement
 * in a loop with a shared index until it returns an empty string, then copied into an array.
 * Equality checks the base class first and then this class's fields, while hash codes come from
 * the base class alone.
 */
using System;
using System.Xml;
using System.Collections;

namespace VELNOLIA.XML {
    #region BaseMessage Base Class...

    // *****************************************************************************************************
    public class ConfigurationUpdatedEvent : BaseMessage {
        /// <summary>
        /// Written and read as a single &lt;type&gt; element; it is null on a new instance until
        /// assigned or deserialized.
        /// </summary>
        public string        type                              ;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (ConfigurationUpdatedEvent lhs, ConfigurationUpdatedEvent rhs) {
            // Both operands are cast to object so these null tests compare references; testing lhs
            // == null on the typed values would call this same operator again and recurse without
            // end. Two nulls are equal, one null against a non-null is not.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Only reached with two non-null references, so Equals is never called on a null
                // lhs.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (ConfigurationUpdatedEvent lhs, ConfigurationUpdatedEvent rhs) {
            // Defined as the exact negation of ==, so the two operators always agree, including
            // when one or both operands are null.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as ConfigurationUpdatedEvent == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // Reaching here means obj is a non-null ConfigurationUpdatedEvent or subclass: the
            // check above goes through the overloaded == with a null right side, which returns
            // false for a non-null left side without calling Equals again, so this cast cannot
            // throw.
            ConfigurationUpdatedEvent rhs = (ConfigurationUpdatedEvent) obj;

            // Return true if the fields match:
            if(type != rhs.type){
                // string != compares text, not references, so two separately parsed copies of the
                // same text match; two null values also match.
                return false;
            }
            
            // Reached only when the base fields and type all match.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // The hash comes only from the base class; type plays no part in it, so changing type
            // never changes an instance's hash code.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // Only the field's own element is written, at the writer's current position; for
            // example, type = "x" produces <type>x</type>. No enclosing element is opened or
            // closed here.
            xmlWriter.WriteElementString("type", type);
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // type is always overwritten with whatever GetElement returns, so an earlier value
            // never survives a call to this method.
            type = GetElement(sXML, "type");
        }


        // *****************************************************************************************************
        public ConfigurationUpdatedEvent() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }


    #endregion   //BaseMessage Base Class


    #region BaseRequest Base Class...

    // *****************************************************************************************************
    public class RemoteDataDownloadRequest : BaseRequest {
        /// <summary>
        /// Each entry goes out as its own sibling &lt;type&gt; element with no list wrapper, and
        /// null means nothing is written. After reading, the field holds one entry per &lt;type&gt;
        /// found, in the order they were found, or keeps its previous value if none were found.
        /// </summary>
        public string[]      type                              ;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (RemoteDataDownloadRequest lhs, RemoteDataDownloadRequest rhs) {
            // Object casts keep these null tests from recursing into this operator; two nulls are
            // equal, exactly one null is not.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Both operands are non-null here, so member-by-member comparison is left to
                // Equals.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (RemoteDataDownloadRequest lhs, RemoteDataDownloadRequest rhs) {
            // Kept as the negation of == so the two operators can never disagree.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as RemoteDataDownloadRequest == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // The as-check above has already shown that obj is a RemoteDataDownloadRequest or
            // subclass, so this cast cannot throw.
            RemoteDataDownloadRequest rhs = (RemoteDataDownloadRequest) obj;

            // Return true if the fields match:
            if((type == null && rhs.type != null) ||
               (type != null && rhs.type == null)) {
                // Exactly one side null means unequal. A null array and a zero-length array are
                // also treated as different here, because only the first is null.
                return false;
            }
            if(type != null && rhs.type != null) {
                // Unequal lengths end the check before any indexing, which also keeps rhs.type[i]
                // in range in the loop below.
                if(type.Length != rhs.type.Length) {
                    return false;
                }
                for(int i = 0; i < type.Length; i++) {
                    // Position matters: {"a","b"} and {"b","a"} differ at index 0 and are unequal.
                    // Each pair is compared as text by string !=.
                    if(type[i] != rhs.type[i]) {
                        return false;
                    }
                }
            }
            
            // Reached when both arrays are null, or when both hold the same strings in the same
            // order.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // Only the base hash is used, so the contents of the type array never affect the hash
            // code.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // A null array writes nothing, and a zero-length array writes nothing either, since
            // the loop has no items.
            if(type != null) {
                foreach(string l_type in type) {
                    // Example: type = {"a","b"} writes <type>a</type><type>b</type> side by side
                    // with no enclosing list element, which is why DeserializeProperties scans
                    // sXML itself for repeated <type> elements.
                    xmlWriter.WriteElementString("type", l_type);
                }
            }
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // nIdx is shared by every GetElement call in the loop below and passed by reference,
            // so each call receives the value the previous call left in it.
            int nIdx;
            string tempString = "";
            // The ArrayList gathers an unknown number of matches before the final array size is
            // known.
            ArrayList tempElements = new ArrayList();

            nIdx = 0;
            tempElements.Clear();
            // Primes the loop with the first match, starting from nIdx = 0.
            tempString = GetElement(sXML, "type", ref nIdx);
            // Any empty string from GetElement ends the scan, so collection stops at the first
            // call that returns one, whatever the reason for it.
            while(tempString != "") {
                string tempElement = tempString;
                tempElements.Add(tempElement);
                tempString = GetElement(sXML, "type", ref nIdx);
            }
            //Populate into this instance's member...
            if(tempElements.Count > 0) {
                // An array is built only when something was found; with no matches, type keeps its
                // previous value, which is null on a newly constructed instance.
                type = new string[tempElements.Count];
                for(int i = 0; i < tempElements.Count; i++) {
                    // Copies in collection order, so type[0] is the first value GetElement
                    // returned.
                    type[i] = (string) tempElements[i];
                }
            }
        }


        // *****************************************************************************************************
        public RemoteDataDownloadRequest() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }


    #endregion   //BaseRequest Base Class


    #region BaseResponse Base Class...

    // *****************************************************************************************************
    public class RemoteDataDownloadResponse : BaseResponse {

        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (RemoteDataDownloadResponse lhs, RemoteDataDownloadResponse rhs) {
            // The same object-cast null handling as the other operators; two nulls compare equal.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Both operands are non-null, so the comparison falls to Equals, which for this
                // class checks only the base part.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (RemoteDataDownloadResponse lhs, RemoteDataDownloadResponse rhs) {
            // Negation of ==, so null handling stays consistent between the two operators.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as RemoteDataDownloadResponse == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // Return true if the fields match:
            // This is a valid class reference, but has no fields to compare.
            
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // This class declares no fields and no property serialization of its own, so its
            // equality, hashing and XML output all come from BaseResponse.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        // *****************************************************************************************************
        public RemoteDataDownloadResponse() {
        }
    }

    #endregion   //BaseResponse Base Class


    #region BaseMessage Base Class...

    // *****************************************************************************************************
    public class RemoteDataDownloadStartedEvent : BaseMessage {
        /// <summary>
        /// Written and read as a single &lt;type&gt; element, the same way as in
        /// ConfigurationUpdatedEvent; null on a new instance.
        /// </summary>
        public string        type                              ;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (RemoteDataDownloadStartedEvent lhs, RemoteDataDownloadStartedEvent rhs) {
            // Object casts avoid recursion; two nulls are equal and exactly one null is unequal.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Reached only with two non-null operands.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (RemoteDataDownloadStartedEvent lhs, RemoteDataDownloadStartedEvent rhs) {
            // The exact negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as RemoteDataDownloadStartedEvent == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // obj has already passed the as-check, so this cast cannot throw.
            RemoteDataDownloadStartedEvent rhs = (RemoteDataDownloadStartedEvent) obj;

            // Return true if the fields match:
            if(type != rhs.type){
                // Text comparison via string !=; two nulls count as a match.
                return false;
            }
            
            // Base fields and type all matched.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // The hash ignores type and uses the base class alone.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // Example: type = "x" produces <type>x</type>; no wrapper element is written here.
            xmlWriter.WriteElementString("type", type);
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // Always replaces type with GetElement's result, even when a value was set before.
            type = GetElement(sXML, "type");
        }


        // *****************************************************************************************************
        public RemoteDataDownloadStartedEvent() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }


    #endregion   //BaseMessage Base Class


    #region BaseMessage Base Class...

    // *****************************************************************************************************
    public class RemoteDataDownloadEndedEvent : BaseMessage {
        /// <summary>
        /// Written as a &lt;type&gt; element; null on a new instance.
        /// </summary>
        public string        type                              ;
        /// <summary>
        /// Written as decimal text by Convert.ToString and read back with GetElementAsInt; 0 on a
        /// new instance.
        /// </summary>
        public int           statusCode                        ;
        /// <summary>
        /// Written as a &lt;reason&gt; element after statusCode; null on a new instance.
        /// </summary>
        public string        reason                            ;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (RemoteDataDownloadEndedEvent lhs, RemoteDataDownloadEndedEvent rhs) {
            // Object casts keep the null tests from re-entering this operator.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Both operands are non-null; all three fields are compared in Equals.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (RemoteDataDownloadEndedEvent lhs, RemoteDataDownloadEndedEvent rhs) {
            // The negation of ==, so both operators agree on null operands too.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as RemoteDataDownloadEndedEvent == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // The earlier as-check guarantees the runtime type, so this cast cannot throw.
            RemoteDataDownloadEndedEvent rhs = (RemoteDataDownloadEndedEvent) obj;

            // Return true if the fields match:
            if(type != rhs.type){
                // Fields are checked in declaration order and the first mismatch returns false;
                // the order only decides how soon the check stops, not its result.
                return false;
            }
            if(statusCode != rhs.statusCode){
                // Plain int comparison, so 0 and an unset value are the same.
                return false;
            }
            if(reason != rhs.reason){
                // reason is compared as text; null matches only null.
                return false;
            }
            
            // All three fields and the base part matched.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // The hash comes from the base class only, so type, statusCode and reason never change
            // it.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // The three elements are written in a fixed order: type, statusCode, reason.
            xmlWriter.WriteElementString("type", type);

            // Convert.ToString turns the int into decimal text; for example, statusCode = 404
            // gives <statusCode>404</statusCode>, which GetElementAsInt reads back in
            // DeserializeProperties.
            xmlWriter.WriteElementString("statusCode", System.Convert.ToString(statusCode));

            // reason is written last, after the numeric status.
            xmlWriter.WriteElementString("reason", reason);
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // Each field is read by its own lookup with no shared index, unlike the loops that
            // read repeated elements.
            type = GetElement(sXML, "type");
            // Parsing the text back into an int is left to GetElementAsInt.
            statusCode = GetElementAsInt(sXML, "statusCode");
            // reason is overwritten on every call, like the other two fields.
            reason = GetElement(sXML, "reason");
        }


        // *****************************************************************************************************
        public RemoteDataDownloadEndedEvent() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }


    #endregion   //BaseMessage Base Class


    #region BaseRequest Base Class...

    // *****************************************************************************************************
    public class GetSoftphoneSettingsRequest : BaseRequest {

        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (GetSoftphoneSettingsRequest lhs, GetSoftphoneSettingsRequest rhs) {
            // The same object-cast null handling as the other message operators.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Both operands are non-null; Equals has no fields of its own to check.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (GetSoftphoneSettingsRequest lhs, GetSoftphoneSettingsRequest rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as GetSoftphoneSettingsRequest == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // Return true if the fields match:
            // This is a valid class reference, but has no fields to compare.
            
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // No fields are declared here, so equality and hashing both rest on the base request.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        // *****************************************************************************************************
        public GetSoftphoneSettingsRequest() {
        }
    }

    #endregion   //BaseRequest Base Class


    #region BaseResponse Base Class...

    // *****************************************************************************************************
    public class GetSoftphoneSettingsResponse : BaseResponse {
        /// <summary>
        /// Written inside a &lt;data&gt; wrapper element; null on a new instance, and left
        /// unchanged by DeserializeProperties when no data text is found.
        /// </summary>
        public  SoftphoneSettings data;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (GetSoftphoneSettingsResponse lhs, GetSoftphoneSettingsResponse rhs) {
            // Object casts avoid recursion; two nulls are equal.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Reached with two non-null operands only.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (GetSoftphoneSettingsResponse lhs, GetSoftphoneSettingsResponse rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as GetSoftphoneSettingsResponse == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // The as-check has already confirmed the type, so this cast cannot throw.
            GetSoftphoneSettingsResponse rhs = (GetSoftphoneSettingsResponse) obj;

            // Return true if the fields match:
            if(data != rhs.data){
                // data is compared with the != operator available for SoftphoneSettings, after the
                // base fields have already matched.
                return false;
            }
            
            // Base fields and data both matched.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // The hash ignores data and uses the base class alone.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // A null data writes no <data> element at all.
            if(data != null) {
                // Opens the <data> wrapper around whatever SoftphoneSettings.SerializeProperties
                // writes; this call and WriteEndElement below must stay paired, or later output
                // would nest inside data.
                xmlWriter.WriteStartElement(null, "data", null);
                // The nested object writes its own elements inside the wrapper this method opened.
                data.SerializeProperties(xmlWriter);
                // Closes <data>; without it the writer would keep writing into the data element.
                xmlWriter.WriteEndElement();
            }
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            //Use the Recursive handler to deserialize from the template text...
            string tempString = GetElement(sXML, "data");
            // An empty result leaves data as it was (null on a new instance) instead of building
            // an empty SoftphoneSettings.
            if(tempString != "") {
                // A new SoftphoneSettings is built on each call rather than updating an existing
                // one.
                data = new SoftphoneSettings();
                // Only the text found for <data> is passed down, so the nested object reads its
                // own fields from within the wrapper this class wrote.
                data.DeserializeProperties(tempString);
            }
        }


        // *****************************************************************************************************
        public GetSoftphoneSettingsResponse() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }
    #endregion   //BaseResponse Base Class


    #region BaseRequest Base Class...

    // *****************************************************************************************************
    public class GetNetworkAdapterListRequest : BaseRequest {

        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (GetNetworkAdapterListRequest lhs, GetNetworkAdapterListRequest rhs) {
            // The same object-cast null handling as the other operators.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Both operands are non-null; there is nothing beyond the base part to compare.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (GetNetworkAdapterListRequest lhs, GetNetworkAdapterListRequest rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as GetNetworkAdapterListRequest == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // Return true if the fields match:
            // This is a valid class reference, but has no fields to compare.
            
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // No fields are declared here, so equality and hashing come from the base request.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        // *****************************************************************************************************
        public GetNetworkAdapterListRequest() {
        }
    }

    #endregion   //BaseRequest Base Class


    #region BaseResponse Base Class...

    // *****************************************************************************************************
    public class GetNetworkAdapterListResponse : BaseResponse {
        /// <summary>
        /// Written as an &lt;adapters&gt; list element holding one &lt;adapter&gt; child per entry,
        /// unlike the bare repeated elements used by RemoteDataDownloadRequest; null on a new
        /// instance.
        /// </summary>
        public string[]      adapters                          ;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (GetNetworkAdapterListResponse lhs, GetNetworkAdapterListResponse rhs) {
            // Object casts keep these null tests from calling this operator again.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Reached only with two non-null operands.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (GetNetworkAdapterListResponse lhs, GetNetworkAdapterListResponse rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as GetNetworkAdapterListResponse == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // The as-check has already confirmed the type, so this cast cannot throw.
            GetNetworkAdapterListResponse rhs = (GetNetworkAdapterListResponse) obj;

            // Return true if the fields match:
            if((adapters == null && rhs.adapters != null) ||
               (adapters != null && rhs.adapters == null)) {
                // Exactly one side null means unequal; null and a zero-length array also count as
                // different.
                return false;
            }
            if(adapters != null && rhs.adapters != null) {
                // Unequal lengths end the check before indexing, keeping the loop below in range.
                if(adapters.Length != rhs.adapters.Length) {
                    return false;
                }
                for(int i = 0; i < adapters.Length; i++) {
                    // Compared by position as text, so the same adapter names in another order are
                    // unequal.
                    if(adapters[i] != rhs.adapters[i]) {
                        return false;
                    }
                }
            }
            
            // Both arrays are null, or both hold the same names in the same order.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // Adapter names play no part in the hash; only the base hash is used.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // A null array writes no <adapters> element, but a zero-length array still writes an
            // empty <adapters> wrapper, because the start and end calls run even when the loop has
            // no items.
            if(adapters != null) {
                xmlWriter.WriteStartElement(null, "adapters", null);
                foreach(string l_adapter in adapters) {
                    // Example: {"eth0","eth1"} produces
                    // <adapters><adapter>eth0</adapter><adapter>eth1</adapter></adapters>.
                    xmlWriter.WriteElementString("adapter", l_adapter);
                }
                // Closes the <adapters> wrapper opened before the loop.
                xmlWriter.WriteEndElement();
            }
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // nIdx indexes into templateString below, not into sXML.
            int nIdx;
            string tempString = "";
            ArrayList tempElements = new ArrayList();

            nIdx = 0;
            tempElements.Clear();
            // First isolate the text of <adapters>, then scan only that text for <adapter>
            // children; nothing outside the wrapper is collected.
            string templateString = GetElement(sXML, "adapters");
            // Primes the loop with the first <adapter>, starting from nIdx = 0 within
            // templateString.
            tempString = GetElement(templateString, "adapter", ref nIdx);
            // Any empty string from GetElement ends the scan.
            while(tempString != "") {
                string tempElement = tempString;
                tempElements.Add(tempElement);
                // Searches templateString again rather than sXML, so that nIdx keeps referring to
                // the same string across calls.
                tempString = GetElement(templateString, "adapter", ref nIdx);
            }
            //Populate into this instance's member...
            if(tempElements.Count > 0) {
                // An <adapters> wrapper with no <adapter> children leaves adapters unchanged, so
                // it does not come back as a zero-length array.
                adapters = new string[tempElements.Count];
                for(int i = 0; i < tempElements.Count; i++) {
                    // Copies in collection order, keeping adapters in the order they were found.
                    adapters[i] = (string) tempElements[i];
                }
            }
        }


        // *****************************************************************************************************
        public GetNetworkAdapterListResponse() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }
    #endregion   //BaseResponse Base Class


    #region BaseRequest Base Class...

    // *****************************************************************************************************
    public class DhcpDiscoveryRequest : BaseRequest {

        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (DhcpDiscoveryRequest lhs, DhcpDiscoveryRequest rhs) {
            // The same object-cast null handling as the other operators.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Both operands are non-null; only the base part differs between instances.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (DhcpDiscoveryRequest lhs, DhcpDiscoveryRequest rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as DhcpDiscoveryRequest == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // Return true if the fields match:
            // This is a valid class reference, but has no fields to compare.
            
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // No fields are declared here, so equality and hashing rest on the base request.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        // *****************************************************************************************************
        public DhcpDiscoveryRequest() {
        }
    }

    #endregion   //BaseRequest Base Class


    #region BaseResponse Base Class...

    // *****************************************************************************************************
    public class DhcpDiscoveryResponse : BaseResponse {
        /// <summary>
        /// Each Parameter is written as its own &lt;data&gt; element with no list wrapper; null on
        /// a new instance.
        /// </summary>
        public Parameter[] data;
        /// <summary>
        /// Each FailureInformation is written as its own &lt;failureInfo&gt; element after all the
        /// data elements; null on a new instance.
        /// </summary>
        public FailureInformation[] failureInfo;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (DhcpDiscoveryResponse lhs, DhcpDiscoveryResponse rhs) {
            // Object casts avoid recursion; two nulls are equal.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Reached with two non-null operands; both arrays are compared in Equals.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (DhcpDiscoveryResponse lhs, DhcpDiscoveryResponse rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as DhcpDiscoveryResponse == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // The as-check has already confirmed the type, so this cast cannot throw.
            DhcpDiscoveryResponse rhs = (DhcpDiscoveryResponse) obj;

            // Return true if the fields match:
            if((data == null && rhs.data != null) ||
               (data != null && rhs.data == null)) {
                // Exactly one side null means unequal; a null array and a zero-length array also
                // differ.
                return false;
            }
            if(data != null && rhs.data != null) {
                // Unequal lengths end the check before indexing, keeping rhs.data[i] in range.
                if(data.Length != rhs.data.Length) {
                    return false;
                }
                for(int i = 0; i < data.Length; i++) {
                    // Parameters are compared pairwise by position with the != operator available
                    // for Parameter, so the same items in another order are unequal.
                    if(data[i] != rhs.data[i]) {
                        return false;
                    }
                }
            }
            // failureInfo is checked only after data has fully matched, with the same null, length
            // and order rules.
            if((failureInfo == null && rhs.failureInfo != null) ||
               (failureInfo != null && rhs.failureInfo == null)) {
                return false;
            }
            if(failureInfo != null && rhs.failureInfo != null) {
                if(failureInfo.Length != rhs.failureInfo.Length) {
                    // Unequal lengths end the check before indexing into rhs.failureInfo.
                    return false;
                }
                for(int i = 0; i < failureInfo.Length; i++) {
                    if(failureInfo[i] != rhs.failureInfo[i]) {
                        // The first mismatch by position makes the whole message unequal.
                        return false;
                    }
                }
            }
            
            // Both arrays matched under the null, length and order rules.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // Neither array affects the hash, which comes from the base class only.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // A null data array writes nothing for this field.
            if(data != null) {
                foreach(Parameter l_data in data) {
                    // Null entries are skipped, so the written list can be shorter than the array;
                    // for example, {p, null, q} writes two <data> elements and reads back as an
                    // array of two.
                    if(l_data != null) {
                        // Each item gets its own <data> wrapper around the elements Parameter
                        // writes.
                        xmlWriter.WriteStartElement(null, "data", null);
                        l_data.SerializeProperties(xmlWriter);
                        // Closes this item's <data> before the next item begins.
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            // All <failureInfo> elements follow the last <data> element in the output.
            if(failureInfo != null) {
                foreach(FailureInformation l_failureInfo in failureInfo) {
                    // Null failure entries are skipped in the same way as null parameters.
                    if(l_failureInfo != null) {
                        // Each failure entry gets its own <failureInfo> wrapper.
                        xmlWriter.WriteStartElement(null, "failureInfo", null);
                        l_failureInfo.SerializeProperties(xmlWriter);
                        // Closes this entry's wrapper so the next one is written as a sibling, not
                        // a child.
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // The same nIdx and list are reused for both arrays, so both must be reset between
            // passes.
            int nIdx;
            string tempString = "";
            ArrayList tempElements = new ArrayList();

            // First pass starts from the beginning of sXML.
            nIdx = 0;
            tempElements.Clear();
            // Collects every <data> element, one call at a time, until GetElement returns an empty
            // string.
            tempString = GetElement(sXML, "data", ref nIdx);
            while(tempString != "") {
                // Each match gets its own Parameter, which parses the text found for that <data>
                // element.
                Parameter tempElement = new Parameter();
                tempElement.DeserializeProperties(tempString);
                tempElements.Add(tempElement);
                // nIdx, passed by reference, carries the position from this call to the next.
                tempString = GetElement(sXML, "data", ref nIdx);
            }
            //Populate into this instance's member...
            if(tempElements.Count > 0) {
                // With no <data> matches, data keeps its previous value instead of becoming a
                // zero-length array.
                data = new Parameter[tempElements.Count];
                for(int i = 0; i < tempElements.Count; i++) {
                    // The cast holds because this pass added only Parameter objects to the list.
                    data[i] = (Parameter) tempElements[i];
                }
            }
            // Resets before the second pass: nIdx goes back to 0 so the failureInfo scan starts at
            // the beginning of sXML rather than where the data scan stopped.
            nIdx = 0;
            // Emptying the list is required; otherwise the Parameter objects from the first pass
            // would reach the FailureInformation cast below.
            tempElements.Clear();
            // Second pass collects every <failureInfo> element the same way.
            tempString = GetElement(sXML, "failureInfo", ref nIdx);
            while(tempString != "") {
                // Each match gets its own FailureInformation built from that element's text.
                FailureInformation tempElement = new FailureInformation();
                tempElement.DeserializeProperties(tempString);
                tempElements.Add(tempElement);
                // Passes the same nIdx by reference so each call continues from the previous one.
                tempString = GetElement(sXML, "failureInfo", ref nIdx);
            }
            //Populate into this instance's member...
            if(tempElements.Count > 0) {
                // With no <failureInfo> matches, failureInfo keeps its previous value.
                failureInfo = new FailureInformation[tempElements.Count];
                for(int i = 0; i < tempElements.Count; i++) {
                    // The cast holds because the list was cleared and then filled only with
                    // FailureInformation objects.
                    failureInfo[i] = (FailureInformation) tempElements[i];
                }
            }
        }


        // *****************************************************************************************************
        public DhcpDiscoveryResponse() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }
    #endregion   //BaseResponse Base Class


    #region BaseMessage Base Class...

    // *****************************************************************************************************
    public class DhcpDiscoveryResultEvent : BaseMessage {
        /// <summary>
        /// Written as decimal text and always present in the output; 0 on a new instance.
        /// </summary>
        public int           statusCode                        ;
        /// <summary>
        /// Written inside a &lt;data&gt; wrapper only when non-null.
        /// </summary>
        public ConfigData    data                              ;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (DhcpDiscoveryResultEvent lhs, DhcpDiscoveryResultEvent rhs) {
            // The same object-cast null handling as the other operators.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Reached only with two non-null operands.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (DhcpDiscoveryResultEvent lhs, DhcpDiscoveryResultEvent rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as DhcpDiscoveryResultEvent == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // The as-check has already confirmed the type, so this cast cannot throw.
            DhcpDiscoveryResultEvent rhs = (DhcpDiscoveryResultEvent) obj;

            // Return true if the fields match:
            if(statusCode != rhs.statusCode){
                // statusCode is compared first; a mismatch skips the data comparison.
                return false;
            }
            if(data != rhs.data){
                // data is compared with the != operator available for ConfigData.
                return false;
            }
            
            // Base fields, statusCode and data all matched.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // The hash ignores statusCode and data.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // statusCode is always written, even when it is 0, while data is written only when
            // non-null; for example, statusCode = 0 with data = null produces just
            // <statusCode>0</statusCode>.
            xmlWriter.WriteElementString("statusCode", System.Convert.ToString(statusCode));

            // A null data writes no <data> element.
            if(data != null) {
                // Opens the <data> wrapper that ConfigData.SerializeProperties writes into; it
                // must be closed right after that call.
                xmlWriter.WriteStartElement(null, "data", null);
                data.SerializeProperties(xmlWriter);
                // Closes <data> so nothing written afterwards nests inside it.
                xmlWriter.WriteEndElement();
            }
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // statusCode is read first, by its own lookup, and always overwritten.
            statusCode = GetElementAsInt(sXML, "statusCode");
            //Use the Recursive handler to deserialize from the template text...
            string tempString = GetElement(sXML, "data");
            // An empty result leaves data as it was (null on a new instance).
            if(tempString != "") {
                // A new ConfigData is built on each call and fills itself from the text found for
                // <data>.
                data = new ConfigData();
                data.DeserializeProperties(tempString);
            }
        }


        // *****************************************************************************************************
        public DhcpDiscoveryResultEvent() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }


    #endregion   //BaseMessage Base Class


    #region BaseRequest Base Class...

    // *****************************************************************************************************
    public class LLDPStartRequest : BaseRequest {

        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (LLDPStartRequest lhs, LLDPStartRequest rhs) {
            // The same object-cast null handling as the other operators.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Both operands are non-null; only the base part is compared.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (LLDPStartRequest lhs, LLDPStartRequest rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as LLDPStartRequest == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // Return true if the fields match:
            // This is a valid class reference, but has no fields to compare.
            
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // No fields are declared here, so equality and hashing come from the base request.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        // *****************************************************************************************************
        public LLDPStartRequest() {
        }
    }

    #endregion   //BaseRequest Base Class


    #region BaseResponse Base Class...

    // *****************************************************************************************************
    public class LLDPStartResponse : BaseResponse {

        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (LLDPStartResponse lhs, LLDPStartResponse rhs) {
            // Object casts keep these null tests from recursing.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Reached only with two non-null operands.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (LLDPStartResponse lhs, LLDPStartResponse rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as LLDPStartResponse == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // Return true if the fields match:
            // This is a valid class reference, but has no fields to compare.
            
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // No fields are declared here, so equality and hashing come from the base response.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        // *****************************************************************************************************
        public LLDPStartResponse() {
        }
    }

    #endregion   //BaseResponse Base Class


    #region BaseMessage Base Class...

    // *****************************************************************************************************
    public class LLDPEvent : BaseMessage {
        /// <summary>
        /// Written as decimal text in an &lt;eventType&gt; element; 0 on a new instance.
        /// </summary>
        public int           eventType                         ;
        /// <summary>
        /// Written as decimal text in a &lt;statusCode&gt; element after eventType; 0 on a new
        /// instance.
        /// </summary>
        public int           statusCode                        ;
        /// <summary>
        /// Written inside a &lt;data&gt; wrapper only when non-null; null on a new instance.
        /// </summary>
        public ConfigData    data                              ;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (LLDPEvent lhs, LLDPEvent rhs) {
            // The same object-cast null handling as the other operators.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Both operands are non-null; the three fields are compared in Equals.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (LLDPEvent lhs, LLDPEvent rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as LLDPEvent == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // The as-check has already confirmed the type, so this cast cannot throw.
            LLDPEvent rhs = (LLDPEvent) obj;

            // Return true if the fields match:
            if(eventType != rhs.eventType){
                // eventType is checked first; the first mismatch in declaration order returns
                // false.
                return false;
            }
            if(statusCode != rhs.statusCode){
                // Plain int comparison of statusCode.
                return false;
            }
            if(data != rhs.data){
                // data is compared with the != operator available for ConfigData, only after both
                // ints matched.
                return false;
            }
            
            // Base fields and all three of this class's fields matched.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // None of eventType, statusCode or data affects the hash.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // Example: eventType = 2 gives <eventType>2</eventType>; both ints are always written,
            // even when 0.
            xmlWriter.WriteElementString("eventType", System.Convert.ToString(eventType));

            // statusCode follows eventType in the output.
            xmlWriter.WriteElementString("statusCode", System.Convert.ToString(statusCode));

            // A null data writes no <data> element.
            if(data != null) {
                // Opens <data> around the elements ConfigData writes; it is closed right after.
                xmlWriter.WriteStartElement(null, "data", null);
                data.SerializeProperties(xmlWriter);
                // Closes <data> so that nothing written afterwards nests inside it.
                xmlWriter.WriteEndElement();
            }
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // Each int is read by its own lookup and always overwritten.
            eventType = GetElementAsInt(sXML, "eventType");
            // Parsing the text into an int is left to GetElementAsInt.
            statusCode = GetElementAsInt(sXML, "statusCode");
            //Use the Recursive handler to deserialize from the template text...
            string tempString = GetElement(sXML, "data");
            // An empty result leaves data as it was (null on a new instance).
            if(tempString != "") {
                data = new ConfigData();
                // Only the text found for <data> is given to the new ConfigData.
                data.DeserializeProperties(tempString);
            }
        }


        // *****************************************************************************************************
        public LLDPEvent() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }


    #endregion   //BaseMessage Base Class


    #region BaseRequest Base Class...

    // *****************************************************************************************************
    public class SetPermissionLevelRequest : BaseRequest {
        /// <summary>
        /// Written and read as a single &lt;accessLevel&gt; element; null on a new instance.
        /// </summary>
        public string        accessLevel                       ;
        /// <summary>
        /// Written as ordinary element text in a &lt;password&gt; element, with no transformation
        /// in this class; null on a new instance.
        /// </summary>
        public string        password                          ;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (SetPermissionLevelRequest lhs, SetPermissionLevelRequest rhs) {
            // The same object-cast null handling as the other operators.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Reached only with two non-null operands.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (SetPermissionLevelRequest lhs, SetPermissionLevelRequest rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as SetPermissionLevelRequest == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // The as-check has already confirmed the type, so this cast cannot throw.
            SetPermissionLevelRequest rhs = (SetPermissionLevelRequest) obj;

            // Return true if the fields match:
            if(accessLevel != rhs.accessLevel){
                // accessLevel is compared as text; a mismatch returns before password is looked
                // at.
                return false;
            }
            if(password != rhs.password){
                // password is part of equality, so two requests with the same level but different
                // passwords are unequal.
                return false;
            }
            
            // Base fields, accessLevel and password all matched.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // Neither accessLevel nor password affects the hash.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // accessLevel is written first, then password.
            xmlWriter.WriteElementString("accessLevel", accessLevel);

            // The password text goes into the element exactly as held in the field.
            xmlWriter.WriteElementString("password", password);
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // Each string field is overwritten with GetElement's result on every call.
            accessLevel = GetElement(sXML, "accessLevel");
            // Read by its own lookup, with no shared index.
            password = GetElement(sXML, "password");
        }


        // *****************************************************************************************************
        public SetPermissionLevelRequest() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }


    #endregion   //BaseRequest Base Class


    #region BaseResponse Base Class...

    // *****************************************************************************************************
    public class SetPermissionLevelResponse : BaseResponse {

        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (SetPermissionLevelResponse lhs, SetPermissionLevelResponse rhs) {
            // The same object-cast null handling as the other operators.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Both operands are non-null; there is nothing beyond the base part to compare.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (SetPermissionLevelResponse lhs, SetPermissionLevelResponse rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as SetPermissionLevelResponse == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // Return true if the fields match:
            // This is a valid class reference, but has no fields to compare.
            
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // No fields are declared here, so equality and hashing rest on the base response.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        // *****************************************************************************************************
        public SetPermissionLevelResponse() {
        }
    }

    #endregion   //BaseResponse Base Class


    #region BaseMessage Base Class...

    // *****************************************************************************************************
    public class PermissionLevelChangedEvent : BaseMessage {
        /// <summary>
        /// Written as decimal text in a &lt;clientId&gt; element; 0 on a new instance.
        /// </summary>
        public int           clientId                          ;
        /// <summary>
        /// Written as a &lt;accessLevel&gt; element after clientId; null on a new instance.
        /// </summary>
        public string        accessLevel                       ;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (PermissionLevelChangedEvent lhs, PermissionLevelChangedEvent rhs) {
            // Object casts avoid recursion; two nulls are equal.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Reached only with two non-null operands.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (PermissionLevelChangedEvent lhs, PermissionLevelChangedEvent rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as PermissionLevelChangedEvent == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // The as-check has already confirmed the type, so this cast cannot throw.
            PermissionLevelChangedEvent rhs = (PermissionLevelChangedEvent) obj;

            // Return true if the fields match:
            if(clientId != rhs.clientId){
                // clientId is compared first as a plain int.
                return false;
            }
            if(accessLevel != rhs.accessLevel){
                // accessLevel is compared as text; null matches only null.
                return false;
            }
            
            // Base fields, clientId and accessLevel all matched.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // Neither clientId nor accessLevel affects the hash.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // Example: clientId = 7 gives <clientId>7</clientId>; the element is written even when
            // the id is 0.
            xmlWriter.WriteElementString("clientId", System.Convert.ToString(clientId));

            // accessLevel follows clientId in the output.
            xmlWriter.WriteElementString("accessLevel", accessLevel);
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // Parsed back to an int by GetElementAsInt and always overwritten.
            clientId = GetElementAsInt(sXML, "clientId");
            // Always replaced by GetElement's result.
            accessLevel = GetElement(sXML, "accessLevel");
        }


        // *****************************************************************************************************
        public PermissionLevelChangedEvent() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }


    #endregion   //BaseMessage Base Class


    #region BaseMessage Base Class...

    // *****************************************************************************************************
    public class ClientDisconnectedEvent : BaseMessage {
        /// <summary>
        /// The only field here; written as decimal text in a &lt;disconnectedClientId&gt; element,
        /// and 0 on a new instance.
        /// </summary>
        public int           disconnectedClientId              ;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (ClientDisconnectedEvent lhs, ClientDisconnectedEvent rhs) {
            // The same object-cast null handling as the other operators.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Reached only with two non-null operands.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (ClientDisconnectedEvent lhs, ClientDisconnectedEvent rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as ClientDisconnectedEvent == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // The as-check has already confirmed the type, so this cast cannot throw.
            ClientDisconnectedEvent rhs = (ClientDisconnectedEvent) obj;

            // Return true if the fields match:
            if(disconnectedClientId != rhs.disconnectedClientId){
                // A plain int comparison decides equality once the base fields match.
                return false;
            }
            
            // Base fields and disconnectedClientId matched.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // The hash comes from the base class, not from disconnectedClientId.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // Example: disconnectedClientId = 12 gives
            // <disconnectedClientId>12</disconnectedClientId>.
            xmlWriter.WriteElementString("disconnectedClientId", System.Convert.ToString(disconnectedClientId));
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // Parsed by GetElementAsInt and always overwritten.
            disconnectedClientId = GetElementAsInt(sXML, "disconnectedClientId");
        }


        // *****************************************************************************************************
        public ClientDisconnectedEvent() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }


    #endregion   //BaseMessage Base Class


    #region BaseRequest Base Class...

    // *****************************************************************************************************
    public class SetSettingsRequest : BaseRequest {
        /// <summary>
        /// Each Parameter is written as its own &lt;data&gt; element with no list wrapper, in the
        /// same layout DhcpDiscoveryResponse uses for its data; null on a new instance.
        /// </summary>
        public Parameter[] data;


        #region Equals, ==, !=, and GetHash...

        // *****************************************************************************************************
        public static bool operator == (SetSettingsRequest lhs, SetSettingsRequest rhs) {
            // The same object-cast null handling as the other operators.
            if (((object)lhs == null) && ((object)rhs == null)) {
                return true;
            } else if (((object)lhs == null) || ((object)rhs == null)) {
                return false;
            } else {
                // Reached only with two non-null operands.
                return lhs.Equals(rhs);
            }
        }


        // *****************************************************************************************************
        public static bool operator != (SetSettingsRequest lhs, SetSettingsRequest rhs) {
            // The negation of ==.
            return !(lhs == rhs);
        }


        // *****************************************************************************************************
        public override bool Equals(System.Object obj){
            // If parameter is null return false.
            if (obj as SetSettingsRequest == null)
                return false;
            
            // If all the parent class members are equal, then compare this class...
            if(!base.Equals(obj))
                return false;
            
            // The as-check has already confirmed the type, so this cast cannot throw.
            SetSettingsRequest rhs = (SetSettingsRequest) obj;

            // Return true if the fields match:
            if((data == null && rhs.data != null) ||
               (data != null && rhs.data == null)) {
                // Exactly one side null means unequal; a null array and a zero-length array also
                // differ.
                return false;
            }
            if(data != null && rhs.data != null) {
                // Unequal lengths end the check before indexing into rhs.data.
                if(data.Length != rhs.data.Length) {
                    return false;
                }
                for(int i = 0; i < data.Length; i++) {
                    // Compared by position with the != operator available for Parameter, so
                    // reordered settings are unequal.
                    if(data[i] != rhs.data[i]) {
                        return false;
                    }
                }
            }
            
            // Both arrays are null, or both hold matching parameters in the same order.
            return true;
        }  
        
        
        // *****************************************************************************************************
        public override int GetHashCode(){
            // The parameters play no part in the hash, which comes from the base class only.
            return base.GetHashCode();
        }

        #endregion  //Equals, ==, !=, and GetHash...


        #region Serialize & Deserialize Specific Properties...

        // *****************************************************************************************************
        public override void SerializeProperties(XmlTextWriter xmlWriter) {
            // A null array writes nothing; a zero-length array writes nothing either.
            if(data != null) {
                foreach(Parameter l_data in data) {
                    // Null entries are skipped, so the written list can be shorter than the array.
                    if(l_data != null) {
                        // Each parameter gets its own <data> wrapper, opened here and closed after
                        // the parameter writes its elements.
                        xmlWriter.WriteStartElement(null, "data", null);
                        l_data.SerializeProperties(xmlWriter);
                        // Closes this item's <data> so the next item is a sibling, not a child.
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }


        // *****************************************************************************************************
        public override void DeserializeProperties(string sXML) {
            // nIdx is passed by reference to every GetElement call in the loop.
            int nIdx;
            string tempString = "";
            ArrayList tempElements = new ArrayList();

            // The scan starts from the beginning of sXML.
            nIdx = 0;
            tempElements.Clear();
            // Primes the loop with the first <data> match.
            tempString = GetElement(sXML, "data", ref nIdx);
            // Any empty string from GetElement ends the scan.
            while(tempString != "") {
                // Each match gets its own Parameter, built from that element's text.
                Parameter tempElement = new Parameter();
                tempElement.DeserializeProperties(tempString);
                tempElements.Add(tempElement);
                // The same nIdx carries over from the previous call.
                tempString = GetElement(sXML, "data", ref nIdx);
            }
            //Populate into this instance's member...
            if(tempElements.Count > 0) {
                // With no <data> matches, data keeps its previous value instead of becoming a
                // zero-length array.
                data = new Parameter[tempElements.Count];
                for(int i = 0; i < tempElements.Count; i++) {
                    // The cast holds because only Parameter objects were added to the list.
                    data[i] = (Parameter) tempElements[i];
                }
            }
        }


        // *****************************************************************************************************
        public SetSettingsRequest() {
        }

        #endregion  //Serialize & Deserialize Specific Properties...
    }
    #endregion   //BaseRequest Base Class
}
