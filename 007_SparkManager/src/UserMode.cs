/*
 * Mode record holding id, row version, type, two flags, label and note, plus an optional array of
 * UserDevice entries that carry their own addresses. Equality checks every field and then the
 * device array in order, using UserDevice equality for each entry. The two flags go through
 * WriteBoolElement and GetElementAsBool rather than plain strings. Devices are written as repeated
 * devices elements and read back with a moving position into a list that becomes the array.
 */
using System;
using System.Collections;
using System.Xml;
using System.Web;

namespace SparkManager
{
	public class UserMode : XMLObject
	{
		public String id;
		public String rowVersion;
		public String modeType;
		public bool builtin;
		public bool active;
		public String label;
		public String note;
		public UserDevice [] devices;

		public static bool operator==(UserMode lhs, UserMode rhs)
		{
			if (lhs as Object == null && rhs as Object == null) return true;
			if (lhs as Object == null || rhs as Object == null) return false;
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(UserMode lhs, UserMode rhs)
		{
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if (obj as UserMode == null) return false;
			if (base.Equals(obj) == false) return false;
			UserMode val = (UserMode)obj;
			if (id != val.id) return false;
			if (rowVersion != val.rowVersion) return false;
			if (modeType != val.modeType) return false;
			if (builtin != val.builtin) return false;
			if (active != val.active) return false;
			if (label != val.label) return false;
			if (note != val.note) return false;
			// Null and empty device arrays count as different; a non-null pair must match in
			// length and then entry by entry.
			if ((devices != null && val.devices == null) || (devices == null && val.devices != null)) return false;
			if (devices != null && val.devices != null)
			{
				if (devices.Length != val.devices.Length) return false;
				for (int i=0; i<devices.Length; i++)
				{
					// This runs UserDevice's operator, so each entry is compared deeply, down to
					// its addresses.
					if (devices[i] != val.devices[i]) return false;
				}
			}
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("id", id);
			xmlWriter.WriteElementString("rowVersion", rowVersion);
			xmlWriter.WriteElementString("modeType", modeType);
			WriteBoolElement(xmlWriter, "builtin", builtin);
			WriteBoolElement(xmlWriter, "active", active);
			xmlWriter.WriteElementString("label", label);
			xmlWriter.WriteElementString("note", note);
			if (devices != null)
			{
				foreach (UserDevice Obj in devices)
				{
					// Null devices are dropped on output, so the array read back can be shorter
					// than the one written.
					if (Obj != null)
					{
						xmlWriter.WriteStartElement(null, "devices", null);
						Obj.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}

		public override void DeserializeProperties(String sXML)
		{
			int pos;
			String xml = "";
			ArrayList deviceData = new ArrayList();
			
			id = GetElement(sXML, "id");
			rowVersion = GetElement(sXML, "rowVersion");
			modeType = GetElement(sXML, "modeType");
			builtin = GetElementAsBool(sXML, "builtin");
			active = GetElementAsBool(sXML, "active");
			label = GetElement(sXML, "label");
			note = GetElement(sXML, "note");
			pos = 0;
			deviceData.Clear();
			// Each call resumes from pos and advances it, so the loop collects every devices
			// element in document order until an empty result.
			xml = GetElement(sXML, "devices", ref pos);
			while (xml != "")
			{
				UserDevice Obj = new UserDevice();
				Obj.DeserializeProperties(xml);
				deviceData.Add(Obj);
				xml = GetElement(sXML, "devices", ref pos);
			}
			// Only a non-empty result replaces devices; otherwise the field keeps its prior value.
			if (deviceData.Count > 0)
			{
				this.devices = new UserDevice[deviceData.Count];
				for (int i=0; i<deviceData.Count; i++)
					this.devices[i] = (UserDevice)deviceData[i];
			}
		}
	}
}
