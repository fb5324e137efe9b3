/*
 * Models a user mode, the devices it holds and each device's addresses as plain fields that write
 * themselves into an XmlTextWriter and rebuild themselves from an XML string. Writing descends the
 * tree: a mode writes its scalar elements, then one "devices" element per non-null device. Inside
 * each, the device writes its scalars and then one "addresses" element per non-null address.
 * Reading mirrors this with the base GetElement helpers, and equality walks the same tree field by
 * field and position by position.
 */
using System;
using System.Collections;
using System.Xml;


namespace VELNOLIA.XML
{
	
	/// <summary>
	/// Each string field maps to an element of the same name in both SerializeProperties and
	/// DeserializeProperties, and XML names are case-sensitive, so any renamed literal must change
	/// in both methods.
	/// </summary>
	public class UserDevice : XMLObject
	{
		// attributes
		public string id;
		public string modeid;
		public string label;
		public string state;
		public string description;
		public string type;
		public UserAddress[] addresses = null;

		public static bool operator ==(UserDevice lhs, UserDevice rhs)
		{
			// ReferenceEquals is used instead of == null because == on this type would call this
			// operator again and never return.
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(UserDevice lhs, UserDevice rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			// The as-cast compared with null goes through the overloaded operator, which handles
			// null with ReferenceEquals, so a null or non-UserDevice argument returns false here
			// before the hard cast below.
			if (obj as UserDevice == null) return false;
			if (!base.Equals(obj)) return false;

			UserDevice c = (UserDevice)obj;

			if (this.id != c.id) return false;
			if (this.modeid != c.modeid) return false;
			if (this.label != c.label) return false;
			if (this.state != c.state) return false;
			if (this.description != c.description) return false;
			if (this.type != c.type) return false;
			// Null and a zero-length array count as different. For example, new UserAddress[0]
			// against null returns false, and since an empty array writes no elements, reading it
			// back into a fresh object leaves null.
			if ((this.addresses == null && c.addresses != null) || (this.addresses != null && c.addresses == null)) return false;
			else if (this.addresses != null && c.addresses != null)
			{
				if (this.addresses.Length != c.addresses.Length) return false;
				for (int i = 0; i < this.addresses.Length; i++)
				{
					// Comparison is by position, so the same addresses in a different order make
					// the devices unequal.
					if (this.addresses[i] != c.addresses[i]) return false;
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
			xmlWriter.WriteElementString("id", this.id);
			xmlWriter.WriteElementString("modeid", this.modeid);
			xmlWriter.WriteElementString("label", this.label);
			xmlWriter.WriteElementString("state", this.state);
			xmlWriter.WriteElementString("description", this.description);
			xmlWriter.WriteElementString("type", this.type);

			if (this.addresses != null)
			{
				foreach (UserAddress c in this.addresses)
				{
					// Null entries are skipped, so an array [a, null, b] writes two elements and
					// reads back as a two-item array, which no longer equals the three-item
					// original.
					if (c != null)
					{
						xmlWriter.WriteStartElement(null, "addresses", null);
						c.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			int nPos;
			string sTemp = "";
			ArrayList alTemp = new ArrayList();

			this.id = this.GetElement(sXML, "id");
			this.modeid = this.GetElement(sXML, "modeid");
			this.label = this.GetElement(sXML, "label");
			this.state = this.GetElement(sXML, "state");
			this.description = this.GetElement(sXML, "description");
			this.type = this.GetElement(sXML, "type");

			// nPos carries the search position from one call to the next, so each call returns the
			// next "addresses" element; the loop ends on the first empty result.
			nPos = 0;
			alTemp.Clear();
			sTemp = GetElement(sXML, "addresses", ref nPos);

			while (sTemp != "")
			{
				UserAddress c = new UserAddress();
				c.DeserializeProperties(sTemp);
				alTemp.Add(c);

				sTemp = this.GetElement(sXML, "addresses", ref nPos);
			}

			// When no element is found the field is not reset, so an object that already held an
			// array keeps it.
			if (alTemp.Count > 0)
			{
				this.addresses = new UserAddress[alTemp.Count];

				for (int i = 0; i < alTemp.Count; i++)
					this.addresses[i] = (UserAddress)alTemp[i];
			}
		}
	}

	public class UserMode : XMLObject
	{
		// attributes
		public string id;
		public string rowVersion;
		public string modeType;
		public bool builtin = false;
		public bool active = false;
		public string label;
		public string note;
		public UserDevice[] devices = null;

		public static bool operator ==(UserMode lhs, UserMode rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(UserMode lhs, UserMode rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as UserMode == null) return false;
			if (!base.Equals(obj)) return false;

			UserMode c = (UserMode)obj;

			if (this.id != c.id) return false;
			if (this.rowVersion != c.rowVersion) return false;
			if (this.modeType != c.modeType) return false;
			if (this.builtin != c.builtin) return false;
			if (this.active != c.active) return false;
			if (this.label != c.label) return false;
			if (this.note != c.note) return false;
			// Devices are compared through UserDevice's != operator, so the comparison recurses
			// into every device's fields and its addresses.
			if ((this.devices == null && c.devices != null) || (this.devices != null && c.devices == null)) return false;
			else if (this.devices != null && c.devices != null)
			{
				if (this.devices.Length != c.devices.Length) return false;
				for (int i = 0; i < this.devices.Length; i++)
				{
					if (this.devices[i] != c.devices[i]) return false;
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
			xmlWriter.WriteElementString("id", this.id);
			xmlWriter.WriteElementString("rowVersion", this.rowVersion);
			xmlWriter.WriteElementString("modeType", this.modeType);
			// The bool fields go through the base helpers WriteBoolElement and GetElementAsBool,
			// so their text form is set there and both helpers must stay in step.
			this.WriteBoolElement(xmlWriter, "builtin", this.builtin);
			this.WriteBoolElement(xmlWriter, "active", this.active);
			xmlWriter.WriteElementString("label", this.label);
			xmlWriter.WriteElementString("note", this.note);

			if (this.devices != null)
			{
				foreach (UserDevice c in this.devices)
				{
					if (c != null)
					{
						xmlWriter.WriteStartElement(null, "devices", null);
						c.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			int nPos;
			string sTemp = "";
			ArrayList alTemp = new ArrayList();

			this.id = this.GetElement(sXML, "id");
			this.rowVersion = this.GetElement(sXML, "rowVersion");
			this.modeType = this.GetElement(sXML, "modeType");
			this.builtin = this.GetElementAsBool(sXML, "builtin");
			this.active = this.GetElementAsBool(sXML, "active");
			this.label = this.GetElement(sXML, "label");
			this.note = this.GetElement(sXML, "note");

			nPos = 0;
			alTemp.Clear();
			// This is the same cursor loop as the address list in UserDevice, one level up: each
			// string returned is a whole device, its nested addresses included.
			sTemp = GetElement(sXML, "devices", ref nPos);

			while (sTemp != "")
			{
				UserDevice c = new UserDevice();
				c.DeserializeProperties(sTemp);
				alTemp.Add(c);

				sTemp = this.GetElement(sXML, "devices", ref nPos);
			}

			if (alTemp.Count > 0)
			{
				this.devices = new UserDevice[alTemp.Count];

				for (int i = 0; i < alTemp.Count; i++)
					this.devices[i] = (UserDevice)alTemp[i];
			}
		}
	}
}
