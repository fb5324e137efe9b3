/*
 * Holds the state of one video session: a connection ID, a session ID, transmit and receive stream
 * info, and a call state for each direction. Both constructors log under VIDEO_CORE. The default
 * constructor calls Reset, so a new session starts with IDs of -1 and both directions
 * DISCONNECTED. IsCallActive and IsCallIdle summarise the two call states.
 */
using VELNOLIA.XML;

namespace VELNOLIA.Core
{
    public class VideoSessionInfo : AVCLogger
    {
        private int m_nConnectionID = -1;
        private int m_nSessionID = -1;

        private VideoStreamInfo m_TxStream = new VideoStreamInfo();
        private VideoStreamInfo m_RxStream = new VideoStreamInfo();

        private VideoCallState.TYPE m_eTxCallState = VideoCallState.TYPE.DISCONNECTED;
        private VideoCallState.TYPE m_eRxCallState = VideoCallState.TYPE.DISCONNECTED;

        public VideoStreamInfo TxStreamInfo
        {
            set { m_TxStream = value; }
            get { return m_TxStream; }
        }

        public VideoStreamInfo RxStreamInfo
        {
            set { m_RxStream = value; }
            get { return m_RxStream; }
        }

        public VideoCallState.TYPE TxCallState
        {
            set { m_eTxCallState = value; }
            get { return m_eTxCallState; }
        }

        public VideoCallState.TYPE RxCallState
        {
            set { m_eRxCallState = value; }
            get { return m_eRxCallState; }
        }


        public int ConnectionID
        {
            set { m_nConnectionID = value; }
            get { return m_nConnectionID; }
        }

        public int SessionID
        {
            set { m_nSessionID = value; }
            get { return m_nSessionID; }
        }

        public VideoSessionInfo()
            : base(etAVCLogCat.VIDEO_CORE)
        {
            Reset();
        }
        
        /// <summary>
        /// Copies all six fields from info; a null info throws NullReferenceException.
        /// </summary>
        public VideoSessionInfo(VideoSessionInfo info)
            : base(etAVCLogCat.VIDEO_CORE)
        {
            this.m_nConnectionID = info.m_nConnectionID;
            this.m_nSessionID = info.m_nSessionID;
            this.m_TxStream = info.m_TxStream;
            this.m_RxStream = info.m_RxStream;
            this.m_eTxCallState = info.m_eTxCallState;
            this.m_eRxCallState = info.m_eRxCallState;
        }

        /// <summary>
        /// Puts the session back in the state where IsCallIdle is true: IDs at -1, both stream
        /// infos reset in place, and both directions DISCONNECTED.
        /// </summary>
        public void Reset()
        {
            m_nConnectionID = -1;
            m_nSessionID = -1;
            m_TxStream.Reset();
            m_RxStream.Reset();
            m_eTxCallState = VideoCallState.TYPE.DISCONNECTED;
            m_eRxCallState = VideoCallState.TYPE.DISCONNECTED;
        }

        /// <summary>
        /// One CONNECTED direction is enough, so a send-only or receive-only call counts as active.
        /// </summary>
        public bool IsCallActive()
        {
            return (m_eRxCallState == VideoCallState.TYPE.CONNECTED || 
                    m_eTxCallState == VideoCallState.TYPE.CONNECTED);
        }
        /// <summary>
        /// This is not the negation of IsCallActive: if either direction holds any state other than
        /// CONNECTED or DISCONNECTED, both methods return false.
        /// </summary>
        public bool IsCallIdle()
        {
            return (m_eRxCallState == VideoCallState.TYPE.DISCONNECTED && 
                    m_eTxCallState == VideoCallState.TYPE.DISCONNECTED);
        }
    } 
}
