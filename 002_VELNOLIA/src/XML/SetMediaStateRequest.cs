using System;
using System.Xml;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Asks for a new media state, optionally aimed at a connection id, a conference id, or both,
    /// each gated by its own Specified flag. mediaState is always written, and the ids only when
    /// flagged. Reading restores the flags from the ref overload's result, so a round trip keeps
    /// which ids were present. Equality compares all five fields.
    /// </summary>
    public class SetMediaStateRequest : BaseRequest
    {
        public string mediaState;
        public int connectionId;
        /// <summary>
        /// This flag, not the value of connectionId, decides whether the id is sent.
        /// </summary>
        public bool connectionIdSpecified;
        public int conferenceId;
        public bool conferenceIdSpecified;

        #region operators
        /// <summary>
        /// The object casts prevent this operator from recursing during the null checks.
        /// </summary>
        public static bool operator ==(SetMediaStateRequest lhs, SetMediaStateRequest rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
                return true;
            else if ((object)lhs == null || (object)rhs == null)
                return false;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(SetMediaStateRequest lhs, SetMediaStateRequest rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Compares mediaState ordinally, then each id together with its flag, returning false at
        /// the first mismatch.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as SetMediaStateRequest) == null)
                return false;

            if (!base.Equals(obj))
                return false;

            SetMediaStateRequest rhs = (SetMediaStateRequest)obj;

            if (mediaState != rhs.mediaState)
                return false;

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
        /// None of the five fields contributes to the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        public override void SerializeProperties(XmlTextWriter xmlWriter)
        {
            // mediaState is written without a null check.
            xmlWriter.WriteElementString("mediaState", mediaState);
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
            // Both ref reads share rval, and each flag is captured before the next read can change
            // it.
            bool rval = false;

            mediaState = GetElement(sXML, "mediaState");

            connectionId = GetElementAsInt(sXML, "connectionId", ref rval);
            connectionIdSpecified = rval;

            conferenceId = GetElementAsInt(sXML, "conferenceId", ref rval);
            conferenceIdSpecified = rval;
        }
    }
}
