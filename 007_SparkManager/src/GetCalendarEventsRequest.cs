using System;
using System.Xml;

namespace SparkManager
{
    /// <summary>
    /// Summary description for GetCalendarEventsRequest.
    /// </summary>
    public class GetCalendarEventsRequest : BaseRequest
    {
        public int count;

        public static bool operator ==(GetCalendarEventsRequest lhs, GetCalendarEventsRequest rhs)
        {
            //check for null on left side
            if (((Object)lhs == null) && ((Object)rhs == null))
            {
                return true;
            }
            else if (((Object)lhs == null) || ((Object)rhs == null))
            {
                return false;
            }

            return (lhs.Equals(rhs));
        }

        public static bool operator !=(GetCalendarEventsRequest lhs, GetCalendarEventsRequest rhs)
        {
            //check for null on left side
            return (!(lhs == rhs));
        }

        public override bool Equals(Object obj)
        {
            if ((obj as GetCalendarEventsRequest) == null)
            {
                return false;
            }

            //call base class to test for null
            //required to return true in case of null on left and right sides
            if (!base.Equals(obj))
            {
                return false;
            }

            GetCalendarEventsRequest lhs = (GetCalendarEventsRequest)obj;

            if (count != lhs.count)
            {
                return false;
            }

            return true;
        }

        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("count", System.Convert.ToString(this.count));
        }

        public override void DeserializeProperties(String sXML)
        {
            this.count = GetElementAsInt(sXML, "count");
        }
    }
}
