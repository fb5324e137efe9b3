using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Reports a connection id and a conference id, each optional and gated by its own Specified
    /// flag. Serializing with both flags false writes no elements at all. Reading sets each flag
    /// from the ref overload's result, and equality compares both values and both flags.
    /// </summary>
    public class MediaStateResponse : BaseResponse
    {
        public int connectionId;
        /// <summary>
        /// Only this flag decides whether connectionId is written, so a connectionId of 0 can still
        /// be sent when the flag is true.
        /// </summary>
        public bool connectionIdSpecified;
        public int conferenceId;
        public bool conferenceIdSpecified;

        #region operators
        /// <summary>
        /// Casting to object keeps the null tests from recursing into this operator.
        /// </summary>
        public static bool operator ==(MediaStateResponse lhs, MediaStateResponse rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(MediaStateResponse lhs, MediaStateResponse rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Values hidden behind false flags still count, so responses that serialize alike can
        /// compare unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as MediaStateResponse) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            MediaStateResponse rhs = (MediaStateResponse)obj;

            if (connectionId != rhs.connectionId)
                return false;

            if (connectionIdSpecified != rhs.connectionIdSpecified)
                return false;

            if (conferenceId != rhs.conferenceId)
                return false;

            if (conferenceIdSpecified != rhs.conferenceIdSpecified)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the base hash without mixing in the ids or flags.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            if (connectionIdSpecified)
            {
                xmlWriter.WriteElementString("connectionId", Convert.ToString(connectionId));
            }
            if (conferenceIdSpecified)
            {
                xmlWriter.WriteElementString("conferenceId", Convert.ToString(conferenceId));
            }
        }

        public override void DeserializeProperties(string sXML)
        {
            // A single rval serves both reads, and each result is copied into its flag before the
            // next call runs.
            bool rval = false;

            connectionId = GetElementAsInt(sXML, "connectionId", ref rval);
            connectionIdSpecified = rval;

            conferenceId = GetElementAsInt(sXML, "conferenceId", ref rval);
            conferenceIdSpecified = rval;
        }
    }
}
