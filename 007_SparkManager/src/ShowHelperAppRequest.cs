/*
 * Names one app in a request and carries it as a single app XML element. Equals adds an ordinal
 * comparison of app to the base check.
 */
namespace SparkManager
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public class ShowHelperAppRequest : BaseRequest
    {
        public string app;

        /// <summary>
        /// Casting to object keeps the null tests from re-entering this operator; otherwise
        /// equality falls to Equals.
        /// </summary>
        public static bool operator ==(ShowHelperAppRequest lhs, ShowHelperAppRequest rhs)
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

        public static bool operator !=(ShowHelperAppRequest lhs, ShowHelperAppRequest rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ShowHelperAppRequest))
            {
                return false;
            }
            if (!base.Equals(obj))
            {
                return false;
            }
            ShowHelperAppRequest request = (ShowHelperAppRequest) obj;
            if (this.app != request.app)
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // This is written even when app is null, producing an app element with no text.
            xmlWriter.WriteElementString("app", this.app);
        }

        public override void DeserializeProperties(string sXML)
        {
            // This is always overwritten, so a message without app replaces any earlier value.
            this.app = this.GetElement(sXML, "app");
        }
    }
}
