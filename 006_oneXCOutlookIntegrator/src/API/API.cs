/*
 * Defines the XML message classes exchanged with the C++ side: instant-message results and events,
 * directory search requests and results, LDAP attribute tables, message-waiting state and
 * mute-alert state. Each class derives from BaseRequest, BaseResponse or BaseMessage and fills in
 * the same overrides. SerializeProperties writes the class's own fields as child elements onto an
 * XmlTextWriter, and DeserializeProperties reads them back from an XML string through the
 * inherited GetElement helpers. The element names used by these two methods are the wire contract,
 * so a tag must be identical in both methods and on the peer. Equality is by value: == handles
 * nulls, Equals checks the type, the base state and then each field, and GetHashCode defers to the
 * base class.
 */
using System;
using SparkManager;
using System.Xml;
using System.Collections;

namespace oneXCOutlookIntegrator.API
{
    //***************************************************************************************
    //
    // class SendIMMessageResponse
    // sent by C++ in response to a BuildResponse(SendIMMessageRequest())
    //
    //***************************************************************************************
    public class SendIMMessageResponse : BaseResponse
    {
        /// <summary>
        /// Connection identifier for the IM exchange. It is sent as a decimal string in the
        /// connectionId element and parsed back with GetElementAsInt, so 42 travels as
        /// &lt;connectionId&gt;42&lt;/connectionId&gt;.
        /// </summary>
        public int connectionId = 0;

        /// <summary>
        /// Both sides are cast to object before the null checks, so these comparisons use reference
        /// equality and do not call this operator again. Two nulls are equal, exactly one null is
        /// unequal, and in every other case Equals decides.
        /// </summary>
        public static bool operator ==(SendIMMessageResponse lhs, SendIMMessageResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        /// <summary>
        /// Defined as the negation of ==, so both operators share the same null handling and the
        /// same field rules.
        /// </summary>
        public static bool operator !=(SendIMMessageResponse lhs, SendIMMessageResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // The as-cast yields null for a null argument and for an object of another type, so
            // both cases return false before any field is read. An instance of a subclass still
            // passes this check.
            if ((obj as SendIMMessageResponse) == null)
                return false;

            // Inherited state is compared first. The connectionId check runs only when the base
            // fields already match.
            if (!base.Equals(obj))
                return false;

            SendIMMessageResponse eObj = (SendIMMessageResponse)obj;

            if (connectionId != eObj.connectionId)
                return false;

            return true;
        }

        /// <summary>
        /// Returns only the base hash, so connectionId does not affect it. Objects that differ only
        /// in connectionId get the same hash code. Equal objects still hash alike as long as the
        /// base hash agrees with base Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes only this class's own field. Any enclosing element and all inherited fields are
        /// written elsewhere, not by this override.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
        }

        /// <summary>
        /// The tag read here must match the one written in SerializeProperties, or connectionId is
        /// parsed from the wrong element.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            connectionId = GetElementAsInt(sXML, "connectionId");
        }
    }

    //***************************************************************************************
    //
    // class IMMessageReceivedEvent
    // Sent by C++ when it receives an IM Message
    //
    //***************************************************************************************
    public class IMMessageReceivedEvent : BaseMessage
    {
        public int connectionId = 0;
        /// <summary>
        /// Text of the received IM. It has no initializer, so it is null until it is set or
        /// deserialized.
        /// </summary>
        public string message;

        public static bool operator ==(IMMessageReceivedEvent lhs, IMMessageReceivedEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(IMMessageReceivedEvent lhs, IMMessageReceivedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as IMMessageReceivedEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            IMMessageReceivedEvent eObj = (IMMessageReceivedEvent)obj;

            if (connectionId != eObj.connectionId)
                return false;

            // String != compares contents, so two events whose text is equal but held in different
            // instances are still equal. A null message and an empty message are not equal.
            if (message != eObj.message)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            // The text is passed to the writer as-is, and XmlTextWriter escapes characters such as
            // < and & in element content.
            xmlWriter.WriteElementString("message", message);
        }

        public override void DeserializeProperties(string sXML)
        {
            // Both fields are looked up by tag name in the same XML string passed in by the base
            // class.
            connectionId = GetElementAsInt(sXML, "connectionId");
            message = GetElement(sXML, "message");
        }
    }

    //***************************************************************************************
    //
    // class IMMessageFailedEvent
    // Sent by C++ when SendIMMessage fails
    //
    //***************************************************************************************

    public class IMMessageFailedEvent : BaseMessage
    {
        public int connectionId = 0;
        /// <summary>
        /// Numeric failure code, sent next to the free-text reason as its own element and compared
        /// separately in Equals.
        /// </summary>
        public int errorCode = 0;
        public string reason;

        public static bool operator ==(IMMessageFailedEvent lhs, IMMessageFailedEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(IMMessageFailedEvent lhs, IMMessageFailedEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as IMMessageFailedEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            // Fields are checked in the order connectionId, errorCode, reason, and the first
            // mismatch returns false.
            IMMessageFailedEvent eObj = (IMMessageFailedEvent)obj;

            if (connectionId != eObj.connectionId)
                return false;

            if (errorCode != eObj.errorCode)
                return false;

            if (reason != eObj.reason)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Both ints are written as decimal strings. The reason text follows in its own
            // element.
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            xmlWriter.WriteElementString("errorCode", Convert.ToString(errorCode));
            xmlWriter.WriteElementString("reason", reason);
        }

        public override void DeserializeProperties(string sXML)
        {
            connectionId = GetElementAsInt(sXML, "connectionId");
            // errorCode is parsed with the same int helper as connectionId, so both must be
            // written as plain decimal text.
            errorCode = GetElementAsInt(sXML, "errorCode");
            reason = GetElement(sXML, "reason");
        }
    }

    //***************************************************************************************
    //
    // class SearchRequest
    //
    //***************************************************************************************

    public class SearchRequest : BaseRequest
    {
        public string searchString;
        public string directoryType;
        /// <summary>
        /// Optional field: while it is null, SerializeProperties leaves the directoryName element
        /// out entirely.
        /// </summary>
        public string directoryName = null;
        /// <summary>
        /// limit has no initializer, so a new request carries 0 unless a value is set.
        /// </summary>
        public int limit;

        public static bool operator ==(SearchRequest lhs, SearchRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(SearchRequest lhs, SearchRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as SearchRequest) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            SearchRequest eObj = (SearchRequest)obj;

            if (searchString != eObj.searchString)
                return false;
            if (directoryType != eObj.directoryType)
                return false;
            // Compared like the other strings, so a null directoryName and an empty one count as
            // different requests.
            if (directoryName != eObj.directoryName)
                return false;

            if (limit != eObj.limit)
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // searchString and directoryType are written unconditionally. Only directoryName
            // depends on a null check.
            xmlWriter.WriteElementString("searchString", searchString);
            xmlWriter.WriteElementString("directoryType", directoryType);
            if (directoryName != null)
                xmlWriter.WriteElementString("directoryName", directoryName);
            xmlWriter.WriteElementString("limit", Convert.ToString(limit));
        }

        public override void DeserializeProperties(string sXML)
        {
            searchString = GetElement(sXML, "searchString");
            directoryType = GetElement(sXML, "directoryType");
            // directoryName is read whether or not it was written. After a round trip, a request
            // that started with null holds whatever GetElement returns for an absent element, and
            // Equals compares that result directly with null.
            directoryName = GetElement(sXML, "directoryName");
            // limit is read through the int helper, matching the decimal text produced by
            // Convert.ToString when writing.
            limit = GetElementAsInt(sXML, "limit");
        }
    }

    //***************************************************************************************
    //
    // class SearchResponse
    //
    // Sent by search engine back to C++
    //
    //***************************************************************************************

    public class SearchResponse : BaseResponse
    {
        /// <summary>
        /// Stays null until deserialization reads at least one searchResults element. Reading an
        /// empty result set therefore leaves null, not a zero-length array.
        /// </summary>
        public SearchResultEntries[] searchResults = null;

        public static bool operator ==(SearchResponse lhs, SearchResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(SearchResponse lhs, SearchResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as SearchResponse) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            SearchResponse eObj = (SearchResponse)obj;

            // A null array matches only another null array. A null array and a zero-length array
            // are unequal.
            if (searchResults == null && eObj.searchResults != null ||
                 searchResults != null && eObj.searchResults == null)
                return false;

            if (searchResults != null && eObj.searchResults != null)
            {
                // Arrays of different lengths are rejected before any element is compared.
                if (searchResults.Length != eObj.searchResults.Length)
                    return false;

                // Entries are compared pairwise in order with the != operator that applies to
                // SearchResultEntries. The same results in a different order make the responses
                // unequal.
                for (var i = 0; i < searchResults.Length; i++)
                    if (searchResults[i] != eObj.searchResults[i])
                        return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Each entry is written inside its own searchResults element, and null entries are
            // skipped. For an array {a, null, b}, two elements are written, and reading them back
            // gives a two-element array.
            if (searchResults != null)
            {
                foreach (SearchResultEntries sre in searchResults)
                {
                    if (sre != null)
                    {
                        // Opens the wrapper element with no prefix and no namespace. The entry
                        // then writes its own child elements inside it, and WriteEndElement closes
                        // the wrapper.
                        xmlWriter.WriteStartElement(null, "searchResults", null);
                        sre.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            // index is passed by ref so GetElement can move it forward between calls. The loop
            // depends on this to reach each later searchResults element in turn.
            int index;
            string searchResultXML = "";
            // Entries are collected in an untyped ArrayList because their count is unknown until
            // the loop ends. They are copied into a typed array afterwards.
            ArrayList list = new ArrayList();

            index = 0;
            list.Clear();
            searchResultXML = GetElement(sXML, "searchResults", ref index);
            // The loop stops at the first call that returns an empty string. This covers the case
            // where no further searchResults element is found.
            while (searchResultXML != "")
            {
                // Each wrapper's content is handed to a new SearchResultEntries, which parses its
                // own fields.
                SearchResultEntries sre = new SearchResultEntries();
                sre.DeserializeProperties(searchResultXML);
                list.Add(sre);

                searchResultXML = GetElement(sXML, "searchResults", ref index);
            }
            // The array is built only when at least one entry was read. Otherwise searchResults
            // keeps its current value, which is null on a fresh instance.
            if (list.Count > 0)
            {
                searchResults = new SearchResultEntries[list.Count];
                for (int i = 0; i < list.Count; i++)
                    searchResults[i] = (SearchResultEntries)list[i];
            }
        }

    }

    #region Ldap attribute set
    //***************************************************************************************
    //
    // class GetLdapAttributeListRequest
    //
    // Sent by C++ client to get the name of the C++ udp file that contains all the relevant
    // LDAP attributes
    //
    //***************************************************************************************

    public class GetLdapAttributeListRequest : BaseRequest
    {
        /// <summary>
        /// Name of the directory server whose attribute list is requested. It is the only field
        /// this request adds to the base state.
        /// </summary>
        public string serverName;

        public static bool operator ==(GetLdapAttributeListRequest lhs, GetLdapAttributeListRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetLdapAttributeListRequest lhs, GetLdapAttributeListRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as GetLdapAttributeListRequest) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetLdapAttributeListRequest eObj = (GetLdapAttributeListRequest)obj;

            if (serverName != eObj.serverName)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("serverName", serverName);
        }

        public override void DeserializeProperties(string sXML)
        {
            serverName = GetElement(sXML, "serverName");
        }
    }

    /************************************************************************
	 * class GetLdapAttributeListResponse
	 * 
	 * Response from C++ client that contains LDAP Attribute data
	 ************************************************************************/
    public class GetLdapAttributeListResponse : BaseResponse
    {
        /// <summary>
        /// Attribute table carried under a data element. It has no initializer and stays null when
        /// deserialization finds no data content.
        /// </summary>
        public LdapAttributeData data;

        public static bool operator ==(GetLdapAttributeListResponse lhs, GetLdapAttributeListResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetLdapAttributeListResponse lhs, GetLdapAttributeListResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as GetLdapAttributeListResponse) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetLdapAttributeListResponse eObj = (GetLdapAttributeListResponse)obj;

            // The nested table is compared with whatever != resolves to for LdapAttributeData, so
            // the depth of this comparison depends on that type.
            if (data != eObj.data)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// data must be set before this runs, because it is dereferenced without a check. Its
        /// properties are written inside a data wrapper, which DeserializeProperties looks for.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "data", null);
            data.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        public override void DeserializeProperties(string sXML)
        {
            // The wrapper's content is parsed only when it is non-empty. Otherwise no
            // LdapAttributeData is created and data keeps its previous value.
            string ldapXML = GetElement(sXML, "data");
            if (ldapXML != "")
            {
                data = new LdapAttributeData();
                data.DeserializeProperties(ldapXML);
            }
        }
    }


    /************************************************************************
	 * class LdapAttributeListEvent
	 * 
     * Response from C++ client that contains LDAP Attribute data
	 ************************************************************************/
    public class LdapAttributeListEvent : BaseMessage
    {
        /// <summary>
        /// Same payload and wire layout as GetLdapAttributeListResponse, but derived from
        /// BaseMessage instead of BaseResponse.
        /// </summary>
        public LdapAttributeData data;

        public static bool operator ==(LdapAttributeListEvent lhs, LdapAttributeListEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(LdapAttributeListEvent lhs, LdapAttributeListEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as LdapAttributeListEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            LdapAttributeListEvent eObj = (LdapAttributeListEvent)obj;

            if (data != eObj.data)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Uses the same data wrapper as the other attribute classes, so one LdapAttributeData
        /// parser reads them all. data must be non-null here as well.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "data", null);
            data.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        public override void DeserializeProperties(string sXML)
        {
            // An empty or missing data element leaves data untouched, which is null on a new
            // event.
            string ldapXML = GetElement(sXML, "data");
            if (ldapXML != "")
            {
                data = new LdapAttributeData();
                data.DeserializeProperties(ldapXML);
            }
        }
    }


    /************************************************************************
	 * class SetDialableAttributesRequest
	 * 
	 * Sent by C++ client to inform which the list of LDAP attributes that could
     * be successfully converted to a dialable number
	 ************************************************************************/

    public class SetDialableAttributesRequest : BaseRequest
    {
        /// <summary>
        /// The attribute table sent in the request direction. Its layout under the data element is
        /// the same as in the responses.
        /// </summary>
        public LdapAttributeData data;

        public static bool operator ==(SetDialableAttributesRequest lhs, SetDialableAttributesRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(SetDialableAttributesRequest lhs, SetDialableAttributesRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as SetDialableAttributesRequest) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            SetDialableAttributesRequest eObj = (SetDialableAttributesRequest)obj;

            // As in the other attribute classes, equality of the table follows the != operator of
            // LdapAttributeData.
            if (data != eObj.data)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // data is dereferenced unconditionally, so the request must be built with a table
            // before it is serialized.
            xmlWriter.WriteStartElement(null, "data", null);
            data.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        public override void DeserializeProperties(string sXML)
        {
            // A table is created only when the data element has content.
            string ldapXML = GetElement(sXML, "data");
            if (ldapXML != "")
            {
                data = new LdapAttributeData();
                data.DeserializeProperties(ldapXML);
            }
        }
    }

    /************************************************************************
	 * class GetDialableAttributesRequest
	 * 
	 * Sent by application to request the list of dialable LDAP attributes
     * for speedialing purposes
	 ************************************************************************/
    public class GetDialableAttributesRequest : BaseRequest
    {
        /// <summary>
        /// Server whose dialable attributes are requested. It is written even when null and is the
        /// only field Equals compares beyond the base state.
        /// </summary>
        public string serverName;

        public static bool operator ==(GetDialableAttributesRequest lhs, GetDialableAttributesRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetDialableAttributesRequest lhs, GetDialableAttributesRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as GetDialableAttributesRequest) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetDialableAttributesRequest eObj = (GetDialableAttributesRequest)obj;

            if (serverName != eObj.serverName)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("serverName", serverName);
        }
        /// <summary>
        /// Reads back the same serverName tag that SerializeProperties writes.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            serverName = GetElement(sXML, "serverName");
        }
    }

    /************************************************************************
	 * class GetDialableAttributesResponse
	 * 
	 * Response to GetDialableAttributesRequest that contains dialable LDAP attribute data
	 ************************************************************************/
    public class GetDialableAttributesResponse : BaseResponse
    {
        /// <summary>
        /// Dialable attribute table returned to the requester. It is null after deserialization
        /// when no data content arrives.
        /// </summary>
        public LdapAttributeData data;

        public static bool operator ==(GetDialableAttributesResponse lhs, GetDialableAttributesResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetDialableAttributesResponse lhs, GetDialableAttributesResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as GetDialableAttributesResponse) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetDialableAttributesResponse eObj = (GetDialableAttributesResponse)obj;

            if (data != eObj.data)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Same data wrapper as the request side. It requires a non-null data.
            xmlWriter.WriteStartElement(null, "data", null);
            data.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        public override void DeserializeProperties(string sXML)
        {
            // The table is parsed only from non-empty data content, so a reply without it leaves
            // data null on a new instance.
            string ldapXML = GetElement(sXML, "data");
            if (ldapXML != "")
            {
                data = new LdapAttributeData();
                data.DeserializeProperties(ldapXML);
            }
        }
    }


    /************************************************************************
	 * class SetAttributesShownRequest
	 * 
	 * Sent by C++ client to set the status of LDAP attributes (in a table)
     * those for which 'shown' is true will be shown on GUI (Outlook inspector)
	 ************************************************************************/
    public class SetAttributesShownRequest : BaseRequest
    {
        /// <summary>
        /// Table of attributes with their shown status, carried in a data wrapper like the other
        /// attribute messages.
        /// </summary>
        public LdapAttributeData data;

        public static bool operator ==(SetAttributesShownRequest lhs, SetAttributesShownRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(SetAttributesShownRequest lhs, SetAttributesShownRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as SetAttributesShownRequest) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            SetAttributesShownRequest eObj = (SetAttributesShownRequest)obj;

            if (data != eObj.data)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "data", null);
            // Serializes the table inside the data wrapper. data must already be assigned.
            data.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        public override void DeserializeProperties(string sXML)
        {
            string ldapXML = GetElement(sXML, "data");
            // Without data content, data is not replaced.
            if (ldapXML != "")
            {
                data = new LdapAttributeData();
                data.DeserializeProperties(ldapXML);
            }
        }
    }

    /************************************************************************
	 * class GetAttributesShownRequest
	 * 
	 * Sent by application to request the status of required LDAP attributes
     * in a table those for which 'shown' is true will be shown on GUI
     * (Outlook inspector)
	 ************************************************************************/
    public class GetAttributesShownRequest : BaseRequest
    {
        /// <summary>
        /// Server whose shown-status table is requested, sent as the only element of this request.
        /// </summary>
        public string serverName;

        public static bool operator ==(GetAttributesShownRequest lhs, GetAttributesShownRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetAttributesShownRequest lhs, GetAttributesShownRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as GetAttributesShownRequest) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetAttributesShownRequest eObj = (GetAttributesShownRequest)obj;

            if (serverName != eObj.serverName)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("serverName", serverName);
        }
        public override void DeserializeProperties(string sXML)
        {
            // Mirrors the serverName tag written by SerializeProperties.
            serverName = GetElement(sXML, "serverName");
        }
    }

    /************************************************************************
	 * class GetAttributesShownResponse
	 * 
	 * Response to GetAttributesShownRequest that contains LDAP attribute data
	 ************************************************************************/
    public class GetAttributesShownResponse : BaseResponse
    {
        /// <summary>
        /// Shown-status table in the reply. It stays null if the reply carries no data content.
        /// </summary>
        public LdapAttributeData data;

        public static bool operator ==(GetAttributesShownResponse lhs, GetAttributesShownResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetAttributesShownResponse lhs, GetAttributesShownResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as GetAttributesShownResponse) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetAttributesShownResponse eObj = (GetAttributesShownResponse)obj;

            if (data != eObj.data)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "data", null);
            // The wrapper name data must match the tag read in DeserializeProperties below.
            data.SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        public override void DeserializeProperties(string sXML)
        {
            string ldapXML = GetElement(sXML, "data");
            // Only non-empty data content produces a new LdapAttributeData.
            if (ldapXML != "")
            {
                data = new LdapAttributeData();
                data.DeserializeProperties(ldapXML);
            }
        }
    }
    #endregion // Ldap attribute set

    /************************************************************************
	 * class MessageWaitingIndicationEvent
	 * 
	 * Sent by C++ client to indicate message waiting state
	 ************************************************************************/
    public class MessageWaitingIndicationEvent : BaseMessage
    {
        /// <summary>
        /// Sent under the hyphenated tag message-waiting rather than the field name, using the
        /// inherited bool helpers.
        /// </summary>
        public bool messagewaiting;
        /// <summary>
        /// Declared as an int, not a bool, so it travels as a decimal string and is parsed back
        /// with GetElementAsInt.
        /// </summary>
        public int IsPrimaryMWIaddress;
        public string MsgWtAddress;

        public static bool operator ==(MessageWaitingIndicationEvent lhs, MessageWaitingIndicationEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(MessageWaitingIndicationEvent lhs, MessageWaitingIndicationEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as MessageWaitingIndicationEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            MessageWaitingIndicationEvent eObj = (MessageWaitingIndicationEvent)obj;

            // All three fields must match. MsgWtAddress uses string content equality, so null and
            // empty differ.
            if (messagewaiting != eObj.messagewaiting)
                return false;
            if (IsPrimaryMWIaddress != eObj.IsPrimaryMWIaddress)
                return false;
            if (MsgWtAddress != eObj.MsgWtAddress)
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // WriteBoolElement and GetElementAsBool form a pair, so the text form of true and
            // false is set by those inherited helpers and both sides must agree on it.
            WriteBoolElement(xmlWriter, "message-waiting", messagewaiting);
            xmlWriter.WriteElementString("IsPrimaryMWIaddress", Convert.ToString(IsPrimaryMWIaddress));
            xmlWriter.WriteElementString("MsgWtAddress", MsgWtAddress);
        }
        public override void DeserializeProperties(string sXML)
        {
            // Reads the hyphenated tag written above. Renaming either tag on its own would stop
            // the flag from being read back.
            messagewaiting = GetElementAsBool(sXML, "message-waiting");
            IsPrimaryMWIaddress = GetElementAsInt(sXML, "IsPrimaryMWIaddress");
            MsgWtAddress = GetElement(sXML, "MsgWtAddress");
        }
    }
    /************************************************************************
     * class GetMessageWaitingIndicationResponse
     * 
     * Response from c++ client with Message waiting state.
     ************************************************************************/
    public class GetMessageWaitingIndicationResponse : BaseResponse
    {
        /// <summary>
        /// Message-waiting state carried in the reply, written under the state tag.
        /// </summary>
        public bool state;

        public static bool operator ==(GetMessageWaitingIndicationResponse lhs, GetMessageWaitingIndicationResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetMessageWaitingIndicationResponse lhs, GetMessageWaitingIndicationResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as GetMessageWaitingIndicationResponse) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            GetMessageWaitingIndicationResponse eObj = (GetMessageWaitingIndicationResponse)obj;

            // state is the only field compared beyond the base state.
            if (state != eObj.state)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // Uses the same bool helper as the message-waiting event, so both messages encode true
            // and false the same way.
            WriteBoolElement(xmlWriter, "state", state);
        }

        public override void DeserializeProperties(string sXML)
        {
            // Parses the state tag back with the matching bool helper.
            state = GetElementAsBool(sXML, "state");
        }
    }

    /******************************************************************
     * class MuteAlertIndicationEvent
     *******************************************************************/
    public class MuteAlertIndicationEvent : BaseMessage
    {
        /// <summary>
        /// Mute-alert flag, carried under the hyphenated tag mute-alert.
        /// </summary>
        public bool mutealert;

        public static bool operator ==(MuteAlertIndicationEvent lhs, MuteAlertIndicationEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(MuteAlertIndicationEvent lhs, MuteAlertIndicationEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as MuteAlertIndicationEvent) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            MuteAlertIndicationEvent eObj = (MuteAlertIndicationEvent)obj;

            // mutealert is the only field compared after the base state.
            if (mutealert != eObj.mutealert)
                return false;

            return true;
        }

        /// <summary>
        /// As in the other classes, only the base hash is used, so mutealert does not affect it.
        /// </summary>
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// The tag mute-alert written here must stay identical to the one read by
        /// DeserializeProperties.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter) { WriteBoolElement(xmlWriter, "mute-alert", mutealert); }
        /// <summary>
        /// Reads mutealert through the inherited bool helper that pairs with WriteBoolElement.
        /// </summary>
        public override void DeserializeProperties(string sXML) { mutealert = GetElementAsBool(sXML, "mute-alert"); }
    }
}
