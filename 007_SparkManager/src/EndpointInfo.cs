/*
 * Carries a snapshot of an endpoint's type, versions, registration and state, converted to and
 * from flat XML elements. The two flags go through the base class's bool helpers, and the other
 * fields are strings copied as they are. Equality requires the base class to agree and then
 * compares all ten fields in turn.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class EndpointInfo: XMLObject
	{
		public EndpointInfo()
		{

		}

		public string endpointType;
		public string softwareVersion;
		public string videoLibraryVersion;
		public bool registered;
		public string registeredUsername;
		public string currentState;
		public bool updatePending;
		public string serverVersion;
		public string phoneName;
		public string serverAddress;


		public static bool operator ==(EndpointInfo lhs, EndpointInfo rhs)
		{
			// Casting both sides to object makes these reference checks, which avoids a recursive
			// call into this operator. Two nulls compare equal.
			if ( ((object)lhs == null) && ((object)rhs == null) )
				return true;

			if ( ((object)lhs == null) || ((object)rhs == null) )
				return false;

			return lhs.Equals(rhs);
		}
        
		public static bool operator !=(EndpointInfo lhs, EndpointInfo rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals (object obj)
		{
			EndpointInfo target = obj as EndpointInfo;
			if ((object)target == null)
				return false;
			if (!base.Equals(obj))
				return false;
			if (this.endpointType != target.endpointType)
				return false;
			if (this.softwareVersion != target.softwareVersion)
				return false;
			if (this.videoLibraryVersion != target.videoLibraryVersion)
				return false;
			if (this.registered != target.registered)
				return false;
			if (this.registeredUsername != target.registeredUsername)
				return false;
			if (this.currentState != target.currentState)
				return false;
			if (this.updatePending != target.updatePending)
				return false;
			if (this.serverVersion != target.serverVersion)
				return false;
			if (this.phoneName != target.phoneName)
				return false;
			if (this.serverAddress != target.serverAddress)
				return false;
			return true;
		}
		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("endpointType", endpointType);
			xmlWriter.WriteElementString("softwareVersion", softwareVersion);
			xmlWriter.WriteElementString("videoLibraryVersion", videoLibraryVersion);
			WriteBoolElement(xmlWriter, "registered", registered);
			xmlWriter.WriteElementString("registeredUsername", registeredUsername);
			xmlWriter.WriteElementString("currentState", currentState);
			WriteBoolElement(xmlWriter, "updatePending", updatePending);
			// The last three strings are optional on write and are left out when null. The earlier
			// strings are always written.
			if (serverVersion != null)
				xmlWriter.WriteElementString("serverVersion", serverVersion);

			if (phoneName != null)
				xmlWriter.WriteElementString("phoneName", phoneName);

			if (serverAddress != null)
				xmlWriter.WriteElementString("serverAddress", serverAddress);
		}

		public override void DeserializeProperties(string sXML)
		{
			endpointType = GetElement(sXML, "endpointType");
			softwareVersion = GetElement(sXML, "softwareVersion");
			videoLibraryVersion = GetElement(sXML, "videoLibraryVersion");
			registered = GetElementAsBool(sXML, "registered");
			registeredUsername = GetElement(sXML, "registeredUsername");
			currentState = GetElement(sXML, "currentState");
			updatePending = GetElementAsBool(sXML, "updatePending");
			// Every element, optional or not, is read with the same plain lookup. Nothing here
			// records whether an optional one was present, unlike the Specified flags that other
			// types use for ints.
			serverVersion = GetElement(sXML, "serverVersion");
			phoneName = GetElement(sXML, "phoneName");
			serverAddress = GetElement(sXML, "serverAddress");
		}
	}
}
