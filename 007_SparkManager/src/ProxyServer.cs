/*
 * Describes a proxy service: its URI, priority, dual-registration flag, support and version for
 * two feature sets, the transports it offers, and a service version. The two support values are
 * enums. FeatureSetAvailability.GetNameFromType turns them into element text and GetTypeFromName
 * turns them back. The transports are repeated TransportTypeInfo elements placed directly under
 * the proxy, between PPMFeatureSetVersion and serviceVersion. Reading collects those transport
 * elements with a shared index and then reads serviceVersion with a plain lookup.
 */
using System;
using System.Collections;
using System.Xml;

namespace SparkManager
{
	public class ProxyServer: XMLObject
	{
		public ProxyServer()
		{

		}

		public string serviceURI;
		public int servicePriority;
		public bool mustDualRegister;
		/// <summary>
		/// Stored as an enum but carried in XML as the name FeatureSetAvailability maps it to.
		/// </summary>
		public FeatureSetAvailability.TYPE supportsASTFeatureSet;
		public int ASTFeatureSetVersion;
		public FeatureSetAvailability.TYPE supportsPPMFeatureSet;
		public int PPMFeatureSetVersion;
		public TransportTypeInfo[] transportTypeInfo;
		public string serviceVersion;


		public static bool operator ==(ProxyServer lhs, ProxyServer rhs)
		{
			if ( ((object)lhs == null) && ((object)rhs == null) )
				return true;

			if ( ((object)lhs == null) || ((object)rhs == null) )
				return false;

			return lhs.Equals(rhs);
		}
        
		public static bool operator !=(ProxyServer lhs, ProxyServer rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals (object obj)
		{
			ProxyServer target = obj as ProxyServer;
			if ((object)target == null)
				return false;
			if (!base.Equals(obj))
				return false;
			if (this.serviceURI != target.serviceURI)
				return false;
			if (this.servicePriority != target.servicePriority)
				return false;
			if (this.mustDualRegister != target.mustDualRegister)
				return false;
			if (this.supportsASTFeatureSet != target.supportsASTFeatureSet)
				return false;
			if (this.ASTFeatureSetVersion != target.ASTFeatureSetVersion)
				return false;
			if (this.supportsPPMFeatureSet != target.supportsPPMFeatureSet)
				return false;
			if (this.PPMFeatureSetVersion != target.PPMFeatureSetVersion)
				return false;
			if ( (this.transportTypeInfo == null) && (target.transportTypeInfo != null) )
				return false;
			if ( (this.transportTypeInfo != null) && (target.transportTypeInfo == null) )
				return false;
			if ( (this.transportTypeInfo != null) && (target.transportTypeInfo != null) )
			{
				if (this.transportTypeInfo.Length != target.transportTypeInfo.Length)
					return false;

				for (int i = 0; i < this.transportTypeInfo.Length; i++)
				{
					// Uses TransportTypeInfo's ==, which compares type and port by value, so
					// transports in a different order make the servers unequal.
					if (this.transportTypeInfo[i] != target.transportTypeInfo[i])
						return false;
				}
			}
			if (this.serviceVersion != target.serviceVersion)
				return false;
			return true;
		}
		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		public override void  SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("serviceURI", serviceURI);
			// Integers are written with Convert.ToString and read back with GetElementAsInt.
			xmlWriter.WriteElementString("servicePriority", System.Convert.ToString(servicePriority));
			WriteBoolElement(xmlWriter, "mustDualRegister", mustDualRegister);
			xmlWriter.WriteElementString("supportsASTFeatureSet", FeatureSetAvailability.GetNameFromType(supportsASTFeatureSet));
			xmlWriter.WriteElementString("ASTFeatureSetVersion", System.Convert.ToString(ASTFeatureSetVersion));
			xmlWriter.WriteElementString("supportsPPMFeatureSet", FeatureSetAvailability.GetNameFromType(supportsPPMFeatureSet));
			xmlWriter.WriteElementString("PPMFeatureSetVersion", System.Convert.ToString(PPMFeatureSetVersion));
			if (transportTypeInfo != null)
			{
				// Null transport entries are skipped, so they do not survive a round trip.
				foreach(TransportTypeInfo curTransportTypeInfo in transportTypeInfo)
				{
					if (curTransportTypeInfo != null)
					{
						xmlWriter.WriteStartElement(null, "transportTypeInfo", null);
						curTransportTypeInfo.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
			xmlWriter.WriteElementString("serviceVersion", serviceVersion);
		}

		public override void DeserializeProperties(string sXML)
		{
			int index;
			string curNode = "";
            ArrayList objectList = new ArrayList();
			serviceURI = GetElement(sXML, "serviceURI");
			servicePriority = GetElementAsInt(sXML, "servicePriority");
			mustDualRegister = GetElementAsBool(sXML, "mustDualRegister");
			// The element text is read first and then mapped to the enum, so the result for text
			// with no matching name is decided by GetTypeFromName.
			supportsASTFeatureSet = FeatureSetAvailability.GetTypeFromName(GetElement(sXML, "supportsASTFeatureSet"));
			ASTFeatureSetVersion = GetElementAsInt(sXML, "ASTFeatureSetVersion");
			supportsPPMFeatureSet = FeatureSetAvailability.GetTypeFromName(GetElement(sXML, "supportsPPMFeatureSet"));
			PPMFeatureSetVersion = GetElementAsInt(sXML, "PPMFeatureSetVersion");
			index = 0;
			objectList.Clear();
			curNode = GetElement(sXML, "transportTypeInfo", ref index);
			while (curNode != "")
			{
				TransportTypeInfo curTransportTypeInfo = new TransportTypeInfo();
				curTransportTypeInfo.DeserializeProperties(curNode);
				objectList.Add(curTransportTypeInfo);
				curNode = GetElement(sXML, "transportTypeInfo", ref index);
			}
			// With no transportTypeInfo elements, the array is left as it was before the call
			// rather than set to null or empty.
			if (objectList.Count > 0)
			{
				transportTypeInfo = new TransportTypeInfo[objectList.Count];
				for(int i = 0; i < objectList.Count; i++)
				{
					transportTypeInfo[i] = (TransportTypeInfo)objectList[i];
				}
			}
			// serviceVersion is read with a plain lookup from the start. TransportTypeInfo writes
			// only type and port, so no nested element shares this name.
			serviceVersion = GetElement(sXML, "serviceVersion");
		}
	}
}
