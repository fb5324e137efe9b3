/*
 * Wraps an MCSYSLib COM transmit-video stream behind the VideoStream base class. StartStream
 * starts the COM stream with the profile, remote address, RTP port, bitrate, frame rate and
 * payload type. The bitrate is forced to zero when the media state is not ACTIVE, so the stream
 * starts muted. Mute, ModifyBitrate, ModifyFrameRate and Refresh act on the COM object only while
 * the state is STREAM_RUNNING; otherwise they add an event to the base class's m_StreamEventQueue.
 * Start, stop and these four control methods are Synchronized, so they serialize on the instance.
 * Statistics reads are gated on m_MCStreamState as on the receive side.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AVC.Utils;
using Dratavia.Common;

using VELNOLIA.XML;
using System.Collections;

namespace VELNOLIA.Core
{
    public partial class TxVideoStream : VideoStream
    {
        /// <summary>
        /// StartStream does not null-check this object and relies on its catch block; the other
        /// control methods check for null before use.
        /// </summary>
        private MCSYSLib.McTransmitVideoStream m_VideoStream;

       

        public TxVideoStream() : base(STREAM_DIRECTION.TX) 
        {
        }

        ~TxVideoStream() 
        {
            if (m_VideoStream != null)
                Marshal.ReleaseComObject(m_VideoStream);
        }

        public override STREAM_STATES StreamState
        {
            get
            {
                return GetStreamState();
            }
            set
            {
                SetStreamState(value,"Tx");

            }
        }

        /// <summary>
        /// Unlike the receive side, there is no state or null check before starting; any exception,
        /// including a null m_VideoStream, is logged and yields REQUEST_FAILED.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        protected override STREAM_RETURN_CODES StartStream(VideoStreamInfo Info)
        {
            STREAM_RETURN_CODES retVal = STREAM_RETURN_CODES.REQUEST_FAILED;

            try
            {
                    LogNotice("StartStream(): State  " + StreamStateText(StreamState) );

                    LogNotice(String.Format("StartStream(): Tx Details: {0}:{1}, {2}, {3}, {4}Kbps, {5}fps",
                        Info.m_RemoteIP.ToString(), Info.m_nRTPPort,
                        Info.m_nRTPPayload, DrataviaCapabilityManager.GetSubTypeString(true, Info.m_nTxVideoProfile),
                        Info.m_nTxVideoMaxBitRate, Info.m_nFrameRate));
                   
                    // Worked case: a maximum bitrate of 512 with MediaState not ACTIVE passes 0 to
                    // Start; the log above still shows 512.
                    UInt32 nTxBandwidth = Info.m_nTxVideoMaxBitRate;

                    if (Info.MediaState != XML.MediaStates.TYPE.ACTIVE)
                    {
                        LogNotice("StartStream(): Stream not active, so starting video with zero bit rate");
                        nTxBandwidth = 0;//Mute the stream
                    }

                    //Start Threads Here
                    m_VideoStream.Start((MCSYSLib.MC_TRANSMIT_VIDEO_PROFILE)Info.m_nTxVideoProfile,
                                 Utils.Utils.IPAddressToLong(ref Info.m_RemoteIP), Info.m_nRTPPort,
                                 nTxBandwidth, GetFrameRate (Info.m_nFrameRate),
                                 Info.m_nRTPPayload, "", "");

                     // Reached only when Start returns without throwing.
                     retVal = STREAM_RETURN_CODES.REQUEST_SUCCESS;

                    LogNotice("StartStream(): Executed Successfully");
                 

            }
            catch (Exception ex)
            {
                LogException(ex);
            }
       
            return retVal;
                   
        }

        /// <summary>
        /// Only STREAM_RUNNING is accepted, so a stream that is still STARTING is not stopped and
        /// the method returns REQUEST_FAILED.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        protected override STREAM_RETURN_CODES StopStream()
        {
            STREAM_RETURN_CODES retVal = STREAM_RETURN_CODES.REQUEST_FAILED;

            if ((m_VideoStream != null) && (StreamState == STREAM_STATES.STREAM_RUNNING))
            {
                try
                {
                    m_VideoStream.Stop();

                    retVal = STREAM_RETURN_CODES.REQUEST_SUCCESS;

                    LogNotice("StopStream(): Executed Successfully");

                 
                }
                catch (Exception ex)
                {
                   LogException(ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns true both when the mute was applied and when it was only queued because the
        /// stream was null or not running; false means the COM call threw.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public Boolean Mute(Boolean bMuted)
        {
            Boolean bRetVal = false;

            LogNotice("Mute() called: " + bMuted );

            if ((m_VideoStream != null) && (StreamState == STREAM_STATES.STREAM_RUNNING))
            {
                try
                {
                    // The COM interface takes an integer flag: 1 mutes and 0 unmutes.
                    if (bMuted)
                        m_VideoStream.Mute(1);
                    else
                        m_VideoStream.Mute(0);

                    bRetVal = true;
                }
                catch (Exception ex)
                {
                    LogException(ex);
                    bRetVal = false;
                }
            }
            else //Stream not in a request state - so add it to the queue
            {
                LogNotice("Mute() call failed - Queue Request");

                // The event type carries the desired state, so queued mute and unmute requests
                // stay distinct and keep their order in the queue.
                if (bMuted == true)
                    m_StreamEventQueue.AddGenericEvent(MsgQueueEvent.EVENT_MSG_TYPE.EVENT_MSG_MUTE);
                else
                    m_StreamEventQueue.AddGenericEvent(MsgQueueEvent.EVENT_MSG_TYPE.EVENT_MSG_UNMUTE);

                bRetVal = true;
            }
            return bRetVal;
        }


        /// <summary>
        /// While running, the new rate goes straight to the COM object. Otherwise the value is
        /// queued with EVENT_MSG_MODIFYBITRATE and the method still returns true, so true does not
        /// mean the rate is in effect.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public Boolean ModifyBitrate(UInt32 nBitRate)
        {
            Boolean bRetVal = false;

            LogNotice("ModifyBitrate called: " + nBitRate);

            if ((m_VideoStream != null) && (StreamState == STREAM_STATES.STREAM_RUNNING))
            {
                try
                {
                    m_VideoStream.ModifyBitrate(nBitRate);
                    bRetVal = true;
                }
                catch (Exception ex)
                {
                    LogException(ex);
                    bRetVal = false;
                }
            }
            else //Stream not in a request state - so add it to the queue
            {
                LogNotice("ModifyBitrate Stream is not active - Queue Request");
                m_StreamEventQueue.AddGenericEvent(MsgQueueEvent.EVENT_MSG_TYPE.EVENT_MSG_MODIFYBITRATE, nBitRate);
                bRetVal = true;
            }
            return bRetVal;
        }

        /// <summary>
        /// Only 1, 5, 7, 10, 15, 25 and 30 fps are accepted. For example, 20 leaves FrameRate at
        /// INVALID, logs, and returns false without calling the COM object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public Boolean ModifyFrameRate(UInt32 nFrameRate)
        {
            Boolean bRetVal = false;

            LogNotice("ModifyFrameRate called: " + nFrameRate);

            if ((m_VideoStream != null) && (StreamState == STREAM_STATES.STREAM_RUNNING))
            {
                try
                {
                    MCSYSLib.MC_FRAMERATE_FPS FrameRate = MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_INVALID;

                    switch (nFrameRate)
                    {
                        case 1:
                            
                            FrameRate = MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_1;
                            break;
                        case 5:
                            FrameRate = MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_5;
                            break;
                        case 7:
                            FrameRate = MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_7;
                            break;
                        case 10:
                            FrameRate = MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_10;
                            break;
                        case 15:
                            FrameRate = MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_15;
                            break;
                        // A requested 25 is sent to the COM object as MC_FRAMERATE_FPS_24.
                        case 25:
                            FrameRate = MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_24;
                            break;
                        case 30:
                            FrameRate = MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_30;
                            break;
                    }

                    if (FrameRate != MCSYSLib.MC_FRAMERATE_FPS.MC_FRAMERATE_FPS_INVALID)
                    {
                        m_VideoStream.ModifyFramerate(FrameRate);

                        bRetVal = true;
                    }
                    else
                    {
                        LogNotice("ModifyFrameRate - Invalid Framerate");
                    }

                }
                catch (Exception ex)
                {
                    LogException(ex);
                    bRetVal = false;
                }
            }
            else
            {
                // The value is queued without the switch's validation, and this path returns
                // false, unlike the queued paths in Mute and ModifyBitrate.
                LogNotice("ModifyFrameRate Stream is not active - Queue Request");
                m_StreamEventQueue.AddGenericEvent(MsgQueueEvent.EVENT_MSG_TYPE.EVENT_MSG_MODIFYFRAMERATE, nFrameRate);
            }

            return bRetVal;
        }


        /// <summary>
        /// Fills stats only while the COM stream reports STARTED. Cast and COM failures are logged,
        /// and stats is left unchanged.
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
                        stats.CreateStats (statsArray);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

        }

        /// <summary>
        /// Reads the final totals, and only once the COM stream reports STOPPED.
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
        /// Returns the transmit-profile bitmask, or 0 when there is no COM stream.
        /// </summary>
        protected override uint GetProfileMask()
        {
            if (m_VideoStream != null)
                return m_VideoStream.TransmitVideoProfiles;
            else
            {
                LogError("GetProfiles: Tx m_VideoStream is null");
                return 0;
            }

        }

        /// <summary>
        /// While running, this asks the local COM encoder to refresh and returns true. Otherwise it
        /// queues EVENT_MSG_REFRESHREQUEST and returns false, even though the request will be
        /// replayed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public override Boolean Refresh()
        {
            Boolean bRetVal;
            if ((m_VideoStream != null) && (StreamState == STREAM_STATES.STREAM_RUNNING))
            {
                try
                {
                    LogDebug("TxVideoStream::Refresh() Executed");
                    m_VideoStream.Refresh();

                    bRetVal = true;
                }
                catch (Exception ex)
                {
                    LogException(ex);
                    bRetVal = false;
                }
            }
            else //Stream not in a request state - so add it to the queue
            {
                LogNotice("Refresh failed  - Queue Request");
                m_StreamEventQueue.AddGenericEvent(MsgQueueEvent.EVENT_MSG_TYPE.EVENT_MSG_REFRESHREQUEST);
                return false;
            }
            return bRetVal;
        }

        private void videoStream_OnMuteUpdated(int bMuted)
        {
        }

    }
}
