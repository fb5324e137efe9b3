/*
 * Packs a list of call session records and a list of conference entries into one message. Equality
 * walks both arrays element by element after the base check. Serialization nests each non-null
 * entry under a per-item element inside a wrapper. Deserialization scans those items back out one
 * at a time into a temporary list, then copies it into a new array. The two lists are handled
 * independently, so either can be present without the other.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class CallSessionInfoListEvent : BaseMessage
    {
        public CallSessionInformation[] callList;
        public ConferenceListElement[] confList;

        public static bool operator ==(CallSessionInfoListEvent lhs, CallSessionInfoListEvent rhs)
        {
            if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
            if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(CallSessionInfoListEvent lhs, CallSessionInfoListEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as CallSessionInfoListEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            CallSessionInfoListEvent comp = (CallSessionInfoListEvent)obj;
            // A null array equals only another null array; an empty array is not treated as equal
            // to null.
            if ((callList == null && comp.callList != null) || (callList != null && comp.callList == null)) return false;
            if (callList != null && comp.callList != null)
            {
                if (callList.Length != comp.callList.Length) return false;
                for (int i = 0; i < callList.Length; i++)
                {
                    // Items are compared in order with CallSessionInformation's own != operator,
                    // so the same entries in a different order are unequal.
                    if (callList[i] != comp.callList[i]) return false;
                }
            }
            if ((confList == null && comp.confList != null) || (confList != null && comp.confList == null)) return false;
            if (confList != null && comp.confList != null)
            {
                if (confList.Length != comp.confList.Length) return false;
                for (int i = 0; i < confList.Length; i++)
                {
                    if (confList[i] != comp.confList[i]) return false;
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
            // A null array writes nothing at all, while an empty one writes an empty callList
            // element.
            if (callList != null)
            {
                xmlWriter.WriteStartElement(null, "callList", null);
                foreach (CallSessionInformation callSessions in callList)
                {
                    // Null entries are skipped, so an array of three with one null comes back from
                    // a round trip as an array of two.
                    if (callSessions != null)
                    {
                        xmlWriter.WriteStartElement(null, "callSessions", null);
                        callSessions.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();
            }
            if (confList != null)
            {
                xmlWriter.WriteStartElement(null, "confList", null);
                foreach (ConferenceListElement conferenceSessions in confList)
                {
                    if (conferenceSessions != null)
                    {
                        xmlWriter.WriteStartElement(null, "conferenceSessions", null);
                        conferenceSessions.SerializeProperties(xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            int index = 0;
            string tempXML = "";
            System.Collections.ArrayList tempList = new System.Collections.ArrayList();

            index = 0;
            tempList.Clear();
            string callListXML = GetElement(sXML, "callList");
            // index is passed by reference so that each call can continue after the previous
            // match. The loop ends on the first empty string returned.
            tempXML = GetElement(callListXML, "callSessions", ref index);
            while (tempXML != "")
            {
                CallSessionInformation callSessions = new CallSessionInformation();
                callSessions.DeserializeProperties(tempXML);
                tempList.Add(callSessions);
                tempXML = GetElement(callListXML, "callSessions", ref index);
            }
            // With no items found the field is left untouched. A fresh object therefore keeps
            // callList null, and an empty wrapper never yields an empty array.
            if (tempList.Count > 0)
            {
                callList = new CallSessionInformation[tempList.Count];
                for (int i = 0; i < tempList.Count; i++) callList[i] = (CallSessionInformation)tempList[i];
            }
            // index and tempList are reset here so the conference scan starts at the beginning of
            // confListXML and carries over no call entries.
            index = 0;
            tempList.Clear();
            string confListXML = GetElement(sXML, "confList");
            tempXML = GetElement(confListXML, "conferenceSessions", ref index);
            while (tempXML != "")
            {
                ConferenceListElement conferenceSessions = new ConferenceListElement();
                conferenceSessions.DeserializeProperties(tempXML);
                tempList.Add(conferenceSessions);
                tempXML = GetElement(confListXML, "conferenceSessions", ref index);
            }
            if (tempList.Count > 0)
            {
                confList = new ConferenceListElement[tempList.Count];
                for (int i = 0; i < tempList.Count; i++) confList[i] = (ConferenceListElement)tempList[i];
            }
        }
    }
}
