/*
 * Response message that carries a device type and name with an integer volume. All three fields
 * are written as XML elements, deviceName only when set, and read back with GetElement, using
 * GetElementAsInt for the volume. Equality compares the three fields in order after the base
 * check.
 */
using System.Xml;

namespace SparkManager
{
    using System;

    public class GetVolumeResponse : BaseResponse
    {
        public AudioDeviceType.TYPE deviceType;
        public string deviceName;
        public int volume;

        public static bool operator ==(GetVolumeResponse lhs, GetVolumeResponse rhs)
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

        public static bool operator !=(GetVolumeResponse lhs, GetVolumeResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(System.Object obj)
        {
            if (null == obj as GetVolumeResponse) return false;
            if (!base.Equals(obj)) return false;
            GetVolumeResponse other = (GetVolumeResponse)obj;
            if (this.deviceType != other.deviceType) { return false; }
            if (this.deviceName != other.deviceName) { return false; }
            // Volumes compare as integers, so the original text form plays no part once read.
            if (this.volume != other.volume) { return false; }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("deviceType", AudioDeviceType.GetNameFromType(this.deviceType));
            // A null deviceName is left out of the XML; deviceType and volume are always present.
            if (this.deviceName != null)
            {
                xmlWriter.WriteElementString("deviceName", this.deviceName);
            }
            // The int is written as text with Convert.ToString, e.g. 42 becomes "42", and is
            // turned back into an int by GetElementAsInt.
            xmlWriter.WriteElementString("volume", Convert.ToString(this.volume));
        }

        public override void DeserializeProperties(string sXML)
        {
            this.deviceType = AudioDeviceType.GetTypeFromName(GetElement(sXML, "deviceType"));
            this.deviceName = GetElement(sXML, "deviceName");
            this.volume = GetElementAsInt(sXML, "volume");
        }
    }
}
