/*
 * Extends the base request with a userId, an integer returnCode, an optional array of contact
 * strings and a registrar string. Equality checks the base request and the scalars, then compares
 * the arrays element by element, treating a null array as different from any non-null one.
 * Contacts are serialized as repeated contacts elements with no wrapper, placed between returnCode
 * and registrar, and DeserializeProperties collects them by scanning the whole message.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace SparkManager
{
	public class SMRedirectRequest : BaseRequest
	{
		public string userId;
		public int returnCode;
		public string[] contacts;
		public string registrar;

		public static bool operator==(SMRedirectRequest lhs, SMRedirectRequest rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(SMRedirectRequest lhs, SMRedirectRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as SMRedirectRequest == null)
				return false;
			if (!base.Equals(obj))
				return false;
			SMRedirectRequest item = (SMRedirectRequest)obj;
			if (userId != item.userId)
				return false;
			if (returnCode != item.returnCode)
				return false;
			// Two null arrays count as equal; a null array and an empty array do not.
			if ((contacts == null && item.contacts != null) ||
				(contacts != null && item.contacts == null))
				return false;
			if (contacts != null && item.contacts != null)
			{
				if (contacts.Length != item.contacts.Length)
					return false;
				for (int i = 0; i < contacts.Length; i++)
				{
					if (contacts[i] != item.contacts[i])
						return false;
				}
			}
			if (registrar != item.registrar)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("userId", userId);
			xmlWriter.WriteElementString("returnCode", Convert.ToString(returnCode));
			if (contacts != null)
			{
				// Each string becomes its own contacts element, so three contacts give three
				// sibling elements.
				foreach (string s in contacts)
				{
					xmlWriter.WriteElementString("contacts", s);
				}
			}
			xmlWriter.WriteElementString("registrar", registrar);
		}

		public override void DeserializeProperties(string sXML)
		{
			{
				int nStart;
				string strItem = "";
				ArrayList arl = new ArrayList();

				userId = GetElement(sXML, "userId");
				returnCode = GetElementAsInt(sXML, "returnCode");
				nStart = 0;
				arl.Clear();
				// nStart starts at 0 and is shared by ref across the calls; any call that returns
				// an empty string ends the scan.
				strItem = GetElement(sXML, "contacts", ref nStart);
				while (strItem != "")
				{
					string item = strItem;
					arl.Add(item);
					strItem = GetElement(sXML, "contacts", ref nStart);
				}
				// With no contacts found, contacts keeps its previous value instead of becoming an
				// empty array.
				if (arl.Count > 0)
				{
					contacts = new string[arl.Count];
					for (int i = 0; i < arl.Count; i++)
					{
						contacts[i] = (string)arl[i];
					}
				}
				registrar = GetElement(sXML, "registrar");
			}
		}
	}
}
