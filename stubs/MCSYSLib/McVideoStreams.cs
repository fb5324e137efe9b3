// Stand-in for the media engine's COM library MCSYSLib: the transmit and receive video streams.
// No media flows here: a stream keeps its state, settings and RTP ports and reports zero traffic.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MCSYSLib
{
    public abstract class McVideoStream
    {
        protected MC_STREAM_STATE m_eState = MC_STREAM_STATE.MC_STREAM_STATE_STOPPED;
        protected int m_nPayload;
        protected uint m_nBitrate;
        protected MC_FRAMERATE_FPS m_eFramerate = MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_INVALID;
        public event StreamStateChangedHandler StateChanged;

        protected void SetState(MC_STREAM_STATE eState)
        {
            m_eState = eState;
            ThreadPool.QueueUserWorkItem(delegate { StateChanged?.Invoke(eState); });
        }

        public void Stop()
        {
            if (m_eState != MC_STREAM_STATE.MC_STREAM_STATE_STOPPED)
                SetState(MC_STREAM_STATE.MC_STREAM_STATE_STOPPED);
        }

        /// <summary>version, packets, octets, lost packets, lost octets, jitter, latency, payload type,
        /// format, target bitrate, actual bitrate, target frame rate, actual frame rate</summary>
        public void GetStatistics(out object stats)
        {
            stats = new int[] { 1, 0, 0, 0, 0, 0, 0, m_nPayload, 0, (int)m_nBitrate, 0, (int)m_eFramerate, 0 };
        }

        public void GetFinalStatistics(out object stats) { GetStatistics(out stats); }
    }

    public class McTransmitVideoStream : McVideoStream
    {
        public event MuteUpdatedHandler MuteUpdated;

        public uint TransmitVideoProfiles { get { return 0x1FFFFF; } }

        public void Start(MC_TRANSMIT_VIDEO_PROFILE eProfile, int nRemoteIP, int nRemotePort, uint nBitrate,
                          MC_FRAMERATE_FPS eFramerate, int nPayload, string sLocalCertificate, string sRemoteCertificate)
        {
            m_nBitrate = nBitrate; m_eFramerate = eFramerate; m_nPayload = nPayload;
            SetState(MC_STREAM_STATE.MC_STREAM_STATE_STARTED);
        }

        public void Mute(int bMute) { ThreadPool.QueueUserWorkItem(delegate { MuteUpdated?.Invoke(bMute); }); }
        public void ModifyBitrate(uint nBitrate) { m_nBitrate = nBitrate; }
        public void ModifyFramerate(MC_FRAMERATE_FPS eFramerate) { m_eFramerate = eFramerate; }
        public void Refresh() { }
    }

    public class McReceiveVideoStream : McVideoStream
    {
        private readonly McManagerClass m_Manager;
        private Socket m_Rtp;
        private int m_nRemoteSource;
        public event ReceiveVideoRefreshUpdatedHandler ReceiveVideoRefreshUpdated;

        internal McReceiveVideoStream(McManagerClass manager)
        {
            m_Manager = manager;
        }

        public uint ReceiveVideoProfiles { get { return 0x3FF; } }

        /// <summary>A free UDP port within NETWORK_UDPSTART..NETWORK_UDPEND when the range is set (0 when none
        /// is free there), else any free port; kept until the range moves or the engine shuts down.</summary>
        public ushort ReceiveRTPPort
        {
            get
            {
                int.TryParse(m_Manager.GetProperty("NETWORK_UDPSTART"), out int nLow);
                int.TryParse(m_Manager.GetProperty("NETWORK_UDPEND"), out int nHigh);
                lock (this)
                {
                    int nPort = m_Rtp == null ? 0 : ((IPEndPoint)m_Rtp.LocalEndPoint).Port;
                    if (nPort == 0 || (nLow > 0 && (nPort < nLow || nPort > nHigh)))
                    {
                        Close();
                        for (nPort = Math.Max(nLow, 0); m_Rtp == null && nPort <= Math.Max(nHigh, 0); nPort++)
                        {
                            Socket rtp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                            try { rtp.Bind(new IPEndPoint(IPAddress.Any, nPort)); m_Rtp = rtp; }
                            catch (SocketException) { rtp.Close(); }
                        }
                    }
                    return m_Rtp == null ? (ushort)0 : (ushort)((IPEndPoint)m_Rtp.LocalEndPoint).Port;
                }
            }
        }

        internal void Close()
        {
            m_Rtp?.Close();
            m_Rtp = null;
        }

        public ushort TransmitVideoRTCPPort { get { return (ushort)(ReceiveRTPPort + 1); } }

        public void Start(MC_RECEIVE_VIDEO_PROFILE[] eProfiles, int nRemoteIP, int nRemoteRTCPPort, int[] nPayloadTypes,
                          string sLocalCertificate, string sRemoteCertificate)
        {
            m_nRemoteSource = nRemoteIP;
            m_nPayload = nPayloadTypes != null && nPayloadTypes.Length > 0 ? nPayloadTypes[0] : 0;
            SetState(MC_STREAM_STATE.MC_STREAM_STATE_STARTED);
        }

        public void SetRemoteSourceAddress(int nRemoteIP) { m_nRemoteSource = nRemoteIP; }
    }
}
