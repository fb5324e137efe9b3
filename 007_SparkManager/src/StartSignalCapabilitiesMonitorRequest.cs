/*
 * A request with two boolean switches, one for video and one for audio. Both are always written
 * with WriteBoolElement, read back with GetElementAsBool, and compared in Equals after the base
 * class check.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class StartSignalCapabilitiesMonitorRequest : BaseRequest
	{		
		/// <summary>
		/// video starts as true and audio as false. These defaults last only until
		/// DeserializeProperties runs, because it assigns both fields from whatever
		/// GetElementAsBool returns, even for a missing element.
		/// </summary>
		public bool videoEnabled = true;
		public bool audioEnabled;

		public static bool operator == (StartSignalCapabilitiesMonitorRequest lhs, StartSignalCapabilitiesMonitorRequest rhs) 
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}

			if (((object)lhs == null && (object)rhs != null) || ((object)lhs != null && (object)rhs == null))
			{
				return false;
			}

			return (lhs.Equals(rhs));
		}

		public static bool operator != (StartSignalCapabilitiesMonitorRequest lhs, StartSignalCapabilitiesMonitorRequest rhs) 
		{
			return (! (lhs == rhs));
		}

		public override bool Equals(System.Object obj)
		{
			// Two objects cannot be the same if the type is not the same
			if (obj as StartSignalCapabilitiesMonitorRequest == null)
			{
				return false;
			}
			// arguments are definitely of StartSignalCapabilitiesMonitorRequest type
			
			// Allow base class to check class-specific equality 
			if (! base.Equals(obj))
			{
				return false;
			}
			
			// They haven't decided to be equal, say so
			StartSignalCapabilitiesMonitorRequest castObj = (StartSignalCapabilitiesMonitorRequest)obj;
			if (videoEnabled != castObj.videoEnabled)
			{
				return false;
			}
			if (audioEnabled != castObj.audioEnabled)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The hash comes from the base class only, so the two switches do not change it.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Both switches are written whatever their value, so a reader always finds both
			// elements in output produced here.
			WriteBoolElement(xmlWriter, "videoEnabled", videoEnabled);
			WriteBoolElement(xmlWriter, "audioEnabled", audioEnabled);
		}

		public override void DeserializeProperties(string sXML)
		{
			videoEnabled = GetElementAsBool(sXML, "videoEnabled");
			audioEnabled = GetElementAsBool(sXML, "audioEnabled");
		}	
	}
}
