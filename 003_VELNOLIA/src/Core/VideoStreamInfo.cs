/*
 * Holds one direction's session description and compares, selects and exports its video profiles.
 * An instance is built from signalled MediaInformation, keeping only formats that have video data,
 * or copied from another instance with each profile cloned. IsRestartRequired compares a new
 * description with the running one, SetSelectedTxProfile fills the transmit fields from one
 * profile, and GetSelectedRxProfiles and GetSelectedRxPayloadTypes turn the whole list into
 * parallel arrays for the engine. Reset returns every field except the direction to its default.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

using VELNOLIA.XML;

namespace VELNOLIA.Core
{
    /// <summary>
    /// Session description of one video stream (receive or transmit side): the far end's address
    /// and ports, the media state and the negotiated profiles, and the profile selected to send.
    /// </summary>
    public class VideoStreamInfo
    {
        /// <summary>
        /// IPAddress.Any stands for no known far end, and IsValid rejects it.
        /// </summary>
        public IPAddress m_RemoteIP = IPAddress.Any;
        public int m_nRTPPort;
        public int m_nRemoteRTCPPort;
        public int m_nRTPPayload;
        /// <summary>
        /// Set by SetSelectedTxProfile; on the transmit side GetSelectedProfile matches it against
        /// videoFormat.subType.
        /// </summary>
        public uint m_nTxVideoProfile;
        /// <summary>
        /// Printed by Dump as Kbps; while it is 0, SetSelectedTxProfile takes the profile's rate as
        /// it is.
        /// </summary>
        public uint m_nTxVideoMaxBitRate;
        public uint m_nFrameRate;

        private bool m_bIsTxStream;
        private MediaStates.TYPE m_eMediaState = MediaStates.TYPE.IDLE;
        private MediaInformation m_MediaInfo;
        private List<MediaProfile> m_ProfileList = new List<MediaProfile>();

        public VideoStreamInfo()
        {
        }

        public VideoStreamInfo(VideoStreamInfo info)
        {
            m_RemoteIP = info.m_RemoteIP;
            m_nRTPPort = info.m_nRTPPort;
            m_nRemoteRTCPPort = info.m_nRemoteRTCPPort;
            m_nRTPPayload = info.m_nRTPPayload;
            m_nTxVideoProfile = info.m_nTxVideoProfile;
            m_nTxVideoMaxBitRate = info.m_nTxVideoMaxBitRate;
            m_nFrameRate = info.m_nFrameRate;
            m_bIsTxStream = info.m_bIsTxStream;
            m_eMediaState = info.m_eMediaState;
            m_MediaInfo = info.m_MediaInfo;
            // Each profile is cloned rather than shared with the source list.
            foreach (MediaProfile profile in info.m_ProfileList)
                m_ProfileList.Add(profile.Clone());
        }

        /// <summary>
        /// Builds the stream description from the signalled media information of one direction.
        /// </summary>
        public VideoStreamInfo(MediaInformation mediaInfo, bool bIsTxStream)
        {
            m_bIsTxStream = bIsTxStream;
            m_MediaInfo = mediaInfo;
            m_eMediaState = mediaInfo.mediaState;
            // IPAddress.TryParse sets the out value to null on failure, so a missing or malformed
            // address falls back to Any, and IsValid then fails.
            if (!IPAddress.TryParse(mediaInfo.remoteIPAddress, out m_RemoteIP))
                m_RemoteIP = IPAddress.Any;
            m_nRTPPort = mediaInfo.remoteRtpPort;
            m_nRemoteRTCPPort = mediaInfo.remoteRTCPPort;
            // A negative signalled rate, e.g. -1, is clamped to 0 before the cast to uint, which
            // would otherwise wrap it to a very large value.
            m_nTxVideoMaxBitRate = (uint)Math.Max(0, mediaInfo.mediaMaxBitRate);

            if (mediaInfo.mediaFormats != null)
            {
                foreach (MediaFormat format in mediaInfo.mediaFormats)
                {
                    // Formats without video data are skipped, so the list holds only video
                    // profiles.
                    if (format != null && format.videoFormat != null)
                        m_ProfileList.Add(new MediaProfile(format));
                }
            }
        }

        /// <summary>
        /// m_bIsTxStream is kept, so the instance stays on its side.
        /// </summary>
        public void Reset()
        {
            m_RemoteIP = IPAddress.Any;
            m_nRTPPort = 0;
            m_nRemoteRTCPPort = 0;
            m_nRTPPayload = 0;
            m_nTxVideoProfile = 0;
            m_nTxVideoMaxBitRate = 0;
            m_nFrameRate = 0;
            m_eMediaState = MediaStates.TYPE.IDLE;
            m_MediaInfo = null;
            m_ProfileList.Clear();
        }

        public bool IsTxStream
        {
            get { return m_bIsTxStream; }
        }

        public MediaStates.TYPE MediaState
        {
            get { return m_eMediaState; }
            set { m_eMediaState = value; }
        }

        public MediaInformation MediaInfo
        {
            get { return m_MediaInfo; }
        }

        public List<MediaProfile> ProfileList
        {
            get { return m_ProfileList; }
        }

        public bool IsValid()
        {
            // A default-constructed or Reset instance fails here, because m_MediaInfo is null.
            return m_MediaInfo != null && m_nRTPPort > 0 && !m_RemoteIP.Equals(IPAddress.Any);
        }

        public bool IsMuted()
        {
            return m_eMediaState == MediaStates.TYPE.MUTED;
        }

        /// <summary>Marks the stream muted, or a muted stream active again.</summary>
        public void SetMuted(bool bMuted)
        {
            // Unmuting a stream that is not MUTED leaves its state as it is; e.g. IDLE stays IDLE
            // rather than becoming ACTIVE.
            if (bMuted)
                m_eMediaState = MediaStates.TYPE.MUTED;
            else if (m_eMediaState == MediaStates.TYPE.MUTED)
                m_eMediaState = MediaStates.TYPE.ACTIVE;
        }

        public bool IsActive()
        {
            return m_eMediaState == MediaStates.TYPE.ACTIVE;
        }

        /// <summary>
        /// True when the stream must be restarted to go from the existing description to this one:
        /// another far end address or port, or other profiles.
        /// </summary>
        public bool IsRestartRequired(VideoStreamInfo existing)
        {
            // With no existing description, a start is always required.
            if (existing == null)
                return true;
            // Address, ports and list length are checked first; the payload type and the selected
            // profile are compared only on the transmit side.
            if (!m_RemoteIP.Equals(existing.m_RemoteIP) || m_nRTPPort != existing.m_nRTPPort ||
                m_nRemoteRTCPPort != existing.m_nRemoteRTCPPort || m_ProfileList.Count != existing.m_ProfileList.Count)
                return true;
            if (m_bIsTxStream && (m_nTxVideoProfile != existing.m_nTxVideoProfile || m_nRTPPayload != existing.m_nRTPPayload))
                return true;
            // Profiles are compared pair by pair in list order, so the same distinct profiles in a
            // different order count as a change.
            for (int i = 0; i < m_ProfileList.Count; i++)
            {
                if (m_ProfileList[i] != existing.m_ProfileList[i])
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The profile in use for a codec: on the transmit side the selected one, else the first of that codec.
        /// </summary>
        public MediaProfile GetSelectedProfile(CodecType.TYPE eCodec)
        {
            // While no profile is selected, m_nTxVideoProfile is 0, so on the transmit side only a
            // profile whose subType is 0 can match.
            foreach (MediaProfile profile in m_ProfileList)
            {
                if (profile.Format.codec != eCodec)
                    continue;
                if (!m_bIsTxStream || (profile.Format.videoFormat != null && profile.Format.videoFormat.subType == m_nTxVideoProfile))
                    return profile;
            }
            return null;
        }

        /// <summary>
        /// Selects the profile to transmit: its engine profile, payload type, bit rate and frame rate.
        /// </summary>
        public void SetSelectedTxProfile(int nIndex)
        {
            // An index outside the list throws ArgumentOutOfRangeException from the list indexer.
            MediaProfile profile = m_ProfileList[nIndex];
            m_nTxVideoProfile = profile.Format.videoFormat.subType;
            m_nRTPPayload = profile.Format.payloadType;
            // The bit rate can only fall. E.g. a signalled limit of 768 with a 512 profile gives
            // 512, while a 1024 profile keeps 768. With a current value of 0 the profile's rate is
            // taken, and a profile rate of 0 or less changes nothing.
            if (profile.Format.maxBitRate > 0 && (m_nTxVideoMaxBitRate == 0 || (uint)profile.Format.maxBitRate < m_nTxVideoMaxBitRate))
                m_nTxVideoMaxBitRate = (uint)profile.Format.maxBitRate;
            // A negative profile frame rate becomes 0.
            m_nFrameRate = (uint)Math.Max(0, profile.MaxFrameRate);
        }

        public MCSYSLib.MC_RECEIVE_VIDEO_PROFILE[] GetSelectedRxProfiles()
        {
            List<MCSYSLib.MC_RECEIVE_VIDEO_PROFILE> profiles = new List<MCSYSLib.MC_RECEIVE_VIDEO_PROFILE>();
            // Both receive arrays follow list order, so index i of the profile array and of the
            // payload array describe the same profile.
            foreach (MediaProfile profile in m_ProfileList)
                profiles.Add((MCSYSLib.MC_RECEIVE_VIDEO_PROFILE)profile.Format.videoFormat.subType);
            return profiles.ToArray();
        }

        public int[] GetSelectedRxPayloadTypes()
        {
            List<int> payloads = new List<int>();
            foreach (MediaProfile profile in m_ProfileList)
                payloads.Add(profile.Format.payloadType);
            return payloads.ToArray();
        }

        public string Dump()
        {
            StringBuilder sb = new StringBuilder();
            // One tab-indented header line, followed by each profile's own text at depth 2.
            sb.AppendFormat("\t{0} {1}:{2} RTCP {3} State {4} Payload {5} Profile {6} {7}Kbps {8}fps\n",
                m_bIsTxStream ? "Tx" : "Rx", m_RemoteIP, m_nRTPPort, m_nRemoteRTCPPort, m_eMediaState,
                m_nRTPPayload, m_nTxVideoProfile, m_nTxVideoMaxBitRate, m_nFrameRate);
            foreach (MediaProfile profile in m_ProfileList)
                sb.Append(profile.ToString(2));
            return sb.ToString();
        }
    }
}
