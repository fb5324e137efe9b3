/*
 * Carries a list of app names as an apps container with one app child per name. Writing emits the
 * container only when the array is set. Reading collects every app child found inside the
 * container into a list, then copies it into a string array. Equals treats the arrays as equal
 * only when both are null, or both hold the same strings in the same order.
 */
namespace SparkManager
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public class GetHelperAppsResponse : BaseResponse
    {
        public string[] apps;

        public static bool operator ==(GetHelperAppsResponse lhs, GetHelperAppsResponse rhs)
        {
            if (((object)lhs == null) && ((object)rhs == null))
            {
                return true;
            }
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(GetHelperAppsResponse lhs, GetHelperAppsResponse rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is GetHelperAppsResponse))
            {
                return false;
            }
            if (!base.Equals(obj))
            {
                return false;
            }
            GetHelperAppsResponse response = (GetHelperAppsResponse) obj;
            if ((this.apps == null) && (response.apps != null))
            {
                return false;
            }
            if ((this.apps != null) && (response.apps == null))
            {
                return false;
            }
            // Length is checked first so the item loop never indexes past the shorter array.
            if ((this.apps != null) && (response.apps != null))
            {
                if (this.apps.Length != response.apps.Length)
                {
                    return false;
                }
                for (int i = 0; i < this.apps.Length; i++)
                {
                    if (this.apps[i] != response.apps[i])
                    {
                        return false;
                    }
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
            if (this.apps != null)
            {
                xmlWriter.WriteStartElement(null, "apps", null);
                foreach (string str in this.apps)
                {
                    // Null names are not skipped; each still produces an app element with no text.
                    xmlWriter.WriteElementString("app", str);
                }
                xmlWriter.WriteEndElement();
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            string element = "";
            var arrayList = new System.Collections.ArrayList();
            int pos = 0;
            arrayList.Clear();
            // Only the apps container's content is searched, so app elements outside it are
            // ignored.
            var sub = this.GetElement(sXML, "apps");
            element = this.GetElement(sub, "app", ref pos);
            // pos advances with each call, and the first "" result ends the loop, so a name that
            // reads back as "" cuts off the rest.
            while (element != "")
            {
                string item = element;
                arrayList.Add(item);
                element = this.GetElement(sub, "app", ref pos);
            }
            // Zero matches leaves apps unchanged, so an empty array that was written reads back as
            // null on a new instance.
            if (arrayList.Count > 0)
            {
                this.apps = new string[arrayList.Count];
                for (int i = 0; i < arrayList.Count; i++)
                {
                    this.apps[i] = (string)arrayList[i];
                }
            }
        }
    }
}
