/*
 * Device record holding six string fields and an optional array of UserAddress entries; UserMode
 * nests these, and each nests its addresses. Equality is deep: scalars by value, then the address
 * arrays entry by entry in order. Each non-null address is written as its own repeated addresses
 * element, and deserialization reads those repeats one by one with a moving position to rebuild
 * the array.
 */
using System;
using System.Collections;
using System.Xml;
using System.Web;

namespace SparkManager
{
	public class UserDevice : XMLObject
	{
		public String id;
		public String modeid;
		public String label;
		public String state;
		public String description;
		public String type;
		public UserAddress [] addresses;

		public static bool operator==(UserDevice lhs, UserDevice rhs)
		{
			if (lhs as Object == null && rhs as Object == null) return true;
			if (lhs as Object == null || rhs as Object == null) return false;
			return lhs.Equals(rhs);
		}
		
		public static bool operator!=(UserDevice lhs, UserDevice rhs)
		{
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if (obj as UserDevice == null) return false;
			if (base.Equals(obj) == false) return false;
			UserDevice val = (UserDevice)obj;
			if (id != val.id) return false;
			if (modeid != val.modeid) return false;
			if (label != val.label) return false;
			if (state != val.state) return false;
			if (description != val.description) return false;
			if (type != val.type) return false;
			// A null array never equals a non-null one, even an empty one, so null and zero-length
			// arrays count as different.
			if ((addresses != null && val.addresses == null) || (addresses == null && val.addresses != null)) return false;
			if (addresses != null && val.addresses != null)
			{
				if (addresses.Length != val.addresses.Length) return false;
				for (int i=0; i<addresses.Length; i++)
				{
					// Entries compare in index order, so the same addresses in a different order
					// make the devices unequal.
					if (addresses[i] != val.addresses[i]) return false;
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
			xmlWriter.WriteElementString("modeid", modeid);
			xmlWriter.WriteElementString("label", label);
			xmlWriter.WriteElementString("state", state);
			xmlWriter.WriteElementString("description", description);
			xmlWriter.WriteElementString("type", type);
			if (addresses != null)
			{
				foreach (UserAddress Obj in addresses)
				{
					// Null entries are skipped, so [A, null, B] serializes as two addresses
					// elements and comes back as a two-element array.
					if (Obj != null)
					{
						xmlWriter.WriteStartElement(null, "addresses", null);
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
			ArrayList addressData = new ArrayList();
			
			id = GetElement(sXML, "id");
			modeid = GetElement(sXML, "modeid");
			label = GetElement(sXML, "label");
			state = GetElement(sXML, "state");
			description = GetElement(sXML, "description");
			type = GetElement(sXML, "type");
			pos = 0;
			addressData.Clear();
			// pos starts at 0 and each call advances it, so successive calls return successive
			// addresses elements; the loop ends when an empty string comes back.
			xml = GetElement(sXML, "addresses", ref pos);
			while (xml != "")
			{
				UserAddress Obj = new UserAddress();
				Obj.DeserializeProperties(xml);
				addressData.Add(Obj);
				xml = GetElement(sXML, "addresses", ref pos);
			}
			// With no addresses found the array is not assigned, so it stays null on a fresh
			// object or keeps any earlier value.
			if (addressData.Count > 0)
			{
				this.addresses = new UserAddress[addressData.Count];
				for (int i=0; i<addressData.Count; i++)
					this.addresses[i] = (UserAddress)addressData[i];
			}
		}
	}
}
