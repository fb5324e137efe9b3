using System;
using System.Xml;

namespace SparkManager
{
	// Summary description for QOSParameters.
	public class QOSParameters : XMLObject 
	{
		// Members.
		public bool applyQoS;
		public bool applyQoSSpecified;
		public int layer2Audio;
		public int layer2Signaling;
		public int layer3Audio;
		public int layer3Signaling;
		public bool autoDwnlQoSParam;
		public bool autoDwnlQoSParamSpecified;
		public bool wirelessAdapterPresent;
		public bool wirelessAdapterPresentSpecified;
		public bool connectedViaVPN;
		public bool connectedViaVPNSpecified;
		public bool appliesToWireless;
		public bool appliesToWirelessSpecified;

		/// <summary>
		/// Object comparison operator.
		/// </summary>
		/// <param name="lhs">Left hand operand.</param>
		/// <param name="rhs">Right hand operand.</param>
		/// <returns></returns>
		public static bool operator==(QOSParameters lhs, QOSParameters rhs)
		{
			if((object)lhs == null && (object)rhs == null)
				return true;
			if((object)lhs == null || (object)rhs == null)
				return false;
			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Object not equal comparison operator.
		/// </summary>
		/// <param name="lhs">Left hand operand.</param>
		/// <param name="rhs">Right hand operand.</param>
		/// <returns></returns>
		public static bool operator!=(QOSParameters lhs, QOSParameters rhs)
		{
			return !(lhs == rhs);
		}

		/// <summary>
		/// Compares object with another, returns True if they are equal.
		/// </summary>
		/// <param name="obj">Object to compare with this instance.</param>
		/// <returns>Returns  True if objects are equal, False otherwise.</returns>
		public override bool Equals(object obj)
		{
			if(!(obj is QOSParameters))
				return false;
			if(!base.Equals(obj))
				return false;
			QOSParameters qosParameters = (QOSParameters)obj;
			if(this.applyQoS != qosParameters.applyQoS)
				return false;
			if(this.applyQoSSpecified != qosParameters.applyQoSSpecified)
				return false;
			if(this.layer2Audio != qosParameters.layer2Audio)
				return false;
			if(this.layer2Signaling != qosParameters.layer2Signaling)
				return false;
			if(this.layer3Audio != qosParameters.layer3Audio)
				return false;
			if(this.layer3Signaling != qosParameters.layer3Signaling)
				return false;
			if(this.autoDwnlQoSParam != qosParameters.autoDwnlQoSParam)
				return false;
			if(this.autoDwnlQoSParamSpecified != qosParameters.autoDwnlQoSParamSpecified)
				return false;
			if(this.wirelessAdapterPresent != qosParameters.wirelessAdapterPresent)
				return false;
			if(this.wirelessAdapterPresentSpecified != qosParameters.wirelessAdapterPresentSpecified)
				return false;
			if(this.connectedViaVPN != qosParameters.connectedViaVPN)
				return false;
			if(this.connectedViaVPNSpecified != qosParameters.connectedViaVPNSpecified)
				return false;
			if(this.appliesToWireless != qosParameters.appliesToWireless)
				return false;
			if(this.appliesToWirelessSpecified != qosParameters.appliesToWirelessSpecified)
				return false;
			return true;
		}

		/// <summary>
		/// Used to identify the object.
		/// </summary>
		/// <returns>Returns unique identifier of the object.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		#region XMLObject Methods

		/// <summary>
		/// Serializes XML properites of the object.
		/// </summary>
		/// <param name="xmlWriter">XML stream to write object's XML to.</param>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write properties.
			if(applyQoSSpecified)
			{
				WriteBoolElement(xmlWriter, "applyQoS", applyQoS);
			}
			xmlWriter.WriteElementString("layer2Audio", Convert.ToString(layer2Audio));
			xmlWriter.WriteElementString("layer2Signaling", Convert.ToString(layer2Signaling));
			xmlWriter.WriteElementString("layer3Audio", Convert.ToString(layer3Audio));
			xmlWriter.WriteElementString("layer3Signaling", Convert.ToString(layer3Signaling));
			if(autoDwnlQoSParamSpecified)
			{
				WriteBoolElement(xmlWriter, "autoDwnlQoSParam", autoDwnlQoSParam);
			}
			if(wirelessAdapterPresentSpecified)
			{
				WriteBoolElement(xmlWriter, "wirelessAdapterPresent", wirelessAdapterPresent);
			}
			if(connectedViaVPNSpecified)
			{
				WriteBoolElement(xmlWriter, "connectedViaVPN", connectedViaVPN);
			}
			if(appliesToWirelessSpecified)
			{
				WriteBoolElement(xmlWriter, "appliesToWireless", appliesToWireless);
			}
		}

		/// <summary>
		/// Deserializes XML properties and sets object's members.
		/// </summary>
		/// <param name="sXML">XML properties.</param>
		public override void DeserializeProperties(string sXML)
		{
			bool exists = false;

			// Parse properties.
			applyQoS = GetElementAsBool(sXML, "applyQoS", ref exists);
			applyQoSSpecified = exists;
			layer2Audio = GetElementAsInt(sXML, "layer2Audio");
			layer2Signaling = GetElementAsInt(sXML, "layer2Signaling");
			layer3Audio = GetElementAsInt(sXML, "layer3Audio");
			layer3Signaling = GetElementAsInt(sXML, "layer3Signaling");
			autoDwnlQoSParam = GetElementAsBool(sXML, "autoDwnlQoSParam", ref exists);
			autoDwnlQoSParamSpecified = exists;
			wirelessAdapterPresent = GetElementAsBool(sXML, "wirelessAdapterPresent", ref exists);
			wirelessAdapterPresentSpecified = exists;
			connectedViaVPN = GetElementAsBool(sXML, "connectedViaVPN", ref exists);
			connectedViaVPNSpecified = exists;
			appliesToWireless = GetElementAsBool(sXML, "appliesToWireless", ref exists);
			appliesToWirelessSpecified = exists;
		}

		#endregion
	}
}
