/*
 * Request message naming an audio device by type and optional name; the type is converted with
 * AudioDeviceType's name functions and the name is copied as text, and equality requires both
 * fields to match after the base check.
 */
using System.Xml;

namespace SparkManager
{
    using System;

    public class GetVolumeRequest : BaseRequest
    {
        /// <summary>
        /// Serialized as the string from AudioDeviceType.GetNameFromType, not as its numeric value.
        /// </summary>
        public AudioDeviceType.TYPE deviceType;
        public string deviceName;

        public static bool operator ==(GetVolumeRequest lhs, GetVolumeRequest rhs)
        {
            if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
            {
                return true;
            }

            if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetVolumeRequest lhs, GetVolumeRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(System.Object obj)
        {
            if (null == obj as GetVolumeRequest) return false;
            if (!base.Equals(obj)) return false;
            GetVolumeRequest other = (GetVolumeRequest)obj;
            if (this.deviceType != other.deviceType) { return false; }
            // Checked after deviceType; either mismatch returns false, so the order only decides
            // which comparison runs first.
            if (this.deviceName != other.deviceName) { return false; }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("deviceType", AudioDeviceType.GetNameFromType(this.deviceType));
            // deviceType is always written but deviceName only when non-null, so a request with no
            // device name produces just one element.
            if (this.deviceName != null)
            {
                xmlWriter.WriteElementString("deviceName", this.deviceName);
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            this.deviceType = AudioDeviceType.GetTypeFromName(GetElement(sXML, "deviceType"));
            this.deviceName = GetElement(sXML, "deviceName");
        }
    }
}
