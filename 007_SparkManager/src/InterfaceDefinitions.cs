/*
 * Defines twelve message classes that carry audio device names, device status lists, volume, mute,
 * mode numbers and digit values, each built on BaseRequest, BaseResponse or BaseMessage. Every
 * class follows one pattern. Static == and != operators handle null before deferring to Equals.
 * Equals first requires the base class to agree, then compares the fields added here, and
 * GetHashCode is left to the base. SerializeProperties writes child elements through an
 * XmlTextWriter, and DeserializeProperties reads them back from a raw XML string with the
 * inherited GetElement helpers. The element name strings match the field names and must stay
 * identical between the two methods of a class, or values written by one are not found by the
 * other.
 */
using System;
using System.Xml;

namespace SparkManager
{
	/// <summary>
	/// Request carrying a device type, a device name and an integer volume, plus a requestorName
	/// that starts as "phone" on a newly constructed instance.
	/// </summary>
	public class SetVolumeRequest : BaseRequest
	{
		/// <summary>
		/// The initial value only holds for instances built in code; DeserializeProperties assigns
		/// this field unconditionally, so after reading XML it holds whatever GetElement returned,
		/// even when the element was absent.
		/// </summary>
		public string requestorName = "phone";

		public AudioDeviceType.TYPE deviceType;

		public string deviceName;

		public int volume;

		/// <summary>
		/// Casting to object makes these null checks plain reference tests that cannot re-enter
		/// this operator. Two nulls are equal, exactly one null is unequal, and only two non-null
		/// operands reach Equals.
		/// </summary>
		public static bool operator==(SetVolumeRequest lhs, SetVolumeRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(SetVolumeRequest lhs, SetVolumeRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			// This calls the overloaded == with a null right operand, which returns false for any
			// non-null SetVolumeRequest without calling Equals. So null and objects of other types
			// are rejected here without recursion.
			if((obj as SetVolumeRequest) == (SetVolumeRequest)null)
			{
				return false;
			}

			// Base fields are checked before the ones added here, and both must match for the
			// objects to be equal.
			if(!base.Equals(obj))
			{
				return false;
			}

			SetVolumeRequest eqObj = (SetVolumeRequest)obj;

			// String != compares text, so two distinct string instances with the same characters
			// count as equal; null matches only null.
			if(requestorName != eqObj.requestorName)
			{
				return false;
			}
			if(deviceType != eqObj.deviceType)
			{
				return false;
			}
			if(deviceName != eqObj.deviceName)
			{
				return false;
			}
			if(volume != eqObj.volume)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			// Only the base hash is used, so none of the fields compared in Equals above affect
			// it. Instances that differ only in those fields can get the same hash.
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// A null string is omitted rather than written, and a later DeserializeProperties then
			// receives whatever GetElement yields for a missing element.
			if(requestorName != null)
			{
				xmlWriter.WriteElementString("requestorName", requestorName);
			}
			// deviceType is always written, as the text that AudioDeviceType.GetNameFromType maps
			// it to. GetTypeFromName in DeserializeProperties must map that text back for the
			// value to survive a round trip.
			xmlWriter.WriteElementString("deviceType", AudioDeviceType.GetNameFromType(deviceType));
			if(deviceName != null)
			{
				xmlWriter.WriteElementString("deviceName", deviceName);
			}
			// volume is always written, zero included, as the text from Convert.ToString.
			xmlWriter.WriteElementString("volume", Convert.ToString(volume));
		}

		public override void DeserializeProperties(string sXML)
		{
			requestorName = GetElement(sXML, "requestorName");
			deviceType = AudioDeviceType.GetTypeFromName(GetElement(sXML, "deviceType"));
			deviceName = GetElement(sXML, "deviceName");
			// GetElementAsInt turns the text back into an int; the base helper decides what a
			// missing or non-numeric element yields.
			volume = GetElementAsInt(sXML, "volume");
		}
	}

	/// <summary>
	/// Response whose only added field is requestorName, with the same initial value and the same
	/// skip-when-null serialization as in SetVolumeRequest.
	/// </summary>
	public class SetVolumeResponse : BaseResponse
	{
		public string requestorName = "phone";

		public static bool operator==(SetVolumeResponse lhs, SetVolumeResponse rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(SetVolumeResponse lhs, SetVolumeResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			if((obj as SetVolumeResponse) == (SetVolumeResponse)null)
			{
				return false;
			}

			if(!base.Equals(obj))
			{
				return false;
			}

			SetVolumeResponse eqObj = (SetVolumeResponse)obj;

			if(requestorName != eqObj.requestorName)
			{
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
			if(requestorName != null)
			{
				xmlWriter.WriteElementString("requestorName", requestorName);
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			// Overwrites the initial value even when the element is missing from sXML.
			requestorName = GetElement(sXML, "requestorName");
		}
	}

	/// <summary>
	/// Request with a single boolean, written and read through the base WriteBoolElement and
	/// GetElementAsBool helpers, so the text form of the bool is defined there.
	/// </summary>
	public class MuteRingerRequest : BaseRequest
	{
		public bool mute;

		public static bool operator==(MuteRingerRequest lhs, MuteRingerRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(MuteRingerRequest lhs, MuteRingerRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			if((obj as MuteRingerRequest) == (MuteRingerRequest)null)
			{
				return false;
			}

			if(!base.Equals(obj))
			{
				return false;
			}

			MuteRingerRequest eqObj = (MuteRingerRequest)obj;

			if(mute != eqObj.mute)
			{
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
			// always serialize these, since they are required
			WriteBoolElement(xmlWriter, "mute", mute);
		}

		public override void DeserializeProperties(string sXML)
		{
			// This overload takes no specified flag, so a missing mute element cannot be told
			// apart from the value GetElementAsBool returns by default.
			mute = GetElementAsBool(sXML, "mute");
		}
	}

	/// <summary>
	/// Response holding three DeviceStatus arrays and an optional enableRingerDevice flag. Whether
	/// that flag is present in the XML is tracked by enableRingerDeviceSpecified.
	/// </summary>
	public class GetAudioDevicesResponse : BaseResponse
	{
		public DeviceStatus[] playbackList;
		public DeviceStatus[] ringerList;
		public DeviceStatus[] microphoneList;
		public bool enableRingerDevice;
		/// <summary>
		/// SerializeProperties writes enableRingerDevice only when this is true.
		/// DeserializeProperties sets it from whether the element was found, so keep the pair
		/// together when copying values.
		/// </summary>
		public bool enableRingerDeviceSpecified;

		public static bool operator==(GetAudioDevicesResponse lhs, GetAudioDevicesResponse rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(GetAudioDevicesResponse lhs, GetAudioDevicesResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			if((obj as GetAudioDevicesResponse) == (GetAudioDevicesResponse)null)
			{
				return false;
			}

			if(!base.Equals(obj))
			{
				return false;
			}

			GetAudioDevicesResponse eqObj = (GetAudioDevicesResponse)obj;

			// A null array equals only a null array. Non-null arrays must have the same length and
			// equal items at each index, so the same devices in a different order are unequal.
			// Items are compared with the != that DeviceStatus provides.
			if((playbackList == null && eqObj.playbackList != null) || (playbackList != null && eqObj.playbackList == null))
			{
				return false;
			}
			if(playbackList != null && eqObj.playbackList != null)
			{
				if(playbackList.Length != eqObj.playbackList.Length)
				{
					return false;
				}
				for(int i=0; i<playbackList.Length; i++)
				{
					if(playbackList[i] != eqObj.playbackList[i])
					{
						return false;
					}
				}
			}
			if((ringerList == null && eqObj.ringerList != null) || (ringerList != null && eqObj.ringerList == null))
			{
				return false;
			}
			if(ringerList != null && eqObj.ringerList != null)
			{
				if(ringerList.Length != eqObj.ringerList.Length)
				{
					return false;
				}
				for(int i=0; i<ringerList.Length; i++)
				{
					if(ringerList[i] != eqObj.ringerList[i])
					{
						return false;
					}
				}
			}
			if((microphoneList == null && eqObj.microphoneList != null) || (microphoneList != null && eqObj.microphoneList == null))
			{
				return false;
			}
			if(microphoneList != null && eqObj.microphoneList != null)
			{
				if(microphoneList.Length != eqObj.microphoneList.Length)
				{
					return false;
				}
				for(int i=0; i<microphoneList.Length; i++)
				{
					if(microphoneList[i] != eqObj.microphoneList[i])
					{
						return false;
					}
				}
			}

			// Both the value and its Specified flag are compared, so two responses with the same
			// enableRingerDevice differ if only one marks it as present.
			if(enableRingerDevice != eqObj.enableRingerDevice)
			{
				return false;
			}

			if(enableRingerDeviceSpecified != eqObj.enableRingerDeviceSpecified)
			{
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
			// Each non-null array becomes a wrapper element holding one device element per entry,
			// and DeviceStatus.SerializeProperties writes that entry's fields inside it. Null
			// entries are skipped, so an array of a, null, b comes back from DeserializeProperties
			// with two items.
			if(playbackList != null)
			{
				xmlWriter.WriteStartElement(null, "playbackList", null);
				foreach(DeviceStatus ele in playbackList)
				{
					if(ele != null)
					{
						xmlWriter.WriteStartElement(null, "device", null);
						ele.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				// Closes the list wrapper. The wrapper is written even for an empty array, and
				// then holds no device elements.
				xmlWriter.WriteEndElement();
			}
			if(ringerList != null)
			{
				xmlWriter.WriteStartElement(null, "ringerList", null);
				foreach(DeviceStatus ele in ringerList)
				{
					if(ele != null)
					{
						xmlWriter.WriteStartElement(null, "device", null);
						ele.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
			if(microphoneList != null)
			{
				xmlWriter.WriteStartElement(null, "microphoneList", null);
				foreach(DeviceStatus ele in microphoneList)
				{
					if(ele != null)
					{
						xmlWriter.WriteStartElement(null, "device", null);
						ele.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}

			if(enableRingerDeviceSpecified)
			{
				WriteBoolElement(xmlWriter, "enableRingerDevice", enableRingerDevice);
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			// offset is the search position that GetElement advances past each device match.
			// eleArr gathers parsed items before they are copied into a typed array.
			int offset;
			string element = "";
			System.Collections.ArrayList eleArr = new System.Collections.ArrayList();
			bool specified = false;

			// Each list block first resets offset and clears eleArr, because all three blocks
			// share them. Skipping either would start the search partway into the new list text or
			// carry items into the next array.
			offset = 0;
			eleArr.Clear();
			// The list's inner XML is extracted first, and device elements are searched only
			// within it, so devices under ringerList or microphoneList are not picked up here.
			string tmpExpandedName = GetElement(sXML, "playbackList");
			element = GetElement(tmpExpandedName, "device", ref offset);
			// An empty string from GetElement means no further device element and ends the loop.
			// Example: a playbackList with two device elements runs the body twice, leaving
			// eleArr.Count at 2, and the third call returns the empty string.
			while(element != "")
			{
				DeviceStatus obj = new DeviceStatus();
				obj.DeserializeProperties(element);
				eleArr.Add(obj);
				element = GetElement(tmpExpandedName, "device", ref offset);
			}
			// The array is assigned only when at least one device was parsed. With no devices, or
			// no list element at all, the field keeps its previous value, which is null on a fresh
			// object, so an empty array written by SerializeProperties is read back as null.
			if(eleArr.Count > 0)
			{
				playbackList = new DeviceStatus[eleArr.Count];
				for(int i=0; i<eleArr.Count; i++)
				{
					playbackList[i] = (DeviceStatus)eleArr[i];
				}
			}

			offset = 0;
			eleArr.Clear();
			tmpExpandedName = GetElement(sXML, "ringerList");
			element = GetElement(tmpExpandedName, "device", ref offset);
			while(element != "")
			{
				DeviceStatus obj = new DeviceStatus();
				obj.DeserializeProperties(element);
				eleArr.Add(obj);
				element = GetElement(tmpExpandedName, "device", ref offset);
			}
			if(eleArr.Count > 0)
			{
				ringerList = new DeviceStatus[eleArr.Count];
				for(int i=0; i<eleArr.Count; i++)
				{
					ringerList[i] = (DeviceStatus)eleArr[i];
				}
			}

			offset = 0;
			eleArr.Clear();
			tmpExpandedName = GetElement(sXML, "microphoneList");
			element = GetElement(tmpExpandedName, "device", ref offset);
			while(element != "")
			{
				DeviceStatus obj = new DeviceStatus();
				obj.DeserializeProperties(element);
				eleArr.Add(obj);
				element = GetElement(tmpExpandedName, "device", ref offset);
			}
			if(eleArr.Count > 0)
			{
				microphoneList = new DeviceStatus[eleArr.Count];
				for(int i=0; i<eleArr.Count; i++)
				{
					microphoneList[i] = (DeviceStatus)eleArr[i];
				}
			}

			// The ref overload reports through specified whether the element was present, and that
			// result becomes enableRingerDeviceSpecified.
			enableRingerDevice = GetElementAsBool(sXML, "enableRingerDevice", ref specified);
			enableRingerDeviceSpecified = specified;
		}
	}

	/// <summary>
	/// Request naming playback, ringer and record devices, each optional, plus the same
	/// enableRingerDevice and Specified pair as GetAudioDevicesResponse.
	/// </summary>
	public class SetAudioDevicesRequest : BaseRequest
	{
		public string playbackDevice;
		public string ringerDevice;
		public string recordDevice;
		public bool enableRingerDevice;
		public bool enableRingerDeviceSpecified;

		public static bool operator==(SetAudioDevicesRequest lhs, SetAudioDevicesRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(SetAudioDevicesRequest lhs, SetAudioDevicesRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			if((obj as SetAudioDevicesRequest) == (SetAudioDevicesRequest)null)
			{
				return false;
			}

			if(!base.Equals(obj))
			{
				return false;
			}

			SetAudioDevicesRequest eqObj = (SetAudioDevicesRequest)obj;

			if(playbackDevice != eqObj.playbackDevice)
			{
				return false;
			}
			if(ringerDevice != eqObj.ringerDevice)
			{
				return false;
			}
			if(recordDevice != eqObj.recordDevice)
			{
				return false;
			}

			if(enableRingerDevice != eqObj.enableRingerDevice)
			{
				return false;
			}

			if(enableRingerDeviceSpecified != eqObj.enableRingerDeviceSpecified)
			{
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
			// Each device name is written only when non-null, so any subset of the three may be
			// sent.
			if(playbackDevice != null)
			{
				xmlWriter.WriteElementString("playbackDevice", playbackDevice);
			}
			if(ringerDevice != null)
			{
				xmlWriter.WriteElementString("ringerDevice", ringerDevice);
			}
			if(recordDevice != null)
			{
				xmlWriter.WriteElementString("recordDevice", recordDevice);
			}

			// Same rule as in GetAudioDevicesResponse: the flag decides whether enableRingerDevice
			// is written at all.
			if(enableRingerDeviceSpecified)
			{
				WriteBoolElement(xmlWriter, "enableRingerDevice", enableRingerDevice);
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			bool specified = false;

			playbackDevice = GetElement(sXML, "playbackDevice");
			ringerDevice = GetElement(sXML, "ringerDevice");
			recordDevice = GetElement(sXML, "recordDevice");

			// Reading sets both fields of the pair, so a request without the element gets
			// enableRingerDeviceSpecified false, and a later SerializeProperties leaves the
			// element out again.
			enableRingerDevice = GetElementAsBool(sXML, "enableRingerDevice", ref specified);
			enableRingerDeviceSpecified = specified;
		}
	}

	/// <summary>
	/// Request with a single playbackDevice name. Unlike SetAudioDevicesRequest, it writes the
	/// element without first checking for null.
	/// </summary>
	public class SetDefaultAudioDeviceRequest : BaseRequest
	{
		public string playbackDevice;

		public static bool operator==(SetDefaultAudioDeviceRequest lhs, SetDefaultAudioDeviceRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(SetDefaultAudioDeviceRequest lhs, SetDefaultAudioDeviceRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			if((obj as SetDefaultAudioDeviceRequest) == (SetDefaultAudioDeviceRequest)null)
			{
				return false;
			}

			if(!base.Equals(obj))
			{
				return false;
			}

			SetDefaultAudioDeviceRequest eqObj = (SetDefaultAudioDeviceRequest)obj;

			if(playbackDevice != eqObj.playbackDevice)
			{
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
			// always serialize these, since they are required
			xmlWriter.WriteElementString("playbackDevice", playbackDevice);
		}

		public override void DeserializeProperties(string sXML)
		{
			// Assigned unconditionally from GetElement, so a missing element replaces any earlier
			// value.
			playbackDevice = GetElement(sXML, "playbackDevice");
		}
	}

	/// <summary>
	/// Response mirroring SetDefaultAudioDeviceRequest, with the same field, element name and
	/// unconditional write.
	/// </summary>
	public class SetDefaultAudioDeviceResponse : BaseResponse
	{
		public string playbackDevice;

		public static bool operator==(SetDefaultAudioDeviceResponse lhs, SetDefaultAudioDeviceResponse rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(SetDefaultAudioDeviceResponse lhs, SetDefaultAudioDeviceResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			if((obj as SetDefaultAudioDeviceResponse) == (SetDefaultAudioDeviceResponse)null)
			{
				return false;
			}

			if(!base.Equals(obj))
			{
				return false;
			}

			SetDefaultAudioDeviceResponse eqObj = (SetDefaultAudioDeviceResponse)obj;

			if(playbackDevice != eqObj.playbackDevice)
			{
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
			// always serialize these, since they are required
			xmlWriter.WriteElementString("playbackDevice", playbackDevice);
		}

		public override void DeserializeProperties(string sXML)
		{
			playbackDevice = GetElement(sXML, "playbackDevice");
		}
	}

	/// <summary>
	/// Request carrying two integer mode values. Both are always written as text from
	/// Convert.ToString and read back with GetElementAsInt, and no range is checked here.
	/// </summary>
	public class SetAudioOperationalModesRequest : BaseRequest
	{
		public int handsfreeMode;
		public int headsetMode;

		public static bool operator==(SetAudioOperationalModesRequest lhs, SetAudioOperationalModesRequest rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(SetAudioOperationalModesRequest lhs, SetAudioOperationalModesRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			if((obj as SetAudioOperationalModesRequest) == (SetAudioOperationalModesRequest)null)
			{
				return false;
			}

			if(!base.Equals(obj))
			{
				return false;
			}

			SetAudioOperationalModesRequest eqObj = (SetAudioOperationalModesRequest)obj;

			// Both modes must match, in addition to the base fields, for the requests to be equal.
			if(handsfreeMode != eqObj.handsfreeMode)
			{
				return false;
			}
			if(headsetMode != eqObj.headsetMode)
			{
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
			// always serialize these, since they are required
			xmlWriter.WriteElementString("handsfreeMode", Convert.ToString(handsfreeMode));
			xmlWriter.WriteElementString("headsetMode", Convert.ToString(headsetMode));
		}

		public override void DeserializeProperties(string sXML)
		{
			handsfreeMode = GetElementAsInt(sXML, "handsfreeMode");
			headsetMode = GetElementAsInt(sXML, "headsetMode");
		}
	}

	/// <summary>
	/// Event reporting a selected device name for playback, ringer and microphone, each paired with
	/// a boolean. All six fields are written on every serialization, and the string fields are
	/// written without a null check.
	/// </summary>
	public class AudioDeviceSelectionEvent : BaseMessage
	{
		public string selectedPlaybackDevice;
		public bool preferredPlaybackDevice;
		public string selectedRingerDevice;
		public bool preferredRingerDevice;
		public string selectedMicrophoneDevice;
		public bool preferredMicrophoneDevice;

		public static bool operator==(AudioDeviceSelectionEvent lhs, AudioDeviceSelectionEvent rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(AudioDeviceSelectionEvent lhs, AudioDeviceSelectionEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			if((obj as AudioDeviceSelectionEvent) == (AudioDeviceSelectionEvent)null)
			{
				return false;
			}

			if(!base.Equals(obj))
			{
				return false;
			}

			AudioDeviceSelectionEvent eqObj = (AudioDeviceSelectionEvent)obj;

			// Compares the six fields in the order they are declared; the first mismatch returns
			// false.
			if(selectedPlaybackDevice != eqObj.selectedPlaybackDevice)
			{
				return false;
			}
			if(preferredPlaybackDevice != eqObj.preferredPlaybackDevice)
			{
				return false;
			}
			if(selectedRingerDevice != eqObj.selectedRingerDevice)
			{
				return false;
			}
			if(preferredRingerDevice != eqObj.preferredRingerDevice)
			{
				return false;
			}
			if(selectedMicrophoneDevice != eqObj.selectedMicrophoneDevice)
			{
				return false;
			}
			if(preferredMicrophoneDevice != eqObj.preferredMicrophoneDevice)
			{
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
			// always serialize these, since they are required
			xmlWriter.WriteElementString("selectedPlaybackDevice", selectedPlaybackDevice);
			WriteBoolElement(xmlWriter, "preferredPlaybackDevice", preferredPlaybackDevice);
			xmlWriter.WriteElementString("selectedRingerDevice", selectedRingerDevice);
			WriteBoolElement(xmlWriter, "preferredRingerDevice", preferredRingerDevice);
			xmlWriter.WriteElementString("selectedMicrophoneDevice", selectedMicrophoneDevice);
			WriteBoolElement(xmlWriter, "preferredMicrophoneDevice", preferredMicrophoneDevice);
		}

		public override void DeserializeProperties(string sXML)
		{
			// Plain GetElementAsBool is used for the booleans, so nothing records whether a
			// boolean element was actually present.
			selectedPlaybackDevice = GetElement(sXML, "selectedPlaybackDevice");
			preferredPlaybackDevice = GetElementAsBool(sXML, "preferredPlaybackDevice");
			selectedRingerDevice = GetElement(sXML, "selectedRingerDevice");
			preferredRingerDevice = GetElementAsBool(sXML, "preferredRingerDevice");
			selectedMicrophoneDevice = GetElement(sXML, "selectedMicrophoneDevice");
			preferredMicrophoneDevice = GetElementAsBool(sXML, "preferredMicrophoneDevice");
		}
	}

	/// <summary>
	/// Event carrying the same three DeviceStatus lists as GetAudioDevicesResponse, without the
	/// ringer enable flag. Equality, serialization and list parsing follow the same rules,
	/// including dropping null entries and reading an empty list back as null.
	/// </summary>
	public class AudioDeviceStatusEvent : BaseMessage
	{
		public DeviceStatus[] playbackList;
		public DeviceStatus[] ringerList;
		public DeviceStatus[] microphoneList;

		public static bool operator==(AudioDeviceStatusEvent lhs, AudioDeviceStatusEvent rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(AudioDeviceStatusEvent lhs, AudioDeviceStatusEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			if((obj as AudioDeviceStatusEvent) == (AudioDeviceStatusEvent)null)
			{
				return false;
			}

			if(!base.Equals(obj))
			{
				return false;
			}

			AudioDeviceStatusEvent eqObj = (AudioDeviceStatusEvent)obj;

			// A null list matches only a null list; otherwise lengths and items are compared index
			// by index.
			if((playbackList == null && eqObj.playbackList != null) || (playbackList != null && eqObj.playbackList == null))
			{
				return false;
			}
			if(playbackList != null && eqObj.playbackList != null)
			{
				if(playbackList.Length != eqObj.playbackList.Length)
				{
					return false;
				}
				for(int i=0; i<playbackList.Length; i++)
				{
					if(playbackList[i] != eqObj.playbackList[i])
					{
						return false;
					}
				}
			}
			if((ringerList == null && eqObj.ringerList != null) || (ringerList != null && eqObj.ringerList == null))
			{
				return false;
			}
			if(ringerList != null && eqObj.ringerList != null)
			{
				if(ringerList.Length != eqObj.ringerList.Length)
				{
					return false;
				}
				for(int i=0; i<ringerList.Length; i++)
				{
					if(ringerList[i] != eqObj.ringerList[i])
					{
						return false;
					}
				}
			}
			if((microphoneList == null && eqObj.microphoneList != null) || (microphoneList != null && eqObj.microphoneList == null))
			{
				return false;
			}
			if(microphoneList != null && eqObj.microphoneList != null)
			{
				if(microphoneList.Length != eqObj.microphoneList.Length)
				{
					return false;
				}
				for(int i=0; i<microphoneList.Length; i++)
				{
					if(microphoneList[i] != eqObj.microphoneList[i])
					{
						return false;
					}
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Writes a wrapper element per non-null list and one device element per non-null
			// entry, as in GetAudioDevicesResponse.
			if(playbackList != null)
			{
				xmlWriter.WriteStartElement(null, "playbackList", null);
				foreach(DeviceStatus ele in playbackList)
				{
					if(ele != null)
					{
						xmlWriter.WriteStartElement(null, "device", null);
						ele.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
			if(ringerList != null)
			{
				xmlWriter.WriteStartElement(null, "ringerList", null);
				foreach(DeviceStatus ele in ringerList)
				{
					if(ele != null)
					{
						xmlWriter.WriteStartElement(null, "device", null);
						ele.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
			if(microphoneList != null)
			{
				xmlWriter.WriteStartElement(null, "microphoneList", null);
				foreach(DeviceStatus ele in microphoneList)
				{
					if(ele != null)
					{
						xmlWriter.WriteStartElement(null, "device", null);
						ele.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			int offset;
			string element = "";
			System.Collections.ArrayList eleArr = new System.Collections.ArrayList();

			// Same reset, extract, loop and copy sequence as in GetAudioDevicesResponse, run once
			// for each of the three lists.
			offset = 0;
			eleArr.Clear();
			string tmpExpandedName = GetElement(sXML, "playbackList");
			element = GetElement(tmpExpandedName, "device", ref offset);
			while(element != "")
			{
				DeviceStatus obj = new DeviceStatus();
				obj.DeserializeProperties(element);
				eleArr.Add(obj);
				element = GetElement(tmpExpandedName, "device", ref offset);
			}
			// With no device found, the array field is left unassigned.
			if(eleArr.Count > 0)
			{
				playbackList = new DeviceStatus[eleArr.Count];
				for(int i=0; i<eleArr.Count; i++)
				{
					playbackList[i] = (DeviceStatus)eleArr[i];
				}
			}

			offset = 0;
			eleArr.Clear();
			tmpExpandedName = GetElement(sXML, "ringerList");
			element = GetElement(tmpExpandedName, "device", ref offset);
			while(element != "")
			{
				DeviceStatus obj = new DeviceStatus();
				obj.DeserializeProperties(element);
				eleArr.Add(obj);
				element = GetElement(tmpExpandedName, "device", ref offset);
			}
			if(eleArr.Count > 0)
			{
				ringerList = new DeviceStatus[eleArr.Count];
				for(int i=0; i<eleArr.Count; i++)
				{
					ringerList[i] = (DeviceStatus)eleArr[i];
				}
			}

			offset = 0;
			eleArr.Clear();
			tmpExpandedName = GetElement(sXML, "microphoneList");
			element = GetElement(tmpExpandedName, "device", ref offset);
			while(element != "")
			{
				DeviceStatus obj = new DeviceStatus();
				obj.DeserializeProperties(element);
				eleArr.Add(obj);
				element = GetElement(tmpExpandedName, "device", ref offset);
			}
			if(eleArr.Count > 0)
			{
				microphoneList = new DeviceStatus[eleArr.Count];
				for(int i=0; i<eleArr.Count; i++)
				{
					microphoneList[i] = (DeviceStatus)eleArr[i];
				}
			}
		}
	}

	/// <summary>
	/// Event carrying one int digit that is always written. It is structurally identical to
	/// DigitReleasedEvent, but because the types differ, Equals never matches one against the
	/// other.
	/// </summary>
	public class DigitPressedEvent : BaseMessage
	{
		public int digit;

		public static bool operator==(DigitPressedEvent lhs, DigitPressedEvent rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(DigitPressedEvent lhs, DigitPressedEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			if((obj as DigitPressedEvent) == (DigitPressedEvent)null)
			{
				return false;
			}

			if(!base.Equals(obj))
			{
				return false;
			}

			DigitPressedEvent eqObj = (DigitPressedEvent)obj;

			if(digit != eqObj.digit)
			{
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
			// always serialize these, since they are required
			xmlWriter.WriteElementString("digit", Convert.ToString(digit));
		}

		public override void DeserializeProperties(string sXML)
		{
			// GetElementAsInt parses the digit, and no range is checked here.
			digit = GetElementAsInt(sXML, "digit");
		}
	}

	/// <summary>
	/// Same shape as DigitPressedEvent, with its own type so that equality and any type-based
	/// handling keep the two events apart.
	/// </summary>
	public class DigitReleasedEvent : BaseMessage
	{
		public int digit;

		public static bool operator==(DigitReleasedEvent lhs, DigitReleasedEvent rhs)
		{
			if((object)lhs == null && (object)rhs == null)
			{
				return true;
			}
			if((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator!=(DigitReleasedEvent lhs, DigitReleasedEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(System.Object obj)
		{
			if((obj as DigitReleasedEvent) == (DigitReleasedEvent)null)
			{
				return false;
			}

			if(!base.Equals(obj))
			{
				return false;
			}

			DigitReleasedEvent eqObj = (DigitReleasedEvent)obj;

			if(digit != eqObj.digit)
			{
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
			// always serialize these, since they are required
			xmlWriter.WriteElementString("digit", Convert.ToString(digit));
		}

		public override void DeserializeProperties(string sXML)
		{
			digit = GetElementAsInt(sXML, "digit");
		}
	}
}
