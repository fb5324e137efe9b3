/*
 * Describes an interrupt screen occurrence by client id, request id, a screen type and an action.
 * The type and action travel as names: InterruptScreenType and InterruptScreenAction turn each
 * value into a string when writing and back from the string when reading. The two ids are written
 * as decimal text and read back as integers.
 */
using System;
using System.Xml;

namespace SparkManager
{
    public class InterruptScreenEvent : BaseMessage
    {
        public int clientId;
        public int requestId;
        public InterruptScreenType.TYPE type;
        public InterruptScreenAction.TYPE action;

        public static bool operator ==(InterruptScreenEvent lhs, InterruptScreenEvent rhs)
        {
            if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
            if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;
            return lhs.Equals(rhs);
        }

        public static bool operator !=(InterruptScreenEvent lhs, InterruptScreenEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if ((obj as InterruptScreenEvent) == null) return false;
            if (!base.Equals(obj)) return false;

            InterruptScreenEvent comp = (InterruptScreenEvent)obj;
            // Fields are checked in declaration order, and the first mismatch returns false.
            if (clientId != comp.clientId) return false;
            if (requestId != comp.requestId) return false;
            if (type != comp.type) return false;
            if (action != comp.action) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("clientId", Convert.ToString(clientId));
            xmlWriter.WriteElementString("requestId", Convert.ToString(requestId));
            xmlWriter.WriteElementString("type", InterruptScreenType.GetNameFromType(type));
            xmlWriter.WriteElementString("action", InterruptScreenAction.GetNameFromType(action));
        }

        public override void DeserializeProperties(string sXML)
        {
            clientId = GetElementAsInt(sXML, "clientId");
            requestId = GetElementAsInt(sXML, "requestId");
            // The raw element text is passed straight to GetTypeFromName, so that converter, not
            // this class, decides what an unknown or missing name becomes.
            type = InterruptScreenType.GetTypeFromName(GetElement(sXML, "type"));
            action = InterruptScreenAction.GetTypeFromName(GetElement(sXML, "action"));
        }
    }
}
