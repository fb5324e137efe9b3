/*
 * An event message carrying a single integer sourceId, written to and read from an XML element of
 * the same name by the two property overrides. Equality requires base equality plus a matching
 * sourceId. The hash comes only from the base, so events that differ only in sourceId share a
 * hash.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
    public class ActivityEvent:BaseMessage
    {
        public int sourceId;

        public static bool operator == (ActivityEvent lhs, ActivityEvent rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;

            if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }
        
        public static bool operator != (ActivityEvent lhs, ActivityEvent rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (((obj as ActivityEvent)) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            ActivityEvent lhs = (ActivityEvent)obj;

            if (sourceId != lhs.sourceId)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }

        public ActivityEvent()
        {

        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // For example, sourceId 42 is written as <sourceId>42</sourceId>.
            xmlWriter.WriteElementString("sourceId", Convert.ToString(sourceId));

        }

        public override void DeserializeProperties(string sXML)
        {

            // Overwrites any earlier sourceId on this instance.
            sourceId = GetElementAsInt(sXML, "sourceId");

        }

    }

}
