/*
 * Carries two optional booleans, forcedRestart and skipUpdate, each paired with a Specified flag.
 * A value is written only when its flag is set, and reading sets each flag from whether
 * GetElementAsBool reported the element. Equals compares all four fields after the base check.
 */
namespace SparkManager
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public class RestartRequest : BaseRequest
    {
        public bool forcedRestart;
        /// <summary>
        /// forcedRestartSpecified gates whether forcedRestart goes into the XML, and
        /// skipUpdateSpecified does the same for skipUpdate.
        /// </summary>
        public bool forcedRestartSpecified;
        public bool skipUpdate;
        public bool skipUpdateSpecified;

        public static bool operator ==(RestartRequest lhs, RestartRequest rhs)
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

        public static bool operator !=(RestartRequest lhs, RestartRequest rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Flags and values are compared separately, so two requests whose flags are false still
        /// differ if their unwritten values differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is RestartRequest))
            {
                return false;
            }
            if (!base.Equals(obj))
            {
                return false;
            }
            RestartRequest request = (RestartRequest) obj;
            if (this.forcedRestart != request.forcedRestart)
            {
                return false;
            }
            if (this.forcedRestartSpecified != request.forcedRestartSpecified)
            {
                return false;
            }
            if (this.skipUpdate != request.skipUpdate)
            {
                return false;
            }
            if (this.skipUpdateSpecified != request.skipUpdateSpecified)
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
            // For example, forcedRestart true with its flag set and skipUpdateSpecified false
            // writes only a forcedRestart element; skipUpdate is left out regardless of its value.
            if (this.forcedRestartSpecified)
            {
                WriteBoolElement(xmlWriter, "forcedRestart", this.forcedRestart);
            }
            if (this.skipUpdateSpecified)
            {
                WriteBoolElement(xmlWriter, "skipUpdate", this.skipUpdate);
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            // specified is reused for both reads, and each value is copied into its flag before
            // the next call can change it.
            bool specified = false;
            this.forcedRestart = this.GetElementAsBool(sXML, "forcedRestart", ref specified);
            this.forcedRestartSpecified = specified;
            this.skipUpdate = this.GetElementAsBool(sXML, "skipUpdate", ref specified);
            this.skipUpdateSpecified = specified;
        }
    }
}
