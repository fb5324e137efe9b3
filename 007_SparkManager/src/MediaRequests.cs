using System;
using System.Collections;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// This request gets the set of MediaFormats, for a given MediaType, available on this Mobile Station
    /// </summary>
    public class GetMediaCapabilitiesRequest : BaseRequest
    {
        // gets or sets the media type
        public MediaType.TYPE[] mediaType;

		public static bool operator ==(GetMediaCapabilitiesRequest lhs, GetMediaCapabilitiesRequest rhs)
		{
				object objLhs = lhs;
				object objRhs = rhs;

				if (objLhs==null   && objRhs==null) return true;
				if (objLhs==null   || objRhs==null) return false;

				return (lhs.Equals(rhs));
		}

		public static bool operator !=(GetMediaCapabilitiesRequest lhs, GetMediaCapabilitiesRequest rhs)
		{
				return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as GetMediaCapabilitiesRequest)==null) return false;
			
			if (!base.Equals(obj)) return false;
			GetMediaCapabilitiesRequest obj1 = (GetMediaCapabilitiesRequest)obj;

			if (mediaType==null && obj1.mediaType!=null) return false;
			if (mediaType!=null && obj1.mediaType==null) return false;

			if (mediaType!=null && obj1.mediaType!=null)
			{
				if (mediaType.Length!=obj1.mediaType.Length) return false;

				for (int i=0;i<mediaType.Length;i++)
				{
					if (mediaType[i]!=obj1.mediaType[i]) return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter)        
        {			
            if (mediaType!=null)
            {
                foreach (MediaType.TYPE type in mediaType)
                {
                    xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(type));
                }
            }
        }

        /// <summary>
		/// Property deserialization routine, builds class properites from an XML string
		/// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            String sElement = "";
            int iStartIndex = 0;
            ArrayList arrayList = new ArrayList();

            iStartIndex = 0;
            arrayList.Clear();  // Clear our array lists, since these can be cleared between server calls
            sElement = GetElement(sXML, "mediaType", ref iStartIndex);
            while (sElement != "")
            {
                MediaType.TYPE enumTemp = MediaType.TYPE.UNDEFINED;
                enumTemp = MediaType.GetTypeFromName(sElement);
                arrayList.Add(enumTemp);

                sElement = GetElement(sXML, "mediaType", ref iStartIndex);
            }

            if (arrayList.Count > 0)
            {
                this.mediaType = new MediaType.TYPE[arrayList.Count];
                for (int II = 0; II < arrayList.Count; II++)
                    this.mediaType[II] = (MediaType.TYPE)arrayList[II];
            }

            
        }
    }

    /// <summary>
    /// Gets the set of MediaFormats, for a given MediaType, available on this Mobile Station.
    /// </summary>
    public class GetMediaCapabilitiesResponse : BaseResponse
    {
        // gets or sets whether the capabilities are the current or default
        public bool currentCaps;

        // gets or sets the media formats
        public MediaFormat[] mediaFormats;
        
        public static bool operator ==(GetMediaCapabilitiesResponse lhs, GetMediaCapabilitiesResponse rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(GetMediaCapabilitiesResponse lhs, GetMediaCapabilitiesResponse rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as GetMediaCapabilitiesResponse)==null) return false;
			
			if (!base.Equals(obj)) return false;
			GetMediaCapabilitiesResponse obj1 = (GetMediaCapabilitiesResponse)obj;

			if (currentCaps!=obj1.currentCaps) return false;
			if (mediaFormats==null && obj1.mediaFormats!=null) return false;
			if (mediaFormats!=null && obj1.mediaFormats==null) return false;

			if (mediaFormats!=null && obj1.mediaFormats!=null)
			{
				if (mediaFormats.Length != obj1.mediaFormats.Length) return false;
				
				for (int i=0;i<mediaFormats.Length;i++)
				{
					if (mediaFormats[i]!=obj1.mediaFormats[i]) return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter)        
        {
            WriteBoolElement(xmlWriter, "currentCaps", this.currentCaps);

            if (mediaFormats != null)
            {
                foreach (MediaFormat mF in mediaFormats)
                {
                    if (mF != null)
                    {
                        xmlWriter.WriteStartElement(null, "mediaFormats", null);
                        mF.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
		/// Property deserialization routine, builds class properites from an XML string
		/// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            String sElement = "";
            int iStartIndex = 0;
            ArrayList arrayList = new ArrayList();

            this.currentCaps = this.GetElementAsBool(sXML, "currentCaps");

            iStartIndex = 0;
            arrayList.Clear();  // Clear our array lists, since these can be cleared between server calls
            sElement = GetElement(sXML, "mediaFormats", ref iStartIndex);
            while (sElement != "")
            {
                MediaFormat mediaFormatTemp = new MediaFormat();                
                mediaFormatTemp.DeserializeProperties(sElement);
                arrayList.Add(mediaFormatTemp);

                sElement = GetElement(sXML, "mediaFormats", ref iStartIndex);
            }

            if (arrayList.Count > 0)
            {
                this.mediaFormats = new MediaFormat[arrayList.Count];
                for (int II = 0; II < arrayList.Count; II++)
                    this.mediaFormats[II] = (MediaFormat)arrayList[II];
            }
        }
    }

    /// <summary>
    /// This request is used to prepare the relay for the Mobile Station to listen to a set of RTP ports. The relay sends back an SDP with the relay's IP address and its ports.
    /// </summary>
    public class CreateMediaSessionRequest : BaseRequest
    {
        /// <summary>
        /// Gets or sets the unique Connection identifier for the Mobile Station. 
        /// </summary>
        /// <returns>
        /// int Connection Identifier
        /// </returns>
        public int connectionId;
        
        /// <summary>
        ///  Gets or sets the unique identifier for the new media session. 
        /// </summary>
        /// <returns>
        /// int SessionID
        /// </returns>
        public int sessionId;

		public static bool operator ==(CreateMediaSessionRequest lhs, CreateMediaSessionRequest rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(CreateMediaSessionRequest lhs, CreateMediaSessionRequest rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as CreateMediaSessionRequest)==null) return false;
			
			if (!base.Equals(obj)) return false;
			CreateMediaSessionRequest obj1 = (CreateMediaSessionRequest)obj;

			if (connectionId!=obj1.connectionId) return false;
			if (sessionId!=obj1.sessionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter)        
        {
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            xmlWriter.WriteElementString("sessionId", Convert.ToString(sessionId));
        }

        /// <summary>
		/// Property deserialization routine, builds class properites from an XML string
		/// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            connectionId = this.GetElementAsInt(sXML, "connectionId");
            sessionId = this.GetElementAsInt(sXML, "sessionId");
        }
    }
    
    /// <summary>
    /// This response does not represent a session, and does not represent the transmitting and receiving of media. 
    /// This response returns the network information which the XA4200 requires to communicate with the relay. 
    /// The use of the private network, IP safety, permote ND, and other private messaging described in this document (White Paper 2) 
    /// are both recommended for optimal communication between the XA4200 and the private network if necessary.
    /// </summary>
    public class CreateMediaSessionResponse : BaseResponse
    {
        /// <summary>
        /// Gets or sets the MediaInformation object.
        /// </summary>
        /// <returns>
        /// Instances of MediaInformation
        /// </returns>
        public MediaInformation[] mediaInfoIn;

		public static bool operator ==(CreateMediaSessionResponse lhs, CreateMediaSessionResponse rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(CreateMediaSessionResponse lhs, CreateMediaSessionResponse rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as CreateMediaSessionResponse)==null) return false;
			
			if (!base.Equals(obj)) return false;
			CreateMediaSessionResponse obj1 = (CreateMediaSessionResponse)obj;

			if (mediaInfoIn==null && obj1.mediaInfoIn!=null) return false;
			if (mediaInfoIn!=null && obj1.mediaInfoIn==null) return false;

			if (mediaInfoIn!=null && obj1.mediaInfoIn!=null)
			{
				if (mediaInfoIn.Length != obj1.mediaInfoIn.Length) return false;
				
				for (int i=0;i<mediaInfoIn.Length;i++)
				{
					if (mediaInfoIn[i]!=obj1.mediaInfoIn[i]) return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter)        
        {
            if (mediaInfoIn != null)
            {
                foreach (MediaInformation mediaInfo in mediaInfoIn)
                {
                    if (mediaInfo != null)
                    {
                        xmlWriter.WriteStartElement(null, "mediaInfoIn", null);
                        mediaInfo.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
		/// Property deserialization routine, builds class properites from an XML string
		/// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            String sElement = "";
            int iStartIndex = 0;
            ArrayList arrayList = new ArrayList();
            
            iStartIndex = 0;
            arrayList.Clear();  // Clear our array lists, since these can be cleared between server calls
            sElement = GetElement(sXML, "mediaInfoIn", ref iStartIndex);
            while (sElement != "")
            {
                MediaInformation mediaInfoTemp = new MediaInformation();
                mediaInfoTemp.DeserializeProperties(sElement);
                arrayList.Add(mediaInfoTemp);

                sElement = GetElement(sXML, "mediaInfoIn", ref iStartIndex);
            }

            if (arrayList.Count > 0)
            {
                this.mediaInfoIn = new MediaInformation[arrayList.Count];
                for (int II = 0; II < arrayList.Count; II++)
                    this.mediaInfoIn[II] = (MediaInformation)arrayList[II];
            }
        }
    }

    /// <summary>
    /// Requests the set of MediaTypes which require a MediaControl to start sesions on this connection and enable Alert Types, Messages Types, and Noise Cancelation, etc.
    /// </summary>
    public class MediaControlRequest : BaseRequest
    {
        // gets or sets the types of media that require a media control session
        public MediaType.TYPE[] mediaType;

		public static bool operator ==(MediaControlRequest lhs, MediaControlRequest rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(MediaControlRequest lhs, MediaControlRequest rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as MediaControlRequest)==null) return false;
			
			if (!base.Equals(obj)) return false;
			MediaControlRequest obj1 = (MediaControlRequest)obj;

			if (mediaType==null && obj1.mediaType!=null) return false;
			if (mediaType!=null && obj1.mediaType==null) return false;

			if (mediaType!=null && obj1.mediaType!=null)
			{
				if (mediaType.Length != obj1.mediaType.Length) return false;
				
				for (int i=0;i<mediaType.Length;i++)
				{
					if (mediaType[i]!=obj1.mediaType[i]) return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter)        
        {
            if (mediaType!=null)
            {
                foreach (MediaType.TYPE type in mediaType)
                {
                    xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(type));
                }
            }
        }

        /// <summary>
		/// Property deserialization routine, builds class properites from an XML string
		/// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            String sElement = "";
            int iStartIndex = 0;
            ArrayList arrayList = new ArrayList();

            iStartIndex = 0;
            arrayList.Clear();  // Clear our array lists, since these can be cleared between server calls
            sElement = GetElement(sXML, "mediaType", ref iStartIndex);
            while (sElement != "")
            {
                MediaType.TYPE enumTemp = MediaType.TYPE.UNDEFINED;
                enumTemp = MediaType.GetTypeFromName(sElement);
                arrayList.Add(enumTemp);

                sElement = GetElement(sXML, "mediaType", ref iStartIndex);
            }

            if (arrayList.Count > 0)
            {
                this.mediaType = new MediaType.TYPE[arrayList.Count];
                for (int II = 0; II < arrayList.Count; II++)
                    this.mediaType[II] = (MediaType.TYPE)arrayList[II];
            }
        }
    }

    /// <summary>
    /// Returns If set is empty, Media Control is no longer required to use other services on the XA4200. 
    /// If set is not empty, any calling device connecting to the XA4200 should map services to the media required. 
    /// </summary>
    public class MediaControlResponse : BaseResponse
    {
        public MediaType.TYPE[] mediaType;

		public static bool operator ==(MediaControlResponse lhs, MediaControlResponse rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(MediaControlResponse lhs, MediaControlResponse rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as MediaControlResponse)==null) return false;
			
			if (!base.Equals(obj)) return false;
			MediaControlResponse obj1 = (MediaControlResponse)obj;

			if (mediaType==null && obj1.mediaType!=null) return false;
			if (mediaType!=null && obj1.mediaType==null) return false;

			if (mediaType!=null && obj1.mediaType!=null)
			{
				if (mediaType.Length != obj1.mediaType.Length) return false;
				
				for (int i=0;i<mediaType.Length;i++)
				{
					if (mediaType[i]!=obj1.mediaType[i]) return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter)        
        {            
            if (mediaType != null)
            {
                foreach (MediaType.TYPE type in mediaType)
                {
                    xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(type));
                }
            }
        }

        /// <summary>
		/// Property deserialization routine, builds class properites from an XML string
		/// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            String sElement = "";
            int iStartIndex = 0;
            ArrayList arrayList = new ArrayList();

            iStartIndex = 0;
            arrayList.Clear();  // Clear our array lists, since these can be cleared between server calls
            sElement = GetElement(sXML, "mediaType", ref iStartIndex);
            while (sElement != "")
            {
                MediaType.TYPE enumTemp = MediaType.TYPE.UNDEFINED;
                enumTemp = MediaType.GetTypeFromName(sElement);
                arrayList.Add(enumTemp);

                sElement = GetElement(sXML, "mediaType", ref iStartIndex);
            }

            if (arrayList.Count > 0)
            {
                this.mediaType = new MediaType.TYPE[arrayList.Count];
                for (int II = 0; II < arrayList.Count; II++)
                    this.mediaType[II] = (MediaType.TYPE)arrayList[II];
            }
        }
    }

    /// <summary>
    /// Starts a media session on this connection, using the receive and transmit media information of the Mobile Station.
    /// </summary>
    public class StartMediaSessionRequest : BaseRequest
    {
        /// <summary>
        /// Gets or sets the unique Connection identifier for the Mobile Station.
        /// </summary>
        /// <returns>
        /// int Connection ID
        /// </returns>
        public int connectionId;

        /// <summary>
        /// Gets or sets the unique identifier for the new media session
        /// </summary>
        /// <returns>
        /// int Session ID
        /// </returns>
        public int sessionId;

        /// <summary>
        /// Gets or sets the SDPLite information describing how the Mobile Station expects to receive media
        /// </summary>
        /// <returns>
        /// Instances of MediaInformation
        /// </returns>
        public MediaInformation[] mediaInfoRx;

        /// <summary>
        /// Gets or sets the SDP information containing the parameters for how the relay should send media to the mobile Station
        /// </summary>
        /// <returns>
        /// Instances of MediaInformation
        /// </returns>
        public MediaInformation[] mediaInfoTx;

		public static bool operator ==(StartMediaSessionRequest lhs, StartMediaSessionRequest rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(StartMediaSessionRequest lhs, StartMediaSessionRequest rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as StartMediaSessionRequest)==null) return false;
			
			if (!base.Equals(obj)) return false;
			StartMediaSessionRequest obj1 = (StartMediaSessionRequest)obj;

			if (connectionId!=obj1.connectionId) return false;
			if (sessionId!=obj1.sessionId) return false;
			if (mediaInfoRx==null && obj1.mediaInfoRx!=null) return false;
			if (mediaInfoRx!=null && obj1.mediaInfoRx==null) return false;

			if (mediaInfoRx!=null && obj1.mediaInfoRx!=null)
			{
				if (mediaInfoRx.Length != obj1.mediaInfoRx.Length) return false;
				
				for (int i=0;i<mediaInfoRx.Length;i++)
				{
					if (mediaInfoRx[i]!=obj1.mediaInfoRx[i]) return false;
				}
			}

			if (mediaInfoTx==null && obj1.mediaInfoTx!=null) return false;
			if (mediaInfoTx!=null && obj1.mediaInfoTx==null) return false;

			if (mediaInfoTx!=null && obj1.mediaInfoTx!=null)
			{
				if (mediaInfoTx.Length != obj1.mediaInfoTx.Length) return false;
				
				for (int i=0;i<mediaInfoTx.Length;i++)
				{
					if (mediaInfoTx[i]!=obj1.mediaInfoTx[i]) return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter)        
        {
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            xmlWriter.WriteElementString("sessionId", Convert.ToString(sessionId));

            if (mediaInfoRx != null)
            {
                foreach (MediaInformation mediaInfo in mediaInfoRx)
                {
                    if (mediaInfo != null)
                    {
                        xmlWriter.WriteStartElement(null, "mediaInfoRx", null);
                        mediaInfo.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }

            }
            if (mediaInfoTx != null)
            {
                foreach (MediaInformation mediaInfo in mediaInfoTx)
                {
                    if (mediaInfo != null)
                    {
                        xmlWriter.WriteStartElement(null, "mediaInfoTx", null);
                        mediaInfo.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }

            }
        }

        /// <summary>
		/// Property deserialization routine, builds class properites from an XML string
		/// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            String sElement = "";
            int iStartIndex = 0;
            ArrayList arrayList = new ArrayList();


            connectionId = this.GetElementAsInt(sXML, "connectionId");
            sessionId = this.GetElementAsInt(sXML, "sessionId");

            iStartIndex = 0;
            arrayList.Clear();  // Clear our array lists, since these can be cleared between server calls
            sElement = GetElement(sXML, "mediaInfoRx", ref iStartIndex);
            while (sElement != "")
            {
                MediaInformation mediaInfoTemp = new MediaInformation();
                mediaInfoTemp.DeserializeProperties(sElement);
                arrayList.Add(mediaInfoTemp);

                sElement = GetElement(sXML, "mediaInfoRx", ref iStartIndex);
            }

            if (arrayList.Count > 0)
            {
                this.mediaInfoRx = new MediaInformation[arrayList.Count];
                for (int II = 0; II < arrayList.Count; II++)
                    this.mediaInfoRx[II] = (MediaInformation)arrayList[II];
            }

            iStartIndex = 0;
            arrayList.Clear();  // Clear our array lists, since these can be cleared between server calls
            sElement = GetElement(sXML, "mediaInfoTx", ref iStartIndex);
            while (sElement != "")
            {
                MediaInformation mediaInfoTemp = new MediaInformation();
                mediaInfoTemp.DeserializeProperties(sElement);
                arrayList.Add(mediaInfoTemp);

                sElement = GetElement(sXML, "mediaInfoTx", ref iStartIndex);
            }

            if (arrayList.Count > 0)
            {
                this.mediaInfoTx = new MediaInformation[arrayList.Count];
                for (int II = 0; II < arrayList.Count; II++)
                    this.mediaInfoTx[II] = (MediaInformation)arrayList[II];
            }
        }
    }
    /// <summary>
    /// Returns success or faliure to initilize and start the media session on the XA4200.
    /// </summary>
    public class StartMediaSessionResponse : BaseResponse
    {
        // gets or sets the types of media that require a media control session
        public MediaType.TYPE[] mediaType;

		public static bool operator ==(StartMediaSessionResponse lhs, StartMediaSessionResponse rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(StartMediaSessionResponse lhs, StartMediaSessionResponse rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as StartMediaSessionResponse)==null) return false;
			
			if (!base.Equals(obj)) return false;
			StartMediaSessionResponse obj1 = (StartMediaSessionResponse)obj;

			if (mediaType==null && obj1.mediaType!=null) return false;
			if (mediaType!=null && obj1.mediaType==null) return false;

			if (mediaType!=null && obj1.mediaType!=null)
			{
				if (mediaType.Length != obj1.mediaType.Length) return false;
				
				for (int i=0;i<mediaType.Length;i++)
				{
					if (mediaType[i]!=obj1.mediaType[i]) return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter)        
        {
            if (mediaType != null)
            {
                foreach (MediaType.TYPE type in mediaType)
                {
                    xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(type));
                }
            }
        }

        /// <summary>
		/// Property deserialization routine, builds class properites from an XML string
		/// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            String sElement = "";
            int iStartIndex = 0;
            ArrayList arrayList = new ArrayList();

            iStartIndex = 0;
            arrayList.Clear();  // Clear our array lists, since these can be cleared between server calls
            sElement = GetElement(sXML, "mediaType", ref iStartIndex);
            while (sElement != "")
            {
                MediaType.TYPE enumTemp = MediaType.TYPE.UNDEFINED;
                enumTemp = MediaType.GetTypeFromName(sElement);
                arrayList.Add(enumTemp);

                sElement = GetElement(sXML, "mediaType", ref iStartIndex);
            }

            if (arrayList.Count > 0)
            {
                this.mediaType = new MediaType.TYPE[arrayList.Count];
                for (int II = 0; II < arrayList.Count; II++)
                    this.mediaType[II] = (MediaType.TYPE)arrayList[II];
            }
        }
    }

    /// <summary>
    /// Allows new RTP port channels to be opened and closed without interuptting the existing base channel or any pre-existing RTP media streams.
    /// </summary>
    public class UpdateMediaSessionRequest : BaseRequest
    {
        /// <summary>
        /// Gets or sets the unique Connection identifier for the Mobile Station.
        /// </summary>
        /// <returns>
        /// int Connection ID
        /// </returns>
        public int connectionId;

        /// <summary>
        /// Gets or sets the unique identifier for the new media session
        /// </summary>
        /// <returns>
        /// int Session ID
        /// </returns>
        public int sessionId;

        /// <summary>
        /// Gets or sets the media transmitting to the Mobile Station information
        /// </summary>
        /// <returns>
        /// Instances of MediaInformation
        /// </returns>
        public MediaInformation[] txMediaInfo;

        /// <summary>
        /// Gets or sets the media receiving from the Mobile Station information
        /// </summary>
        /// <returns>
        /// Instances of MediaInformation
        /// </returns>
        public MediaInformation[] rxMediaInfo;

		public static bool operator ==(UpdateMediaSessionRequest lhs, UpdateMediaSessionRequest rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(UpdateMediaSessionRequest lhs, UpdateMediaSessionRequest rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as UpdateMediaSessionRequest)==null) return false;
			
			if (!base.Equals(obj)) return false;
			UpdateMediaSessionRequest obj1 = (UpdateMediaSessionRequest)obj;

			if (connectionId!=obj1.connectionId) return false;
			if (sessionId!=obj1.sessionId) return false;
			if (txMediaInfo==null && obj1.txMediaInfo!=null) return false;
			if (txMediaInfo!=null && obj1.txMediaInfo==null) return false;

			if (txMediaInfo!=null && obj1.txMediaInfo!=null)
			{
				if (txMediaInfo.Length != obj1.txMediaInfo.Length) return false;
				
				for (int i=0;i<txMediaInfo.Length;i++)
				{
					if (txMediaInfo[i]!=obj1.txMediaInfo[i]) return false;
				}
			}

			if (rxMediaInfo==null && obj1.rxMediaInfo!=null) return false;
			if (rxMediaInfo!=null && obj1.rxMediaInfo==null) return false;

			if (rxMediaInfo!=null && obj1.rxMediaInfo!=null)
			{
				if (rxMediaInfo.Length != obj1.rxMediaInfo.Length) return false;
				
				for (int i=0;i<rxMediaInfo.Length;i++)
				{
					if (rxMediaInfo[i]!=obj1.rxMediaInfo[i]) return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter)        
        {
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            xmlWriter.WriteElementString("sessionId", Convert.ToString(sessionId));

            #region SerializeTXMediaInfo
            if (txMediaInfo != null)
            {
                foreach (MediaInformation mediaInfo in txMediaInfo)
                {
                    if (mediaInfo != null)
                    {
                        xmlWriter.WriteStartElement(null, "txMediaInfo", null);
                        mediaInfo.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }

            }
            #endregion
            #region SerializeRXMediaInfo
            if (rxMediaInfo != null)
            {
                foreach (MediaInformation mediaInfo in rxMediaInfo)
                {
                    if (mediaInfo != null)
                    {
                        xmlWriter.WriteStartElement(null, "rxMediaInfo", null);
                        mediaInfo.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }

            }
            #endregion
        }

        /// <summary>
		/// Property deserialization routine, builds class properites from an XML string
		/// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            #region DeserializeProperties
            String sElement = "";
            int iStartIndex = 0;
            ArrayList arrayList = new ArrayList();


            connectionId = this.GetElementAsInt(sXML, "connectionId");
            sessionId = this.GetElementAsInt(sXML, "sessionId");

            #region txMediaInfo
            iStartIndex = 0;
            arrayList.Clear();  // Clear our array lists, since these can be cleared between server calls
            sElement = GetElement(sXML, "txMediaInfo", ref iStartIndex);
            while (sElement != "")
            {
                MediaInformation mediaInfoTemp = new MediaInformation();
                mediaInfoTemp.DeserializeProperties(sElement);
                arrayList.Add(mediaInfoTemp);

                sElement = GetElement(sXML, "txMediaInfo", ref iStartIndex);
            }

            if (arrayList.Count > 0)
            {
                this.txMediaInfo = new MediaInformation[arrayList.Count];
                for (int II = 0; II < arrayList.Count; II++)
                    this.txMediaInfo[II] = (MediaInformation)arrayList[II];
            }
            #endregion
            #region rxMediaInfo
            iStartIndex = 0;
            arrayList.Clear();  // Clear our array lists, since these can be cleared between server calls
            sElement = GetElement(sXML, "rxMediaInfo", ref iStartIndex);
            while (sElement != "")
            {
                MediaInformation mediaInfoTemp = new MediaInformation();
                mediaInfoTemp.DeserializeProperties(sElement);
                arrayList.Add(mediaInfoTemp);

                sElement = GetElement(sXML, "rxMediaInfo", ref iStartIndex);
            }

            if (arrayList.Count > 0)
            {
                this.rxMediaInfo = new MediaInformation[arrayList.Count];
                for (int II = 0; II < arrayList.Count; II++)
                    this.rxMediaInfo[II] = (MediaInformation)arrayList[II];
            }
            #endregion
            #endregion
        }
    }
    /// <summary>
    /// If a session can be updated, returns the media types in the session being updated.
    /// </summary>
    public class UpdateMediaSessionResponse : BaseResponse
    {
        // The media types in the session being updated.
         public MediaType.TYPE[] mediaType;

		public static bool operator ==(UpdateMediaSessionResponse lhs, UpdateMediaSessionResponse rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(UpdateMediaSessionResponse lhs, UpdateMediaSessionResponse rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as UpdateMediaSessionResponse)==null) return false;
			
			if (!base.Equals(obj)) return false;
			UpdateMediaSessionResponse obj1 = (UpdateMediaSessionResponse)obj;

			if (mediaType==null && obj1.mediaType!=null) return false;
			if (mediaType!=null && obj1.mediaType==null) return false;

			if (mediaType!=null && obj1.mediaType!=null)
			{
				if (mediaType.Length != obj1.mediaType.Length) return false;
				
				for (int i=0;i<mediaType.Length;i++)
				{
					if (mediaType[i]!=obj1.mediaType[i]) return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter)        
        {
            if (mediaType != null)
            {
                foreach (MediaType.TYPE type in mediaType)
                {
                    xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(type));
                }
            }
        }

        /// <summary>
		/// Property deserialization routine, builds class properites from an XML string
		/// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            String sElement = "";
            int iStartIndex = 0;
            ArrayList arrayList = new ArrayList();

            iStartIndex = 0;
            arrayList.Clear();  // Clear our array lists, since these can be cleared between server calls
            sElement = GetElement(sXML, "mediaType", ref iStartIndex);
            while (sElement != "")
            {
                MediaType.TYPE enumTemp = MediaType.TYPE.UNDEFINED;
                enumTemp = MediaType.GetTypeFromName(sElement);
                arrayList.Add(enumTemp);

                sElement = GetElement(sXML, "mediaType", ref iStartIndex);
            }

            if (arrayList.Count > 0)
            {
                this.mediaType = new MediaType.TYPE[arrayList.Count];
                for (int II = 0; II < arrayList.Count; II++)
                    this.mediaType[II] = (MediaType.TYPE)arrayList[II];
            }
        }
    }

    #region StopMediaSession Messages
    /// <summary>
    /// This causes the controlled media streams to stop. Decrements the MediaDirection's MediaType's counter by one and causes the ports to close until the session is updated again.
    /// </summary>
    public class StopMediaSessionRequest : BaseRequest 
    { 
        /// <summary>
        /// Gets or sets the unique Connection identifier for the Mobile Station.
        /// </summary>
        public int connectionId; 
 
        /// <summary>
        /// Gets or sets the unique identifier for the new media session
        /// </summary>
        public int sessionId; 
        
        /// <summary>
        /// Gets or sets the type of media to stop
        /// </summary>
        public MediaType.TYPE mediaType; 
 
        /// <summary> 
        /// Gets or sets the direction (sender to receiver) of the media to stop 
        /// </summary> 
        public MediaDirection.TYPE mediaDirection;

		public static bool operator ==(StopMediaSessionRequest lhs, StopMediaSessionRequest rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(StopMediaSessionRequest lhs, StopMediaSessionRequest rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as StopMediaSessionRequest)==null) return false;
			
			if (!base.Equals(obj)) return false;
			StopMediaSessionRequest obj1 = (StopMediaSessionRequest)obj;

			if (connectionId!=obj1.connectionId) return false;
			if (sessionId!=obj1.sessionId) return false;
			if (mediaType!=obj1.mediaType) return false;
			if (mediaDirection!=obj1.mediaDirection) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter) 
        {
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            xmlWriter.WriteElementString("sessionId", Convert.ToString(sessionId));
            xmlWriter.WriteElementString("mediaType", MediaType.GetNameFromType(this.mediaType));
            xmlWriter.WriteElementString("mediaDirection", MediaDirection.GetNameFromType(this.mediaDirection));
        }

        /// <summary>
        /// Property deserialization routine, builds class properites from an XML string
        /// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            connectionId = this.GetElementAsInt(sXML, "connectionId");
            sessionId = this.GetElementAsInt(sXML, "sessionId");
            mediaType = MediaType.GetTypeFromName(this.GetElement(sXML, "mediaType"));
            mediaDirection = MediaDirection.GetTypeFromName(this.GetElement(sXML, "mediaDirection"));
        }
    }

    /// <summary>
    /// This causes the controlled media streams to stop. 
    /// Decrements the MediaDirection's MediaType's counter by one and causes the ports to close 
    /// until the session is updated again.
    /// </summary>
    public class StopMediaSessionResponse : BaseResponse
    {
		public static bool operator ==(StopMediaSessionResponse lhs, StopMediaSessionResponse rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(StopMediaSessionResponse lhs, StopMediaSessionResponse rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as StopMediaSessionResponse)==null) return false;
			
			if (!base.Equals(obj)) return false;
			StopMediaSessionResponse obj1 = (StopMediaSessionResponse)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
    }

    #endregion
    
    #region TerminateMediaSession Messages

    /// <summary>
    /// This terminates the controlled media session, stops the streams, closes the ports, and shuts down the session entirely. 
    /// </summary>
    public class TerminateMediaSessionRequest : BaseRequest 
    {
        /// <summary>
        /// Gets or sets the unique Connection identifier for the Mobile Station.
        /// </summary>
        public int connectionId; 
 
        /// <summary>
        /// Gets or sets the unique identifier for the new media session
        /// </summary>
        public int sessionId;

		public static bool operator ==(TerminateMediaSessionRequest lhs, TerminateMediaSessionRequest rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(TerminateMediaSessionRequest lhs, TerminateMediaSessionRequest rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as TerminateMediaSessionRequest)==null) return false;
			
			if (!base.Equals(obj)) return false;
			TerminateMediaSessionRequest obj1 = (TerminateMediaSessionRequest)obj;

			if (connectionId!=obj1.connectionId) return false;
			if (sessionId!=obj1.sessionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
    	/// Property serialization routine, serializes all class properites to an XML  string
    	/// </summary>
    	/// <param name="xmlWriter">XMLTextWriter to which object information will be written</param>
        public override void SerializeProperties(XmlTextWriter xmlWriter) 
    	{
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            xmlWriter.WriteElementString("sessionId", Convert.ToString(sessionId));
        }

        /// <summary>
        /// Property deserialization routine, builds class properites from an XML string
        /// </summary>
        /// <param name="sXML">The XML string containing the serialized class properties</param>
        public override void DeserializeProperties(string sXML)
        {
            connectionId = this.GetElementAsInt(sXML, "connectionId");
            sessionId = this.GetElementAsInt(sXML, "sessionId");
        }
    }

    /// <summary>
    /// Answers a TerminateMediaSessionRequest.
    /// </summary>
    public class TerminateMediaSessionResponse : BaseResponse
    {
		public static bool operator ==(TerminateMediaSessionResponse lhs, TerminateMediaSessionResponse rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(TerminateMediaSessionResponse lhs, TerminateMediaSessionResponse rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as TerminateMediaSessionResponse)==null) return false;

			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
    }
    #endregion

    #region VideoFastUpdate Messages

    /// <summary>
    /// Asks the media client to send a new video key frame on the session's transmit stream.
    /// </summary>
    public class PerformVideoFastUpdateRequest : BaseRequest
    {
        /// <summary>
        /// Gets or sets the unique Connection identifier for the Mobile Station.
        /// </summary>
        public int connectionId;

        /// <summary>
        /// Gets or sets the unique identifier for the media session
        /// </summary>
        public int sessionId;

		public static bool operator ==(PerformVideoFastUpdateRequest lhs, PerformVideoFastUpdateRequest rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(PerformVideoFastUpdateRequest lhs, PerformVideoFastUpdateRequest rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as PerformVideoFastUpdateRequest)==null) return false;
			
			if (!base.Equals(obj)) return false;
			PerformVideoFastUpdateRequest obj1 = (PerformVideoFastUpdateRequest)obj;

			if (connectionId!=obj1.connectionId) return false;
			if (sessionId!=obj1.sessionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(XmlTextWriter xmlWriter) 
    	{
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            xmlWriter.WriteElementString("sessionId", Convert.ToString(sessionId));
        }

        public override void DeserializeProperties(string sXML)
        {
            connectionId = this.GetElementAsInt(sXML, "connectionId");
            sessionId = this.GetElementAsInt(sXML, "sessionId");
        }
    }

    /// <summary>
    /// Answers a PerformVideoFastUpdateRequest.
    /// </summary>
    public class PerformVideoFastUpdateResponse : BaseResponse
    {
		public static bool operator ==(PerformVideoFastUpdateResponse lhs, PerformVideoFastUpdateResponse rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(PerformVideoFastUpdateResponse lhs, PerformVideoFastUpdateResponse rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as PerformVideoFastUpdateResponse)==null) return false;

			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
    }

    /// <summary>
    /// Asks the far end of the session to send a new video key frame.
    /// </summary>
    public class SendVideoFastUpdateRequest : BaseRequest
    {
        /// <summary>
        /// Gets or sets the unique Connection identifier for the Mobile Station.
        /// </summary>
        public int connectionId;

        /// <summary>
        /// Gets or sets the unique identifier for the media session
        /// </summary>
        public int sessionId;

		public static bool operator ==(SendVideoFastUpdateRequest lhs, SendVideoFastUpdateRequest rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(SendVideoFastUpdateRequest lhs, SendVideoFastUpdateRequest rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as SendVideoFastUpdateRequest)==null) return false;
			
			if (!base.Equals(obj)) return false;
			SendVideoFastUpdateRequest obj1 = (SendVideoFastUpdateRequest)obj;

			if (connectionId!=obj1.connectionId) return false;
			if (sessionId!=obj1.sessionId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

        public override void SerializeProperties(XmlTextWriter xmlWriter) 
    	{
            xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            xmlWriter.WriteElementString("sessionId", Convert.ToString(sessionId));
        }

        public override void DeserializeProperties(string sXML)
        {
            connectionId = this.GetElementAsInt(sXML, "connectionId");
            sessionId = this.GetElementAsInt(sXML, "sessionId");
        }
    }

    /// <summary>
    /// Answers a SendVideoFastUpdateRequest.
    /// </summary>
    public class SendVideoFastUpdateResponse : BaseResponse
    {
		public static bool operator ==(SendVideoFastUpdateResponse lhs, SendVideoFastUpdateResponse rhs)
		{
			object objLhs = lhs;
			object objRhs = rhs;

			if (objLhs==null   && objRhs==null) return true;
			if (objLhs==null   || objRhs==null) return false;

			return (lhs.Equals(rhs));
		}

		public static bool operator !=(SendVideoFastUpdateResponse lhs, SendVideoFastUpdateResponse rhs)
		{
			return !(lhs==rhs);
		}

		public override bool Equals(object obj)
		{
			if ((obj as SendVideoFastUpdateResponse)==null) return false;

			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
    }
    #endregion
}
