using System;
using System.Threading;
using System.Net;
using System.Timers;
using VELNOLIA.Config;
using VELNOLIA.Dratavia;
using AVC.Utils;
using VELNOLIA.XML;

namespace VELNOLIA.Core
{
    /// <summary>
    /// Base class for VideoSession.
    /// </summary>
    public class VideoSession : AVCLogger, IDisposable
    {
        private VideoSessionInfo m_SessionInfo = new VideoSessionInfo();                       /// Contains Session state. TCS starts with _rx value. response populates _tx value.
        private VideoStream.STREAM_STATES m_eRxStreamState = VideoStream.STREAM_STATES.STREAM_IDLE;
        private VideoStream.STREAM_STATES m_eTxStreamState = VideoStream.STREAM_STATES.STREAM_IDLE;
        private System.Timers.Timer m_TxRefreshTimer = new System.Timers.Timer(3000);
        private System.Timers.Timer m_RxRefreshTimer = new System.Timers.Timer(3000);

        private DrataviaVideo m_DrataviaVideo;
        private TxVideoStream m_TxStream;
        private RxVideoStream m_RxStream;
        private AVCVideoConfiguration m_Options;

        /// <summary>
        /// Enumerated type that indicates return codes from video stream.
        /// </summary>
        public enum RxVideoStreamState
        {
            VIDEO_RECEIVE_ERROR,                                                        /// We got an error while attempting to start receive passed in session description
            VIDEO_RECEIVE_IDLE,                                                         /// Receive stream seems to be inactive. 
            VIDEO_RECEIVE_MUTED,                                                        /// Receive stream is muted - waiting for ACTIVE message from TCS.
            VIDEO_RECEIVE_STARTED                                                       /// Receive is started.
        } ;

        /// <summary>
        /// Enumerated type that indicates return codes from video stream.
        /// </summary>
        public enum TxVideoStreamState
        {
            VIDEO_TRANSMIT_ERROR,                                                   /// We got an error while attempting to start transmit passsed in session description
            VIDEO_TRANSMIT_IDLE,                                                    /// Video stream was stopped - an error was found while processing passed in session description
            VIDEO_TRANSMIT_MUTED,                                                   /// Transmit stream is muted. Either tcs has muted us, or other user has "OVERTAKEN" codec. TCS call will start mute state.
            VIDEO_TRANSMIT_STARTED_RO,                                              /// This is a read only video stream (No camera is connected, but we got incoming video - display in self window).
            VIDEO_TRANSMIT_STARTED                                                  /// Transmit Stream was started - we are sending video.
        } ;

        /// <summary>
        /// Delegates for events.
        /// </summary>
        public delegate void SendRefreshRequested();

        /// <summary>
        /// State Transitions - notify App that session is going to be idle.
        /// </summary>
        public delegate void SessionStateEvent();

        /// <summary>
        /// Event that is fired when the receive stream requests a refresh
        /// </summary>
        public event SendRefreshRequested SendRefreshEvent = null;

        /// <summary>
        /// Event that is fired when there is no RX or TX codec running 
        /// </summary>
        public event SessionStateEvent SessionIdleEvent = null;

        /// <summary>
        /// Event that is fired When there is transition into Active state: TX or RX codec running 
        /// </summary>
        public event SessionStateEvent SessionActiveEvent = null;

        /// <summary>
        /// Request object from tcs for sesssion description
        /// </summary>
        public VideoSessionInfo SessionInfo
        {
            get { return m_SessionInfo; }
        }

        /// <summary>
        /// request session description on transmit side
        /// </summary>
        public VideoStreamInfo TxSessionInfo
        {
            set { m_SessionInfo.TxStreamInfo = value; }
            get { return m_SessionInfo.TxStreamInfo; }
        }

        /// <summary>
        /// request session description on recevie side
        /// </summary>
        public VideoStreamInfo RxSessionInfo
        {
            set { m_SessionInfo.RxStreamInfo = value; }
            get { return m_SessionInfo.RxStreamInfo; }
        }
        
        /// <summary>
        /// Sets the number of video Fast update requested received from RX stream.
        /// </summary>
        public int VideoFastUpdateRequested
        {
            get { return m_nFastUpdateRequested; }
            set { m_nFastUpdateRequested = value; }
        }

        /// <summary>
        /// Sets the number of video Fast update performed to the remote receiver from our TX stream.
        /// </summary>
        public int VideoFastUpdatePerformed
        {
            get { return m_nFastUpdatePerformed; }
            set { m_nFastUpdatePerformed = value; }
        }
        
        private int m_nFastUpdateRequested;
        private int m_nFastUpdatePerformed;
        /// <summary>
        /// Provide dratavia Video Session owner to control parameters already negotiated with remote side
        /// </summary>
        public uint TxBitRate
        {
            get 
            { 
                if (TxSessionInfo != null)
                {
                    return TxSessionInfo.m_nTxVideoMaxBitRate;
                }
                return 0; 
            }
            set
            { 
                if (TxSessionInfo != null)
                {
                    TxSessionInfo.m_nTxVideoMaxBitRate = value;
                    m_TxStream.ModifyBitrate(TxSessionInfo.m_nTxVideoMaxBitRate);
                }
            }
        }

        /// <summary>
        /// Provide dratavia Video Session owner to control parameters already negotiated with remote side
        /// </summary>
        public uint TxFrameRate
        {
            get 
            { 
                if (TxSessionInfo != null)
                {
                    return TxSessionInfo.m_nFrameRate;
                }
                return 0;
            }
            set
            {
                if (TxSessionInfo != null)
                {
                    TxSessionInfo.m_nFrameRate = value;
                    m_TxStream.ModifyFrameRate(TxSessionInfo.m_nFrameRate);
                }
            }
        }

        /**
         * dispose
         * @param none
         * @return none
         * @throws none
         */
        public void Dispose()
        {
            lock (this)
            {
                LogDebug("Dispose", new object[0]);
                m_RxStream.StreamStateUpdated -= new VideoStream.OnStreamStateUpdated(m_RxStream_StreamStateUpdated);
                m_RxStream.SendRefreshEvent -= new RxVideoStream.SendRefreshRequested(m_RxStream_SendRefreshEvent);
                m_TxStream.StreamStateUpdated -= new VideoStream.OnStreamStateUpdated(m_TxStream_StreamStateUpdated);
                m_RxStream = null;
                m_TxStream = null;
                m_TxRefreshTimer.Elapsed -= new ElapsedEventHandler(m_TxRefreshTimer_Elapsed);
                m_RxRefreshTimer.Elapsed -= new ElapsedEventHandler(m_RxRefreshTimer_Elapsed);
                m_TxRefreshTimer.Dispose();
                m_RxRefreshTimer.Dispose();
                m_TxRefreshTimer = null;
                m_RxRefreshTimer = null;
                GC.Collect();
            }
        }

        /**
         * VideoSession Constructor
         * @param none
         * @return none
         * @throws none
         */
        public VideoSession(ref DrataviaVideo video, ref AVCVideoConfiguration options) :
         base(etAVCLogCat.VIDEO_CORE)
        {
            m_DrataviaVideo = video;
            m_TxStream = m_DrataviaVideo.TxStream;
            m_RxStream = m_DrataviaVideo.RxStream;
            m_Options = options;
            VideoFastUpdateRequested = 0;
            VideoFastUpdatePerformed = 0;

            m_RxStream.StreamStateUpdated += new VideoStream.OnStreamStateUpdated(m_RxStream_StreamStateUpdated);
            m_RxStream.SendRefreshEvent += new RxVideoStream.SendRefreshRequested(m_RxStream_SendRefreshEvent);
            m_TxStream.StreamStateUpdated += new VideoStream.OnStreamStateUpdated(m_TxStream_StreamStateUpdated);

            m_TxRefreshTimer.Elapsed += new ElapsedEventHandler(m_TxRefreshTimer_Elapsed);
            m_RxRefreshTimer.Elapsed += new ElapsedEventHandler(m_RxRefreshTimer_Elapsed);

            LogDebug("Create", new object[0]);            
        }

        /**
         * VideoSession Destructor
         * @param none
         * @return none
         * @throws none
         */
        ~VideoSession()
        {
            m_RxStream = null;
            m_TxStream = null;
        }

        /** 
         * Retrieves last known window size of rendering window from RX stream
         * @param int &nWidth
         * @param int &nHeight
         * @return bool
         * @throws none
         */
        public bool GetRxNativeWindowSize(out int nWidth, out int nHeight)
        {
            if (null != m_RxStream)
            {
                m_RxStream.GetNativeWindowSize(out nWidth, out nHeight);
                return true;
            }

            nWidth = 0;
            nHeight = 0;
            return false;
        }

        /** 
         * Retrieves last known window resolution of rendering window from TX stream... 
         * @param uint &nWidth
         * @param uint &nHeight
         * @return bool
         * @throws none
         */
        public bool GetTxNativeWindowSize(out int nWidth, out int nHeight)
        {
            if (null != m_TxStream)
            {
                m_TxStream.GetNativeWindowSize(out nWidth, out nHeight);
                return true;
            }

            nWidth = 0;
            nHeight = 0;
            return false;
        }

        /**
         * Retrieves the last selected camera
         * @param none
         * @return String camera name, last known active camera, or empty string if capture is not running.
         * @throws none
         */
        public String GetActiveCamera()
        {
            return m_DrataviaVideo.GetActiveCamera();
        }

        /**
         * Starts video receive...
         * @param VideoStreamInfo receiveSideInfo - session description for the receive side
         * @param bool bVideoResume
         * @return RxVideoStreamState
         * @throws none
         */
        public RxVideoStreamState StartReceive(VideoStreamInfo receiveSideInfo,
                                                bool bVideoResume)
        {
            try
            {
                LogNotice("Start Receive", new object[0]);
                
                // Copy the RX session
                VideoStreamInfo existing = RxSessionInfo;
                RxSessionInfo = new VideoStreamInfo(receiveSideInfo);

                if (m_RxStream.StreamState == VideoStream.STREAM_STATES.STREAM_RUNNING ||
                    m_RxStream.StreamState == VideoStream.STREAM_STATES.STREAM_STARTING)
                {
                    LogDebug("StartReceive: Checking if restart required [State: " + m_RxStream.StreamState.ToString() + "]" ,new object[0]);
                    if (!RxSessionInfo.IsRestartRequired(existing))
                    {
                        LogDebug("StartReceive - no need to restart stream", new object[0]);
                        return RxVideoStreamState.VIDEO_RECEIVE_STARTED;
                    }
                }                
                
                if (m_RxStream.StreamState != VideoStream.STREAM_STATES.STREAM_IDLE &&
                    m_RxStream.StreamState != VideoStream.STREAM_STATES.STREAM_STOPPING &&
                    m_RxStream.StreamState != VideoStream.STREAM_STATES.STREAM_STOP_PENDING)
                {
                    LogNotice("Warning: Start Receive called when stream is still not idle: " + m_RxStream.StreamState.ToString(),  new object[0]);
                    StopReceive();
                }
                else
                {
                    LogDebug("Stop Already in progress or stream Idle: " + m_RxStream.StreamState.ToString(), new object[0]);
                }

                LogNotice("Start Receive:\n" + receiveSideInfo.Dump(),new object[0]);

                VideoStream.STREAM_RETURN_CODES result = m_RxStream.Start(receiveSideInfo);

                if (result == VideoStream.STREAM_RETURN_CODES.REQUEST_SUCCESS)
                {
                    LogNotice("Start Receive Success",new object[0]);
                    m_RxRefreshTimer.Start();
                    return RxVideoStreamState.VIDEO_RECEIVE_STARTED;
                }
                else if (result == VideoStream.STREAM_RETURN_CODES.REQUEST_QUEUED)
                {
                    LogNotice("Start Receive Request Queued",new object[0]);
                    m_RxRefreshTimer.Start();
                    return RxVideoStreamState.VIDEO_RECEIVE_STARTED;
                }
                // Any other return code ends up here
                LogError("Start Receive Error", new object[0]);
                return RxVideoStreamState.VIDEO_RECEIVE_ERROR;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return RxVideoStreamState.VIDEO_RECEIVE_ERROR;
            }
        }

        /**
         * Starts video transmit with remote send port
         * @param VideoStreamInfo transmitSideInfo - session description for the transmit side
         * @return TxVideoStreamState
         * @throws none
         */
        public TxVideoStreamState StartTransmit(VideoStreamInfo transmitSideInfo)
        {
            LogNotice("StartTransmit", new object[0]);

            TxVideoStreamState retval = TxVideoStreamState.VIDEO_TRANSMIT_IDLE;

            IPAddress nothing = IPAddress.Any;
            if (object.Equals(transmitSideInfo.m_RemoteIP, nothing) || transmitSideInfo.m_nRTPPort == 0)
            {
                retval = TxVideoStreamState.VIDEO_TRANSMIT_ERROR;
            }
            else
            {
                // This is where we should check to see if it's reall necessary to start/stop tx stream...
                VideoStreamInfo existing = new VideoStreamInfo(transmitSideInfo);
                if (!m_Options.EnableVideoAutoStart || m_DrataviaVideo.GetCameraList().Count <= 2)
                {
                    if (!m_DrataviaVideo.IsCameraSelected())
                    {
                        existing.MediaState = MediaStates.TYPE.MUTED;
                    }
                }

                if (TxSessionInfo != null)
                {
                    if (!TxSessionInfo.IsRestartRequired(existing) &&
                        TxSessionInfo.MediaState == MediaStates.TYPE.ACTIVE)
                    {
                        if (TxSessionInfo.m_nTxVideoMaxBitRate != existing.m_nTxVideoMaxBitRate)
                        {
                            m_TxStream.ModifyBitrate(existing.m_nTxVideoMaxBitRate);
                        }
                        if (TxSessionInfo.m_nFrameRate != existing.m_nFrameRate)
                        {
                            m_TxStream.ModifyFrameRate(existing.m_nFrameRate);
                        }
                        TxSessionInfo = existing;
                        return TxVideoStreamState.VIDEO_TRANSMIT_STARTED;
                    }
                }
                TxSessionInfo = existing;
                // Stop Tx Stream prior to restarting it

                if (m_TxStream.StreamState != VideoStream.STREAM_STATES.STREAM_IDLE &&
                    m_TxStream.StreamState != VideoStream.STREAM_STATES.STREAM_STOPPING && 
                    m_TxStream.StreamState != VideoStream.STREAM_STATES.STREAM_STOP_PENDING)
                {
                    LogNotice("Warning: Start Transmit called when stream is still not idle: " + m_TxStream.StreamState.ToString(), new object[0]);
                    StopTransmit();
                }
                else
                {
                    LogDebug("Stop Already in progress or stream Idle: " + m_TxStream.StreamState.ToString(), new object[0]);
                }

                LogNotice("Start Transmit:\n" + transmitSideInfo.Dump(), new object[0]);

                // Start Coded Here...
                VideoStream.STREAM_RETURN_CODES result = m_TxStream.Start(existing);

                if (result == VideoStream.STREAM_RETURN_CODES.REQUEST_SUCCESS)
                {
                    LogNotice("Start Transmit Success", new object[0]);  
                    retval = TxVideoStreamState.VIDEO_TRANSMIT_STARTED;
                    m_TxRefreshTimer.Start();
                }
                else if (result == VideoStream.STREAM_RETURN_CODES.REQUEST_QUEUED)
                {
                    LogNotice("Start Transmit Request Queued", new object[0]);  
                    retval = TxVideoStreamState.VIDEO_TRANSMIT_STARTED;
                    m_TxRefreshTimer.Start();
                }
                else
                {
                    LogError("Start Transmit Error", new object[0]);
                    retval = TxVideoStreamState.VIDEO_TRANSMIT_ERROR;
                }
            }
            return retval;
        }

        /**
         * Stops video transmit, ready for another INVITE
         * @param none
         * @return boolean
         * @throws none
         */
        public bool StopTransmit()
        {
            LogNotice("StopTransmit()", new object[0]);
            lock (this)
            {
                // Stop Tx Stream
                if (m_TxStream != null)
                {
                    return (m_TxStream.Stop() != VideoStream.STREAM_RETURN_CODES.REQUEST_FAILED);
                }
            }

            return true;
        }

        /**
         * Stops video receive, ready for another INVITE
         * @param none
         * @return boolean
         * @throws none
         */
        public bool StopReceive()
        {
            LogNotice("StopReceive()", new object[0]);
            
            lock (this)
            {
                // stop rx
                if (m_RxStream != null)
                {
                    return (m_RxStream.Stop() != VideoStream.STREAM_RETURN_CODES.REQUEST_FAILED);
                }
            }

            return true;
        }

        /**
         * Indicates if session is "active" from a RX/TX stream perspective.
         * @param none
         * @return boolean true if any streams are running false otherwise.
         * @throws none
         */
        public bool IsActive()
        {
            // If either stream is active, session is active
            return (m_eRxStreamState != VideoStream.STREAM_STATES.STREAM_IDLE ||
                    m_eTxStreamState != VideoStream.STREAM_STATES.STREAM_IDLE);
        }

        /** 
         * Retrieves the current INCOMING video Statistics.
         * @param VideoStatistics stats
         * @return bool indicating success.
         * @throws none
         */
        public bool GetReceiveCurrentStatistics(ref VideoStatistics stats)
        {
            try
            {
                if (null != m_RxStream)
                {
                    m_RxStream.GetStatistics(ref stats);
                    stats.FastUpdates = VideoFastUpdateRequested;

                    // Fill in session profile info;
                    if (RxSessionInfo != null && RxSessionInfo.IsValid())
                    {
                        MediaProfile selectedProfile = null;
                        selectedProfile = RxSessionInfo.GetSelectedProfile(stats.VideoCodec);
                        if (selectedProfile != null)
                        {
                            stats.VideoCodecDescription = selectedProfile.Format.codecString;
                            stats.TargetBitRate = selectedProfile.Format.maxBitRate;
                        }
                    }

                    int nHeight = 0;
                    int nWidth = 0;
                    GetRxNativeWindowSize(out nWidth, out nHeight);
                    stats.ResolutionX = nWidth;
                    stats.ResolutionY = nHeight;

                    return true;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return false;
        }

        /** 
         * Retrieves receive video Statistics.
         * @param VideoStatistics stats
         * @return bool indicating success.
         * @throws none
         */
        public bool GetReceiveFinalStatistics(ref VideoStatistics stats)
        {
            try
            {
                if (null != m_RxStream)
                {
                    m_RxStream.GetFinalStatistics(ref stats);
                    stats.FastUpdates = VideoFastUpdateRequested;

                    // Fill in session profile info;
                    if (RxSessionInfo != null && RxSessionInfo.IsValid())
                    {
                        MediaProfile selectedProfile = null;
                        selectedProfile = RxSessionInfo.GetSelectedProfile(stats.VideoCodec);
                        if (selectedProfile != null)
                        {
                            stats.VideoCodecDescription = selectedProfile.Format.codecString;
                            stats.TargetFramerate = selectedProfile.MaxFrameRate;
                        }
                    }

                    int nHeight = 0;
                    int nWidth = 0;
                    GetRxNativeWindowSize(out nWidth, out nHeight);
                    stats.ResolutionX = nWidth;
                    stats.ResolutionY = nHeight;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }

        /** 
         * Retrieves the OUTGOING video Statistics.
         * @param VideoStatistics stats
         * @return bool indicating success.
         * @throws none
         */
        public bool GetTransmitCurrentStatistics(ref VideoStatistics stats)
        {
            try
            {
                if (null != m_TxStream)
                {
                    m_TxStream.GetStatistics(ref stats);
                    stats.FastUpdates = VideoFastUpdatePerformed;
                    
                    // Fill in session profile info;
                    if (TxSessionInfo != null && TxSessionInfo.IsValid())
                    {
                        MediaProfile selectedProfile = null;
                        selectedProfile = TxSessionInfo.GetSelectedProfile(stats.VideoCodec);
                        if (selectedProfile != null)
                        {
                            stats.VideoCodecDescription = selectedProfile.Format.codecString;
                        }
                    }
                    /*
                      * [Bug 2607] 
                      * using the tx window size to fill in the resolution
                      */
                    int nHeight = 0;
                    int nWidth = 0;
                    GetTxNativeWindowSize(out nWidth, out nHeight);
                    stats.ResolutionX = nWidth;
                    stats.ResolutionY = nHeight;
                                        
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return false;
        }

        /** 
         * Retrieves the final OUTGOING video Statistics.
         * @param VideoStatistics stats
         * @return bool indicating success.
         * @throws none
         */
        public bool GetTransmitFinalStatistics(ref VideoStatistics stats)
        {
            try
            {
                if (null != m_TxStream)
                {
                    m_TxStream.GetFinalStatistics(ref stats);
                    stats.FastUpdates = VideoFastUpdatePerformed;

                    // Fill in session profile info;
                    if (TxSessionInfo != null && TxSessionInfo.IsValid())
                    {
                        MediaProfile selectedProfile = null;
                        selectedProfile = TxSessionInfo.GetSelectedProfile(stats.VideoCodec);
                        if (selectedProfile != null)
                        {
                            stats.VideoCodecDescription = selectedProfile.Format.codecString;
                        }
                    }

                    int nWidth = 0;
                    int nHeight = 0;
                    GetTxNativeWindowSize(out nWidth, out nHeight);
                    stats.ResolutionX = nWidth;
                    stats.ResolutionY = nHeight;
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }

        /**
         * Retrieves the local rtcp port on which we are currently listening
         * @param none
         * @return wort port - or 0 on invalid / error
         * @throws none
         */
        public UInt16 GetLocalRTCPPort()
        {
            UInt16 rtp = m_RxStream.GetLocalRTPPort();
            UInt16 rtcp = m_RxStream.GetLocalRTCPPort();
            if (rtcp != (rtp + 1))
            {
                return 0;
            }
            return rtcp;
        }

        /**
         * Retrieves the local rtp port on which we are currently listening
         * @param none
         * @return port
         * @throws none
         */
        public UInt16 GetLocalRTPPort()
        {
            return m_RxStream.GetLocalRTPPort();
        }

        /** 
         * Calls into Stream to perform a video fast update request.
         * @param none
         * @return boolean true if request successfully sent, or queued for sending.
         * @throws none
         */
        public bool PerformVideoFastUpdate()
        {
            VideoFastUpdatePerformed += 1;
            return m_TxStream.Refresh();
        }

        /** 
         * Hides or blocks video from the Outgoing Video Stream.
         * @param none
         * @return bool indicating success.
         * @throws none
         */
        public bool Mute()
        {
            if (m_TxStream.Mute(true))
            {
                if (TxSessionInfo != null)
                {
                    TxSessionInfo.MediaState = MediaStates.TYPE.MUTED;
                }
                return true;                
            }
            return false;
        }

        /** 
         * Unblocks video from the Outgoing Video Stream.
         * @param none
         * @return bool indicating success.
         * @throws none
         */
        public bool Unmute()
        {
            bool bret = m_TxStream.Mute(false);
            if (bret && TxSessionInfo != null)
            {
                TxSessionInfo.MediaState = MediaStates.TYPE.ACTIVE;
                bret = m_TxStream.ModifyBitrate(TxSessionInfo.m_nTxVideoMaxBitRate);
            }

            return bret;
        }

        /**
         * State events - these purely terminate at video session!
         * @param VideoStream.STREAM_STATES
         * @return void
         * @throws none
         */
        private void m_TxStream_StreamStateUpdated(VideoStream.STREAM_STATES eStreamState)
        {
            VideoStream.STREAM_STATES curState = m_eTxStreamState;
            m_eTxStreamState = eStreamState;

            LogDebug("m_TxStream_StreamStateUpdated(" + eStreamState.ToString() + ")", new object[0]);

            if (eStreamState == VideoStream.STREAM_STATES.STREAM_RUNNING)
            {
                if (VideoFastUpdatePerformed == 0)
                {
                    m_TxRefreshTimer.Start();
                }

                     // Change from idle or from starting...
                if (curState == VideoStream.STREAM_STATES.STREAM_IDLE ||
                    curState == VideoStream.STREAM_STATES.STREAM_STARTING)
                {
                    if (SessionActiveEvent != null)
                    {
                        SessionActiveEvent();
                    }
                }
            }

            // If an event is regsitered to listen, 
            if (SessionIdleEvent != null)
            {
                if (m_eRxStreamState == VideoStream.STREAM_STATES.STREAM_IDLE &&
                    m_eTxStreamState == VideoStream.STREAM_STATES.STREAM_IDLE)
                {
                    SessionIdleEvent();                    
                }
            }
        }

        /** 
         * State events termainte at this level only...
         * @param VideoStream.STREAM_STATES
         * @return void
         * @throws none
         */
        private void m_RxStream_StreamStateUpdated(VideoStream.STREAM_STATES eStreamState)
        {
            VideoStream.STREAM_STATES curState = m_eRxStreamState; // store current states
            m_eRxStreamState = eStreamState;
            
            LogDebug("m_RxStream_StreamStateUpdated(" +  eStreamState.ToString() +  ")",new object[0]);
            if (eStreamState == VideoStream.STREAM_STATES.STREAM_RUNNING)
            {
                if (VideoFastUpdateRequested == 0)
                {
                    m_RxRefreshTimer.Start();
                }

                try
                {
                    if (Utils.Utils.IsRoutableIPAddress(RxSessionInfo.m_RemoteIP))
                    {
                        m_RxStream.SetRemoteSourceAddress(RxSessionInfo.m_RemoteIP);
                    }
                }
                catch { }
                
                // Change from idle or from starting...
                if (curState == VideoStream.STREAM_STATES.STREAM_IDLE ||
                    curState == VideoStream.STREAM_STATES.STREAM_STARTING)
                {
                    if (SessionActiveEvent != null)
                    {
                        SessionActiveEvent();
                    }
                }
            }

            // If an event is regsitered to listen, 
            if (SessionIdleEvent != null)
            {
                if (m_eRxStreamState == VideoStream.STREAM_STATES.STREAM_IDLE &&
                    m_eTxStreamState == VideoStream.STREAM_STATES.STREAM_IDLE)
                {
                    SessionIdleEvent();
                }
            }
        }

        /**
         * event from m_RxStream_SendRefreshEvent
         * @param none
         * @return none
         * @throws none
         */
        private void m_RxStream_SendRefreshEvent()
        {
            try
            {
                if (SendRefreshEvent != null)
                {
                    LogDebug("m_RxStream_SendRefreshEvent session reflecting event to Video Control", new object[0]);
                    SendRefreshEvent();
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /**
         * event from m_RxRefreshTimer
         * @param none
         * @return none
         * @throws none
         */
        private void m_RxRefreshTimer_Elapsed(Object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (this)
                {
                    if (null != m_RxStream)
                    {
                        LogDebug("m_RxRefreshTimer_Elapsed: Requesting Video Fast Update Request (for remote refresh)", new object[0]);
                        m_RxRefreshTimer.Stop();
                        // request refresh from remote
                        m_RxStream.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /**
         * event from m_TxRefreshTimer
         * @param none
         * @return none
         * @throws none
         */
        private void m_TxRefreshTimer_Elapsed(Object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (this)
                {
                    if (null != m_TxStream)
                    {
                        LogDebug("Timer expired Fast Update Performed on Tx Stream", new object[0]);
                        m_TxRefreshTimer.Stop();
                        // perform fast update on tx stream
                        PerformVideoFastUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }
}
