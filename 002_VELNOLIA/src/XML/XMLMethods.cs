/*
 * Defines the XML message classes sent as requests and responses, built on XMLObject's
 * string-based element parsing. BaseMessage writes a root element named after the runtime class.
 * BaseRequest and BaseResponse add header fields that are written before the body and read first,
 * then hand the rest to each subclass's SerializeProperties and DeserializeProperties overrides.
 * Equality runs from the most derived Equals down through the header checks, and the hash codes of
 * requests and responses come from hashing their serialized text. Optional values use paired
 * Specified flags or -1 sentinels, which decide whether an element is written at all.
 */
using System;
using System.Xml;
using VELNOLIA.XML;

namespace VELNOLIA.XML
{
    /// <summary>
	/// Description for base classes that this object shares.
	/// </summary>
	public class BaseMessage : XMLObject
	{ 
        /// <summary>
        /// Serialize writes this namespace URI on the root element. It belongs to each instance,
        /// SetSchemaName replaces it, and Deserialize never reads it back.
        /// </summary>
        public string m_sSchemaName = "http://www.vendor.example/schemas/UISchema.xsd";

        public BaseMessage()
        {}

        /// <summary>
        /// Only BaseMessage objects are accepted here, and then XMLObject also requires the same
        /// runtime type. At this level, two messages of one class with no further checks compare
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if( !(obj is BaseMessage) )
                return false;

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// This level has no header fields, so the whole XML text goes to DeserializeProperties,
        /// which does nothing unless a subclass overrides it.
        /// </summary>
        public virtual void Deserialize(string sXML)
        {
            DeserializeProperties(sXML);
        }


        /// <summary>
        /// Writes an XML declaration, then a root element named after the runtime class (for
        /// example UIControlRequest) in the schema namespace with no prefix, around the subclass's
        /// property elements.
        /// </summary>
        public virtual void Serialize(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement(null, GetType().Name, this.m_sSchemaName);
            SerializeProperties(xmlWriter);            
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
        }

        public void SetSchemaName(string SchemaName)
        {
            this.m_sSchemaName = SchemaName;
        }

        /// <summary>
        /// The message's own clientId: when written, it comes before the requestId; a later clientId
        /// belongs to a nested element (VideoClientOptions)
        /// </summary>
        protected int GetOuterClientId(string sXML)
        {
            // Example: "<clientId>5</clientId><requestId>7</requestId>" gives 5. If there is no
            // requestId element, the second IndexOf returns -1, the comparison fails, and -1 is
            // returned even when a clientId is present.
            int nClientAt = sXML.IndexOf("<clientId>");
            return (nClientAt != -1 && nClientAt < sXML.IndexOf("<requestId>")) ? GetElementAsInt(sXML, "clientId") : -1;
        }
    }

    public class BaseRequest : BaseMessage
    {
        /// <summary>
        /// -1 means there is no client id. Serialize then leaves the element out, and reading a
        /// message without it gives -1 again.
        /// </summary>
        public int clientId = -1;
        public int requestId = -1;

        /// <summary>
        /// Only the two header ids are compared. The "is" test admits any subclass, so the derived
        /// Equals overrides make their own type check first and call this afterwards for the
        /// header.
        /// </summary>
        public override bool Equals(object obj)
        {
            if( !(obj is BaseRequest) )
                return false;

            BaseRequest request = (BaseRequest) obj;

            if (this.clientId == request.clientId &&
                this.requestId == request.requestId )
                return true;

            return false;
        }

        /// <summary>
        /// Equals is virtual, so comparing two messages held as BaseRequest still runs the most
        /// derived Equals and checks every field, not just the ids.
        /// </summary>
        public static bool operator == (BaseRequest lhs, BaseRequest rhs)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(BaseRequest lhs, BaseRequest rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Hashes the full serialized text. Serialize and SerializeProperties are virtual, so
        /// derived fields are included, and derived GetHashCode overrides can simply call this.
        /// Changing any written field changes the hash, so a message used as a dictionary key must
        /// not be changed while it is stored.
        /// </summary>
        public override int GetHashCode()
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            XmlTextWriter xmlWriter  = new XmlTextWriter(sw);
            Serialize(xmlWriter);
            return sw.ToString().GetHashCode();
        }

        /// <summary>
        /// The header ids are read first and the body after them. A missing or unparsable requestId
        /// gives -1.
        /// </summary>
        public override void Deserialize(string sXML)
        {
            clientId = GetOuterClientId(sXML);
            requestId = GetElementAsInt(sXML, "requestId");
            DeserializeProperties(sXML);
        }

        /// <summary>
        /// A null writer writes nothing. The clientId element has to come before requestId, because
        /// GetOuterClientId only accepts a clientId found before it. With clientId -1 and requestId
        /// 3, the body starts with just &lt;requestId&gt;3&lt;/requestId&gt;.
        /// </summary>
        public override void Serialize(XmlTextWriter xmlWriter)
        {
            if (xmlWriter != null)
            {
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement(null, GetType().Name, this.m_sSchemaName);
                if (clientId != -1)
                {
                    xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
                }
                // requestId is always written, even when it is still -1.
                xmlWriter.WriteElementString("requestId", Convert.ToString(requestId));
                SerializeProperties(xmlWriter);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
            }
        }
    }


	/// <summary>
	/// Each optional bool is paired with a Specified flag. The value is written only when its flag
	/// is true, and reading sets the flag from whether the element was present.
	/// </summary>
	public class RegisterUIApplicationRequest : BaseRequest
	{
		public string applicationName;
		public string appVersion;
		public bool supportsVideoUIReflection;
		public bool supportsVideoUIReflectionSpecified;
        public bool supportsMediaReflection;
		public bool supportsMediaReflectionSpecified;
        public bool supportsAllReflection;
		public bool supportsAllReflectionSpecified;
		public bool enableStandAloneMode;
		public bool enableStandAloneModeSpecified;
		public bool isPrimaryApplication;
		public bool isPrimaryApplicationSpecified;

        public static bool operator == (RegisterUIApplicationRequest lhs, RegisterUIApplicationRequest rhs)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(RegisterUIApplicationRequest lhs, RegisterUIApplicationRequest rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// The "as" cast turns both null and objects of another type into null. The overloaded ==
        /// treats that as reference-equal to null, so both cases return false here before the cast
        /// further down.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj as RegisterUIApplicationRequest == (RegisterUIApplicationRequest)null)
            {
                return false;
            }

            if (!base.Equals(obj))
            {
                return false;
            }

            RegisterUIApplicationRequest request = (RegisterUIApplicationRequest) obj;

            if( this.applicationName != request.applicationName )
                return false;

            if( this.appVersion != request.appVersion )
                return false;

            // Flags are compared as well as values, so a false value that was specified does not
            // equal one that was not.
            if( this.supportsVideoUIReflection != request.supportsVideoUIReflection )
                return false;

            if( this.supportsVideoUIReflectionSpecified != request.supportsVideoUIReflectionSpecified )
                return false;

            if( this.supportsMediaReflection != request.supportsMediaReflection )
                return false;

            if( this.supportsMediaReflectionSpecified != request.supportsMediaReflectionSpecified )
                return false;

            if( this.supportsAllReflection != request.supportsAllReflection )
                return false;

            if( this.supportsAllReflectionSpecified != request.supportsAllReflectionSpecified )
                return false;

            if( this.enableStandAloneMode != request.enableStandAloneMode )
                return false;

            if( this.enableStandAloneModeSpecified != request.enableStandAloneModeSpecified )
                return false;

            if( this.isPrimaryApplication != request.isPrimaryApplication )
                return false;

            if( this.isPrimaryApplicationSpecified != request.isPrimaryApplicationSpecified )
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			// A null name or version still produces an element. XmlTextWriter writes it as
			// <applicationName />, and GetElement reads that back as an empty string because a
			// slash comes before the '>'.
			xmlWriter.WriteElementString("applicationName",applicationName);
			xmlWriter.WriteElementString("appVersion",appVersion);
			if( supportsVideoUIReflectionSpecified )
				WriteBoolElement(xmlWriter, "supportsVideoUIReflection", supportsVideoUIReflection);
			if( supportsMediaReflectionSpecified )
				WriteBoolElement(xmlWriter, "supportsMediaReflection", supportsMediaReflection);
			if( supportsAllReflectionSpecified )
				WriteBoolElement(xmlWriter, "supportsAllReflection", supportsAllReflection);
			if( enableStandAloneModeSpecified )
				WriteBoolElement(xmlWriter, "enableStandAloneMode", enableStandAloneMode);
			if( isPrimaryApplicationSpecified )
				WriteBoolElement(xmlWriter, "isPrimaryApplication", isPrimaryApplication);
        }

        public override void DeserializeProperties(string sXML)
        {
            // One found variable serves all five reads because GetElement resets it to false on
            // every call. An absent element leaves both the value and its Specified flag false.
            bool found = false;
			applicationName = GetElement(sXML, "applicationName");
			appVersion = GetElement(sXML, "appVersion");
			supportsVideoUIReflection = GetElementAsBool(sXML, "supportsVideoUIReflection", ref found);
			supportsVideoUIReflectionSpecified = found;
            supportsMediaReflection = GetElementAsBool(sXML, "supportsMediaReflection", ref found);
			supportsMediaReflectionSpecified = found;
            supportsAllReflection = GetElementAsBool(sXML, "supportsAllReflection", ref found);
			supportsAllReflectionSpecified = found;
			enableStandAloneMode = GetElementAsBool(sXML, "enableStandAloneMode", ref found);
			enableStandAloneModeSpecified = found;
			isPrimaryApplication = GetElementAsBool(sXML, "isPrimaryApplication", ref found);
			isPrimaryApplicationSpecified = found;
        }

    }

    /// <summary>
    /// Responses carry a status code and a reason in the header as well as the two ids. A clientId
    /// of -1 is again left out when written.
    /// </summary>
    public class BaseResponse : BaseMessage
    {
        public int clientId = -1;
        public int requestId = -1;
        public int statusCode;
        public string reason;

        /// <summary>
        /// Header equality covers all four fields. The reason is compared as a string value, and
        /// two null reasons count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if( !(obj is BaseResponse) )
                return false;

            BaseResponse response = (BaseResponse) obj;

            if (this.clientId == response.clientId &&
                this.requestId == response.requestId &&
                this.statusCode == response.statusCode &&
                this.reason == response.reason)
                return true;

            return false;
        }

        public static bool operator == (BaseResponse lhs, BaseResponse rhs)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(BaseResponse lhs, BaseResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override int GetHashCode()
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            XmlTextWriter xmlWriter  = new XmlTextWriter(sw);
            Serialize(xmlWriter);
            return sw.ToString().GetHashCode();
        }

        /// <summary>
        /// A missing statusCode reads as -1 and a missing reason as an empty string. A null reason
        /// is written as an empty element and comes back as an empty string, not null.
        /// </summary>
        public override void Deserialize(string sXML)
        {
            clientId =	 GetOuterClientId(sXML);
            requestId =	 GetElementAsInt(sXML, "requestId");
            statusCode = GetElementAsInt(sXML, "statusCode");
            reason =	 GetElement(sXML, "reason");
            DeserializeProperties(sXML);
        }

        /// <summary>
        /// Unlike clientId, statusCode and reason are always written. The order is clientId,
        /// requestId, statusCode, reason, then the body, which keeps the optional clientId ahead of
        /// requestId.
        /// </summary>
        public override void Serialize(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement(null, GetType().Name, this.m_sSchemaName);
            if (clientId != -1)
            {
                xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
            }
            xmlWriter.WriteElementString("requestId", Convert.ToString(requestId));
            xmlWriter.WriteElementString("statusCode", Convert.ToString(statusCode));
            xmlWriter.WriteElementString("reason", reason);
            SerializeProperties(xmlWriter);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
        }
    }
	
	// RegisterUIApplication
	public class RegisterUIApplicationResponse : BaseResponse
	{
		/// <summary>
		/// These fields have no Specified flags. All three are always written, and on reading an
		/// absent primaryUIApp or videoSystemActive becomes false.
		/// </summary>
		public string avcVersion;
		public bool primaryUIApp;
		public bool videoSystemActive;

        public static bool operator == (RegisterUIApplicationResponse lhs, RegisterUIApplicationResponse rhs)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(RegisterUIApplicationResponse lhs, RegisterUIApplicationResponse rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// The same null and type guard as in the request classes, then the header equality in
        /// BaseResponse, then the three fields here.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj as RegisterUIApplicationResponse == (RegisterUIApplicationResponse)null)
            {
                return false;
            }

            if (!base.Equals(obj))
            {
                return false;
            }

            RegisterUIApplicationResponse response = (RegisterUIApplicationResponse) obj;

            if( this.avcVersion != response.avcVersion )
                return false;

            if( this.primaryUIApp != response.primaryUIApp )
                return false;

            if( this.videoSystemActive != response.videoSystemActive )
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			xmlWriter.WriteElementString("avcVersion", avcVersion);
			WriteBoolElement(xmlWriter, "primaryUIApp", primaryUIApp);
			WriteBoolElement(xmlWriter, "videoSystemActive", videoSystemActive);
        }

        public override void DeserializeProperties(string sXML)
        {
			avcVersion = GetElement(sXML, "avcVersion");
			primaryUIApp = GetElementAsBool(sXML, "primaryUIApp");
			videoSystemActive = GetElementAsBool(sXML, "videoSystemActive");
        }
    }

    // UIControl
    public class UIControlRequest : BaseRequest
	{
		/// <summary>
		/// forceControl is always written, and a message without it reads back as false.
		/// </summary>
		public bool forceControl;

        public static bool operator == (UIControlRequest lhs, UIControlRequest rhs)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(UIControlRequest lhs, UIControlRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj as UIControlRequest == (UIControlRequest)null)
            {
                return false;
            }

            if (!base.Equals(obj))
            {
                return false;
            }

            UIControlRequest request = (UIControlRequest) obj;

            if( this.forceControl != request.forceControl )
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			WriteBoolElement(xmlWriter, "forceControl", forceControl);
        }

        public override void DeserializeProperties(string sXML)
        {
			forceControl = GetElementAsBool(sXML, "forceControl");
        }

    }

    public class UIControlResponse : BaseResponse
	{
		/// <summary>
		/// This is the only body field. It is always written, and an absent element reads as false.
		/// </summary>
		public bool videoSystemActive;

        #region Operators == and !=
        public static bool operator == (UIControlResponse lhs, UIControlResponse rhs)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(UIControlResponse lhs, UIControlResponse rhs)
        {
            return !(lhs == rhs);
        }
        #endregion

        #region Equals method override
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj as UIControlResponse == (UIControlResponse)null)
            {
                return false;
            }

            if (!base.Equals(obj))
            {
                return false;
            }

            UIControlResponse response = (UIControlResponse) obj;

            if( this.videoSystemActive != response.videoSystemActive )
                return false;

            return true;
        }
        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region SerializeProperties and DeserializeProperties overrides
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			WriteBoolElement(xmlWriter, "videoSystemActive", videoSystemActive);
        }

        public override void DeserializeProperties(string sXML)
        {
			videoSystemActive = GetElementAsBool(sXML, "videoSystemActive");
        }
        #endregion
    }



    // InitializeVideoUI
    public class InitializeVideoRequest : BaseRequest
	{
		/// <summary>
		/// Each window is written as a nested element whose children come from that window's own
		/// SerializeProperties.
		/// </summary>
		public VideoWindow localWindow;
		public VideoWindow remoteWindow;

        #region Operators == and !=
        public static bool operator == (InitializeVideoRequest lhs, InitializeVideoRequest rhs)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(InitializeVideoRequest lhs, InitializeVideoRequest rhs)
        {
            return !(lhs == rhs);
        }
        #endregion

        #region Equals method override
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj as InitializeVideoRequest == (InitializeVideoRequest)null)
            {
                return false;
            }

            if (!base.Equals(obj))
            {
                return false;
            }

            InitializeVideoRequest request = (InitializeVideoRequest) obj;

            if( this.localWindow != request.localWindow )
                return false;

            if( this.remoteWindow != request.remoteWindow )
                return false;

            return true;
        }
        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region SerializeProperties and DeserializeProperties overrides
        /// <summary>
        /// Both wrapper elements are always written, even for a null window. In that case the
        /// element has no children.
        /// </summary>
        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
			xmlWriter.WriteStartElement(null,"localWindow",null);
			if (localWindow != null)
				localWindow.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
			xmlWriter.WriteStartElement(null,"remoteWindow",null);
			if (remoteWindow != null)
				remoteWindow.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// The window elements are found by text search. An empty or self-closing localWindow gives
        /// "" and leaves the field as it was, which is null on a new request. Otherwise a new
        /// VideoWindow parses the inner text.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
			string base_sXML;
			base_sXML = GetElement(sXML,"localWindow");
			if (base_sXML != "")
			{
				localWindow = new VideoWindow();
				localWindow.DeserializeProperties(base_sXML);
			}
			base_sXML = GetElement(sXML,"remoteWindow");
			if (base_sXML != "")
			{
				remoteWindow = new VideoWindow();
				remoteWindow.DeserializeProperties(base_sXML);
			}
        }
        #endregion
    }
}
