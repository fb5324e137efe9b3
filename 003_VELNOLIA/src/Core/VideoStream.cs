using System;
using Dratavia.Common;
using VELNOLIA.XML;

namespace VELNOLIA.Core
{
    /// <summary>
    /// Base of the transmit and receive video streams. It keeps the stream's state:
    /// IDLE -> (Start) STARTING -> (engine started) RUNNING -> (Stop) STOPPING -> (engine stopped) IDLE.
    /// A Stop while the engine is still starting leaves STOP_PENDING, and the stream is stopped once the
    /// engine reports it started. Requests that come while the stream is not running wait in
    /// m_StreamEventQueue and are carried out when it runs.
    /// </summary>
    public abstract class VideoStream : AVCLogger
    {
        public enum STREAM_DIRECTION
        {
            TX,
            RX
        }

        public enum STREAM_STATES
        {
            STREAM_IDLE,
            STREAM_STARTING,
            STREAM_RUNNING,
            STREAM_STOP_PENDING,
            STREAM_STOPPING
        }

        public enum STREAM_RETURN_CODES
        {
            REQUEST_SUCCESS,
            REQUEST_QUEUED,
            REQUEST_FAILED
        }

        public delegate void OnStreamStateUpdated(STREAM_STATES eStreamState);
        public event OnStreamStateUpdated StreamStateUpdated;

        /// <summary>The engine's channel that renders this stream's video</summary>
        public MCSYSLib.McChannel m_VideoChannel;

        protected MCSYSLib.MC_STREAM_STATE m_MCStreamState = MCSYSLib.MC_STREAM_STATE.MC_STREAM_STATE_STOPPED;
        protected MsgQueue m_StreamEventQueue = new MsgQueue();

        private readonly STREAM_DIRECTION m_eDirection;
        private STREAM_STATES m_eStreamState = STREAM_STATES.STREAM_IDLE;
        private VideoWindow m_Window;
        // the states an engine report sets while it holds this stream's lock; they are raised once the lock is let go
        private System.Collections.Generic.List<STREAM_STATES> m_ReportedStates;
        private readonly object m_ReportLock = new object();

        protected VideoStream(STREAM_DIRECTION eDirection)
            : base(etAVCLogCat.VIDEO_CORE)
        {
            m_eDirection = eDirection;
        }

        public abstract STREAM_STATES StreamState { get; set; }

        protected abstract STREAM_RETURN_CODES StartStream(VideoStreamInfo Info);
        protected abstract STREAM_RETURN_CODES StopStream();
        protected abstract uint GetProfileMask();
        public abstract Boolean Refresh();

        /// <summary>Takes the engine's stream object of this direction and its events.</summary>
        protected internal abstract void InitializeStream(MCSYSLib.McStreams streams);

        /// <summary>Carries out one request that waited in the queue.</summary>
        protected abstract void ProcessQueuedEvent(MsgQueueEvent ev);

        protected STREAM_STATES GetStreamState()
        {
            return m_eStreamState;
        }

        protected void SetStreamState(STREAM_STATES eState, string sDirection)
        {
            STREAM_STATES eOld = m_eStreamState;
            m_eStreamState = eState;
            LogDebug(sDirection + " stream state " + StreamStateText(eOld) + " -> " + StreamStateText(eState));

            if (eOld != eState && m_ReportedStates != null)
                m_ReportedStates.Add(eState);
            else if (eOld != eState && StreamStateUpdated != null)
                StreamStateUpdated(eState);
        }

        public string StreamStateText(STREAM_STATES eState)
        {
            return eState.ToString();
        }

        public STREAM_RETURN_CODES Start(VideoStreamInfo Info)
        {
            lock (this)
            {
                if (StreamState != STREAM_STATES.STREAM_IDLE)
                {
                    LogNotice("Start(): stream not idle: " + StreamStateText(StreamState));
                    return STREAM_RETURN_CODES.REQUEST_FAILED;
                }

                STREAM_RETURN_CODES retVal = StartStream(Info);
                if (retVal == STREAM_RETURN_CODES.REQUEST_SUCCESS)
                    StreamState = STREAM_STATES.STREAM_STARTING;
                return retVal;
            }
        }

        public STREAM_RETURN_CODES Stop()
        {
            lock (this)
            {
                m_StreamEventQueue.Clear();

                switch (StreamState)
                {
                    case STREAM_STATES.STREAM_IDLE:
                    case STREAM_STATES.STREAM_STOPPING:
                    case STREAM_STATES.STREAM_STOP_PENDING:
                        return STREAM_RETURN_CODES.REQUEST_SUCCESS;

                    case STREAM_STATES.STREAM_STARTING:
                        if (m_MCStreamState != MCSYSLib.MC_STREAM_STATE.MC_STREAM_STATE_STARTED)
                        {
                            StreamState = STREAM_STATES.STREAM_STOP_PENDING;
                            return STREAM_RETURN_CODES.REQUEST_QUEUED;
                        }
                        break;
                }

                STREAM_RETURN_CODES retVal = StopStream();
                if (retVal == STREAM_RETURN_CODES.REQUEST_SUCCESS)
                    StreamState = STREAM_STATES.STREAM_STOPPING;
                return retVal;
            }
        }

        /// <summary>The engine reports a new state of its stream.</summary>
        protected void OnMCStreamStateChanged(MCSYSLib.MC_STREAM_STATE eState)
        {
            // one report at a time, so that its states are raised in the order they were set
            System.Collections.Generic.List<STREAM_STATES> reported = new System.Collections.Generic.List<STREAM_STATES>();
            lock (m_ReportLock)
            {
                lock (this)
                {
                    m_ReportedStates = reported;
                    try
                    {
                        m_MCStreamState = eState;

                        if (eState == MCSYSLib.MC_STREAM_STATE.MC_STREAM_STATE_STARTED)
                        {
                            bool bStopPending = (StreamState == STREAM_STATES.STREAM_STOP_PENDING);
                            StreamState = STREAM_STATES.STREAM_RUNNING;
                            if (bStopPending)
                                Stop();     // empties the queue

                            MsgQueueEvent ev;
                            while ((ev = m_StreamEventQueue.GetNextEvent()) != null)
                                ProcessQueuedEvent(ev);
                        }
                        else if (eState == MCSYSLib.MC_STREAM_STATE.MC_STREAM_STATE_STOPPED)
                        {
                            StreamState = STREAM_STATES.STREAM_IDLE;
                        }
                    }
                    finally
                    {
                        m_ReportedStates = null;
                    }
                }

                foreach (STREAM_STATES eReported in reported)
                    if (StreamStateUpdated != null)
                        StreamStateUpdated(eReported);
            }
        }

        /// <summary>The engine's profiles of this direction, as a bit mask.</summary>
        public uint GetProfiles()
        {
            return GetProfileMask();
        }

        /// <summary>Renders this stream's video into the window.</summary>
        public bool InitializeVideo(VideoWindow window)
        {
            return SetWindowPosition(window);
        }

        public bool SetWindowPosition(VideoWindow window)
        {
            try
            {
                if (m_VideoChannel == null || window == null)
                    return false;
                m_Window = window;
                m_VideoChannel.SetVideoWindow(window.handle, window.left, window.top, window.right, window.bottom);
                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }

        /// <summary>The size of the video the engine renders.</summary>
        public void GetNativeWindowSize(out int nWidth, out int nHeight)
        {
            nWidth = (m_VideoChannel != null) ? m_VideoChannel.NativeWidth : 0;
            nHeight = (m_VideoChannel != null) ? m_VideoChannel.NativeHeight : 0;
        }

        protected MCSYSLib.MC_FRAMERATE_FPS GetFrameRate(uint nFrameRate)
        {
            if (nFrameRate >= 30) return MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_30;
            if (nFrameRate >= 24) return MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_24;
            if (nFrameRate >= 15) return MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_15;
            if (nFrameRate >= 10) return MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_10;
            if (nFrameRate >= 7) return MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_7;
            if (nFrameRate >= 5) return MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_5;
            return MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_1;
        }
    }
}
