/*
 * Carries an array of one-touch buttons in a response and converts it to and from XML. The XML is
 * a list element holding one oneTouchButtons element per button, and each of those is read back
 * into a new OneTouchButton. Equality checks the base response, then the buttons by position.
 */
using Logger;
using System;
using System.Collections;
using System.Runtime;
using System.Xml;

namespace SparkManager
{
	public class GetOneTouchButtonListResponse : BaseResponse
	{
		public OneTouchButton[] list;

		public static bool operator == (GetOneTouchButtonListResponse lhs, GetOneTouchButtonListResponse rhs)
		{

			// Casting to object makes these null tests plain reference checks instead of recursive
			// calls to this operator.
			if((System.Object) lhs == null && (System.Object) rhs == null)
			{
				return true;
			}

			if((System.Object) lhs == null || (System.Object) rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}

		public static bool operator != (GetOneTouchButtonListResponse lhs, GetOneTouchButtonListResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if(obj as GetOneTouchButtonListResponse == null)
			{
				return false;
			}

			if (! base.Equals(obj))
			{
				return false;
			}

			GetOneTouchButtonListResponse rhs = (GetOneTouchButtonListResponse) obj;

			// A null array and a non-null array differ. Arrays of equal length must match index by
			// index, so reordered buttons compare unequal.
			if (list == null && rhs.list != null || list != null && rhs.list == null)
			{
				return false;
			}
			if (list != null && rhs.list != null)
			{
				if (list.Length != rhs.list.Length)
				{
					return false;
				}
				for (int i = 0; i < list.Length; ++i)
				{
					if (list[i] != rhs.list[i])
					{
						return false;
					}
				}
			}

			return true;
		}

		// override object.GetHashCode
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		override public void SerializeProperties(XmlTextWriter xmlWriter)
		{
			if(list != null)
			{
				xmlWriter.WriteStartElement(null, "list", null);
				foreach (OneTouchButton item in list)
				{
					// Null entries are skipped, so three entries with one null read back as an
					// array of two.
					if (item != (OneTouchButton)null)
					{
						xmlWriter.WriteStartElement(null, "oneTouchButtons", null);
						item.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			xmlWriter.WriteEndElement();
			}
		}

		override public void DeserializeProperties(String sXML)
		{
			int iField;
			String sField = "";
			ArrayList alField = new ArrayList();
			iField = 0;
			alField.Clear();
						String sSub = GetElement(sXML, "list");
			sField = GetElement(sSub, "oneTouchButtons", ref iField);
			// The loop ends only when GetElement returns "", so it relies on the ref overload
			// advancing iField past each match.
			while (sField != "")
			{
				OneTouchButton optElem = new OneTouchButton();
				optElem.DeserializeProperties(sField);
				alField.Add(optElem);
				{
					sField = GetElement(sSub, "oneTouchButtons", ref iField);
				}
			}
			// When no button element is found, list is left as it was, which is null on a new
			// object.
			if (alField.Count > 0)
			{
				list = new OneTouchButton[alField.Count];
				for (int i = 0; i < alField.Count; i++)
				{
					list[i] = (OneTouchButton) alField[i];
				}
			}
		}
	}
}
