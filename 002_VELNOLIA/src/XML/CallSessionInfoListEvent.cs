/*
 * An event carrying two optional arrays, callList of CallSessionInformation and confList of
 * ConferenceListElement. Each array is serialized as a wrapper element holding one child per
 * non-null entry, and each entry writes its own properties inside that child. Deserialization
 * walks the children of each wrapper with a position cursor and builds a new element object per
 * child. Equality compares both arrays element by element in order.
 */
using System;
using System.Collections;
using System.Xml;

namespace VELNOLIA.XML
{
	public class CallSessionInfoListEvent : BaseMessage
	{
		public CallSessionInformation[] callList;
		public ConferenceListElement[] confList;
		public static bool operator == (CallSessionInfoListEvent lhs, CallSessionInfoListEvent rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
			{
				return true;
			}

			if ((object)lhs == null || (object)rhs == null)
			{
				return false;
			}

			return lhs.Equals(rhs);
		}
        
		public static bool operator != (CallSessionInfoListEvent lhs, CallSessionInfoListEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (((obj as CallSessionInfoListEvent)) == null)
			{
				return false;
			}

			if (!base.Equals(obj))
			{
				return false;
			}

			CallSessionInfoListEvent lhs = (CallSessionInfoListEvent)obj;

			// A null array and a non-null array are unequal. Two null arrays pass this check and
			// skip the element loop below.
			if (callList == null && lhs.callList != null || callList != null && lhs.callList == null)
			{
				return false;
			}

			if (callList != null && lhs.callList != null)
			{
				if (callList.Length != lhs.callList.Length)
				{
					return false;
				}
				// Entries are compared by position with the element type's != operator, so the
				// same entries in another order make the events unequal.
				for (int i = 0; i < callList.Length; i++)
				{
					if (callList[i] != lhs.callList[i])
					{
						return false;
					}
				}
			}

			if (confList == null && lhs.confList != null || confList != null && lhs.confList == null)
			{
				return false;
			}

			if (confList != null && lhs.confList != null)
			{
				if (confList.Length != lhs.confList.Length)
				{
					return false;
				}

				for (int i = 0; i < confList.Length; i++)
				{
					if (confList[i] != lhs.confList[i])
					{
						return false;
					}
				}
			}
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public CallSessionInfoListEvent()
		{
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// A null array writes nothing, and an empty array writes an empty callList wrapper.
			// Null entries are skipped, so three entries with one null produce two callSessions
			// children.
			if (callList != null)
			{
				xmlWriter.WriteStartElement(null, "callList", null);

				foreach (CallSessionInformation chElm in callList)
				{
					if (chElm != null)
					{
						xmlWriter.WriteStartElement(null, "callSessions", null);
						chElm.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}

			if (confList != null)
			{
				xmlWriter.WriteStartElement(null, "confList", null);

				foreach (ConferenceListElement chElm in confList)
				{
					if (chElm != null)
					{
						xmlWriter.WriteStartElement(null, "conferenceSessions", null);
						chElm.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
				xmlWriter.WriteEndElement();
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			int start;
			string sChild = "";
			ArrayList chArrLst = new ArrayList();

			start = 0;
			chArrLst.Clear();

			string subStr;
			// The callSessions search runs over the string GetElement returns for callList, not
			// over the whole sXML.
			subStr = GetElement(sXML, "callList");
			sChild = GetElement(subStr, "callSessions", ref start);
			// start is passed by ref so each call can move it on to the next child. The loop ends
			// when an empty string comes back.
			while (sChild != "")
			{
				CallSessionInformation chElm = new CallSessionInformation();
				chElm.DeserializeProperties(sChild);
				chArrLst.Add(chElm);
				sChild = GetElement(subStr, "callSessions", ref start);
			}
			// The field is assigned only if at least one child was found. With none, callList
			// keeps its previous value, which is null on a new instance, so an empty array that
			// was written earlier reads back as null.
			if (chArrLst.Count > 0)
			{
				callList = new CallSessionInformation[chArrLst.Count];
				for (int i = 0; i < chArrLst.Count; ++i)
				{
					callList[i] = (CallSessionInformation)chArrLst[i];
				}
			}

			// Both must be reset here, because start still holds the position reached in the
			// callList string and the list still holds call entries.
			start = 0;
			chArrLst.Clear();

			subStr = GetElement(sXML, "confList");
			sChild = GetElement(subStr, "conferenceSessions", ref start);
			while (sChild != "")
			{
				ConferenceListElement chElm = new ConferenceListElement();
				chElm.DeserializeProperties(sChild);
				chArrLst.Add(chElm);
				sChild = GetElement(subStr, "conferenceSessions", ref start);
			}
			if (chArrLst.Count > 0)
			{
				confList = new ConferenceListElement[chArrLst.Count];
				for (int i = 0; i < chArrLst.Count; ++i)
				{
					confList[i] = (ConferenceListElement)chArrLst[i];
				}
			}
		}
	}
}
