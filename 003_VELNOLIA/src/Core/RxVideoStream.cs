/*
 * Wraps an MCSYSLib COM receive-video stream behind the VideoStream base class. The base class's
 * start and stop hooks become calls on m_VideoStream, and the class also reads back local ports,
 * the profile mask and statistics. StartStream acts only when the wrapped object exists and the
 * stream is idle; it logs the selected receive profiles, then starts the COM stream toward the
 * remote address and RTCP port. Refresh never touches the COM object: it raises SendRefreshEvent
 * so a subscriber can ask the far end for a refresh, and the COM refresh notification handler
 * routes into it. Live statistics are read only while m_MCStreamState is STARTED, and final
 * statistics only once it is STOPPED.
 */
using System;
using System.Net;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AVC.Utils;


//Debug
using System.Diagnostics;
using VELNOLIA.XML;

namespace VELNOLIA.Core
{
    public partial class RxVideoStream : VideoStream
    {
        /// <summary>
        /// Methods that do not null-check this object rely on their catch block, so a null or
        /// failing object gives 0, false or a logged exception.
        /// </summary>
        private MCSYSLib.McReceiveVideoStream m_VideoStream;


        //delegate and event publisher for refresh requests to the far end
        public delegate void SendRefreshRequested();
        /// <summary>
        /// Raised only by Refresh; when nothing is subscribed, Refresh returns false and no request
        /// goes out.
        /// </summary>
        public event SendRefreshRequested SendRefreshEvent;

        public RxVideoStream() : base(STREAM_DIRECTION.RX ) 
        {
            
        }
       

        /// <summary>
        /// Releases the COM reference when the wrapper is collected; this runs on the finalizer
        /// thread, not when the stream stops.
        /// </summary>
        ~RxVideoStream() 
        {
            if (m_VideoStream != null)
                Marshal.ReleaseComObject(m_VideoStream);
        }

        /// <summary>
        /// State is held by the base class; the setter passes the "Rx" tag along with the new
        /// value.
        /// </summary>
        public override STREAM_STATES StreamState
        {
            get
            {
                return GetStreamState();
            }
            set
            {
                SetStreamState(value,"Rx");
  
            }
        }


        /// <summary>
        /// Returns true once the event has been invoked synchronously on the caller's thread; the
        /// result says nothing about whether the far end honoured the request.
        /// </summary>
        public override Boolean Refresh()
        {
            if (SendRefreshEvent != null)
            {
                LogDebug("RxVideoStream::Refresh() Request being sent to the Far End");
                SendRefreshEvent();
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// Returns REQUEST_FAILED without doing anything unless the COM object exists and the state
        /// is STREAM_IDLE; any exception from the COM calls is logged and also yields
        /// REQUEST_FAILED.
        /// </summary>
        protected override STREAM_RETURN_CODES StartStream(VideoStreamInfo Info)
        {
            STREAM_RETURN_CODES retVal = STREAM_RETURN_CODES.REQUEST_FAILED;

            if((m_VideoStream != null) && (StreamState == STREAM_STATES.STREAM_IDLE))
            {
                try
                {
                    LogNotice("StartStream(): State  " + StreamStateText(StreamState));

                     LogNotice("StartStream(): VideoSessionInfo=" + Info.Dump());

                    MCSYSLib.MC_RECEIVE_VIDEO_PROFILE[] Profile = Info.GetSelectedRxProfiles();

                    string strMsg = string.Format("StartStream(): Rx Details: {0}:{1}, {2}, {3}, {4}\n\t\tRxProfiles:",
                    Info.m_RemoteIP.ToString(), Info.m_nRTPPort,
                    Info.m_nTxVideoProfile, Info.m_nRemoteRTCPPort,
                    Info.m_nTxVideoMaxBitRate);

                    // Zero entries are left out of the log only. For example, a selection of {P,
                    // 0} logs just P, while Start still receives both entries.
                    for (int nCount = 0; nCount < Profile.GetLength(0); nCount++)
                    {
                        if (Profile[nCount] != (MCSYSLib.MC_RECEIVE_VIDEO_PROFILE)0)
                            strMsg += ("\n\t\t\t" + DrataviaCapabilityManager.GetSubTypeString(false, (uint)Profile[nCount]));
                    }

                    LogNotice(strMsg);

                    // Start receives the remote IP converted to a long by IPAddressToLong, the
                    // remote RTCP port and the selected payload types; the two trailing strings
                    // are passed empty.
                    LogDebug("StartStream(): RX m_VideoStream.Start() State=" + m_MCStreamState + ")");
                    //Start Receive Threads Here
                     m_VideoStream.Start(Profile,
                                 Utils.Utils.IPAddressToLong(ref Info.m_RemoteIP), Info.m_nRemoteRTCPPort,
                                 Info.GetSelectedRxPayloadTypes(),"","");

                    // Set only after Start returns without throwing.
                    retVal = STREAM_RETURN_CODES.REQUEST_SUCCESS;

                    LogNotice("StartStream(): Executed Successfully");
                 
                }
                catch (Exception ex)
                {
                     LogError("StartStream(): MC Exception MC State(" + m_MCStreamState + ")" + ex.Message);
                   LogException(ex);

                }
            
        
     
        }
            return retVal;
        }


        /// <summary>
        /// Synchronized locks on this instance. Stop is accepted from RUNNING or STARTING; a null
        /// stream or any other state returns REQUEST_FAILED without calling the COM object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        protected override STREAM_RETURN_CODES StopStream()
        {
            STREAM_RETURN_CODES retVal = STREAM_RETURN_CODES.REQUEST_FAILED;

            if ((m_VideoStream != null))
            {
                       if ((StreamState == STREAM_STATES.STREAM_RUNNING) || (StreamState == STREAM_STATES.STREAM_STARTING ))
                       {

                    try
                    {

                        m_VideoStream.Stop();

                        retVal = STREAM_RETURN_CODES.REQUEST_SUCCESS;
                        LogDebug("StopStream(): Executed Successfully");
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }

                   
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns 0 on any exception, including a null m_VideoStream, so callers should read 0 as
        /// "port not available".
        /// </summary>
        public UInt16 GetLocalRTPPort()
        {
            try
            {
                UInt16 rtpPort = m_VideoStream.ReceiveRTPPort;
                LogNotice("GetLocalRTPPort (" + rtpPort + "): StreamState " + StreamState);
                return (rtpPort);
            }
            catch (Exception ex)
            {
                LogException(ex);
                return 0;
            }
        }

        /// <summary>
        /// The value returned is the receive object's TransmitVideoRTCPPort property; 0 is returned
        /// on any exception.
        /// </summary>
        public UInt16 GetLocalRTCPPort()
        {
            try
            {
                return (m_VideoStream.TransmitVideoRTCPPort);
            }
            catch (Exception ex)
            {
                LogException(ex);
                return 0;
            }
        }

        /// <summary>
        /// A null address throws on ToString inside the try, so it is logged and the method returns
        /// false rather than propagating.
        /// </summary>
        public Boolean SetRemoteSourceAddress(IPAddress address)
        {
            try
            {
                
                LogDebug("SetRemoteSourceAddress(" + address.ToString());
                m_VideoStream.SetRemoteSourceAddress(Utils.Utils.IPAddressToLong(ref address));
                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Does nothing unless the COM stream reports STARTED. The COM out value is cast to Array,
        /// and a non-array result throws inside the try and is only logged. If stats is null, the
        /// COM object is still queried but nothing is filled.
        /// </summary>
        public void GetStatistics(ref VideoStatistics stats)
        {
            try
            {
                if ((m_VideoStream != null) && (m_MCStreamState == MCSYSLib.MC_STREAM_STATE.MC_STREAM_STATE_STARTED))
                {
                    //Now set stats
                    Object arrayStats;

                    m_VideoStream.GetStatistics(out arrayStats);
                    
                    Array statsArray = (Array)arrayStats;

                    if (stats != null) //Encode them into a stats object
                    {
                        stats.CreateStats(statsArray);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

        }

        /// <summary>
        /// Mirrors GetStatistics but only after the COM stream reports STOPPED, reading the final
        /// totals instead.
        /// </summary>
        public void GetFinalStatistics(ref VideoStatistics stats)
        {
            try
            {
                if ((m_VideoStream != null) && (m_MCStreamState == MCSYSLib.MC_STREAM_STATE.MC_STREAM_STATE_STOPPED))
                {
                    //Now set stats
                    Object arrayStats;

                    m_VideoStream.GetFinalStatistics(out arrayStats);

                    Array statsArray = (Array)arrayStats;

                    if (stats != null) //Encode them into a stats object
                    {
                        stats.CreateStats(statsArray);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

        }

        /// <summary>
        /// Returns the COM object's receive-profile bitmask, or 0 when there is no stream, so
        /// callers cannot tell a missing stream from an empty mask.
        /// </summary>
        protected override uint GetProfileMask()
        {
            if (m_VideoStream != null)
                return m_VideoStream.ReceiveVideoProfiles;
            else
            {
                LogError("GetProfiles: m_VideoStream is null");
                return 0;
            }

        }   
        
        
        /// <summary>
        /// Forwards a refresh notification from the COM stream to Refresh, so it reaches the far
        /// end only if SendRefreshEvent has a subscriber.
        /// </summary>
        private void videoStream_OnReceiveVideoRefreshUpdated()
        {
            LogDebug("videoStream_OnReceiveVideoRefreshUpdated: MC Requesting a Fast update for remote end ");
            Refresh();
            
  
        
        }
    }


}
