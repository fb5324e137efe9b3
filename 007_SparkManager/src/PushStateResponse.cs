/*
 * Extends the base response with a phoneInPushableState flag and an optional array of Property
 * items. Equality compares the base response and the flag, then requires the arrays to be both
 * null or the same length with each pair equal under Property's != operator. The array is written
 * as a propertyList element wrapping one property element per non-null entry, and
 * DeserializeProperties rebuilds it from those property elements in order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace SparkManager
{
	public class PushStateResponse : BaseResponse
	{
		public bool phoneInPushableState;
		public Property[] propertyList;

		public static bool operator==(PushStateResponse lhs, PushStateResponse rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(PushStateResponse lhs, PushStateResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as PushStateResponse == null)
				return false;
			if (!base.Equals(obj))
				return false;
			PushStateResponse item = (PushStateResponse)obj;
			if (phoneInPushableState != item.phoneInPushableState)
				return false;
			// A null list and a non-null list never match, even when the non-null one is empty.
			if ((propertyList == null && item.propertyList != null) ||
				(propertyList != null && item.propertyList == null))
				return false;
			if (propertyList != null && item.propertyList != null)
			{
				if (propertyList.Length != item.propertyList.Length)
					return false;
				for (int i = 0; i < propertyList.Length; i++)
				{
					if (propertyList[i] != item.propertyList[i])
						return false;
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
			WriteBoolElement(xmlWriter, "phoneInPushableState", phoneInPushableState);
			if (propertyList != null)
			{
				xmlWriter.WriteStartElement(null, "propertyList", null);
				foreach (Property n in propertyList)
				{
					// Null entries are skipped, so a list holding nulls comes back shorter after a
					// round trip.
					if (n == null)
						continue;
					xmlWriter.WriteStartElement(null, "property", null);
					n.SerializeProperties(xmlWriter);
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			{
				int nStart;
				string strItem = "";
				ArrayList arl = new ArrayList();

				phoneInPushableState = GetElementAsBool(sXML, "phoneInPushableState");
				nStart = 0;
				arl.Clear();
				string sContents = GetElement(sXML, "propertyList");
				// nStart starts at 0 and is shared by ref across the calls; the loop ends as soon
				// as a call returns an empty string.
				strItem = GetElement(sContents, "property", ref nStart);
				while (strItem != "")
				{
					Property m = new Property();
					m.DeserializeProperties(strItem);
					arl.Add(m);
					strItem = GetElement(sContents, "property", ref nStart);
				}
				// When no property element is found, propertyList is left as it was rather than
				// being set to an empty array.
				if (arl.Count > 0)
				{
					propertyList = new Property[arl.Count];
					for (int i = 0; i < arl.Count; i++)
					{
						propertyList[i] = (Property)arl[i];
					}
				}
			}
		}
	}
}
