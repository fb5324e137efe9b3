/*
 * Holds the state of one video session: its connection and session IDs, the transmit and receive
 * stream info, and a call state for each direction. Callers set the Tx and Rx states
 * independently, and IsCallActive and IsCallIdle combine them into answers for the whole session.
 * The class derives from AVCLogger with VIDEO_CORE as its default category, so each instance can
 * log directly.
 */
using VELNOLIA.XML;
using VELNOLIA.Core;

namespace VELNOLIA.Core
{
    public class VideoSessionInfo : AVCLogger
    {
        // class elements
        private int m_nConnectionID = -1;
        /// <summary>
        /// A value of -1 means no connection has been set, and Reset puts that value back.
        /// </summary>
        public  int   ConnectionID {
            get { return m_nConnectionID; }
            set { m_nConnectionID = value; }
        }

        private int   m_nSessionID = -1;
        public  int   SessionID {
            get { return m_nSessionID; }
            set { m_nSessionID = value; }
        }
        
        private VideoStreamInfo  m_TxStream = new VideoStreamInfo();
        public VideoStreamInfo TxStreamInfo { 
            get{ return m_TxStream; } 
            set{ m_TxStream = value; } 
        }

        private VideoStreamInfo  m_RxStream = new VideoStreamInfo();
        public VideoStreamInfo RxStreamInfo { 
            get{ return m_RxStream; } 
            set{ m_RxStream = value; } 
        }

        private VideoCallState.TYPE m_eTxCallState = VideoCallState.TYPE.DISCONNECTED;
        public VideoCallState.TYPE TxCallState {
            get { return m_eTxCallState; }
            set { m_eTxCallState = value; }
        }

        private VideoCallState.TYPE m_eRxCallState = VideoCallState.TYPE.DISCONNECTED;
        public VideoCallState.TYPE RxCallState {
            get { return m_eRxCallState; }
            set { m_eRxCallState = value; }
        }

        // class methods
        public VideoSessionInfo() : base(etAVCLogCat.VIDEO_CORE)
        {
            // Field initializers run before the base constructor, so both stream objects already
            // exist when Reset calls Reset on them.
            Reset();
        }

        /// <summary>
        /// The copy takes the stream objects by reference, so a later Reset on either session calls
        /// Reset on the same two VideoStreamInfo instances. A null info throws.
        /// </summary>
        public VideoSessionInfo(VideoSessionInfo info) : base(etAVCLogCat.VIDEO_CORE)
        {
            this.m_nConnectionID = info.m_nConnectionID;
            this.m_nSessionID = info.m_nSessionID;
            this.m_TxStream = info.m_TxStream;
            this.m_RxStream = info.m_RxStream;
            this.m_eTxCallState = info.m_eTxCallState;
            this.m_eRxCallState = info.m_eRxCallState;
        }

        public void Reset()
        {
            m_nConnectionID = -1;
            m_nSessionID = -1;
            // This reads the backing fields directly, so a null assigned through TxStreamInfo or
            // RxStreamInfo makes Reset throw.
            m_TxStream.Reset();
            m_RxStream.Reset();
            m_eTxCallState = VideoCallState.TYPE.DISCONNECTED;
            m_eRxCallState = VideoCallState.TYPE.DISCONNECTED;
        }

        public bool IsCallActive()
        {
            return (m_eRxCallState == VideoCallState.TYPE.CONNECTED ||
                    m_eTxCallState == VideoCallState.TYPE.CONNECTED );
        }

        /// <summary>
        /// This needs both sides DISCONNECTED, while IsCallActive needs one side CONNECTED. If no
        /// side is CONNECTED and one side holds any other state, both methods return false.
        /// </summary>
        public bool IsCallIdle()
        {
            return ( m_eRxCallState == VideoCallState.TYPE.DISCONNECTED &&
                     m_eTxCallState == VideoCallState.TYPE.DISCONNECTED );
        }

    }
}
