/*
 * Bridges the panel's video controls and the SparkManager message channel: outgoing calls become
 * request objects handed to the APIManager's SendXML, and incoming messages are dispatched by
 * runtime type to update local state and raise matching events. The constructor subscribes
 * OnReceivedMessage to the manager's ReceivedEvent and the finalizer unsubscribes it. Mute and
 * camera flags kept here are written only while handling received messages, so the query methods
 * report what the last relevant message said rather than what was requested. InitializeLogging
 * configures the static logger shared through the base class and registers LoggerInstance's
 * settings with the API.
 */
using System;
using System.Collections.Generic;
using SparkManager;

namespace AVCPanel
{
    public sealed class VideoManager : AVCLogger, IVideoManager
    {
        #region Init/Destructor Functions
        /// <summary>
        /// MESSAGING becomes the default log category; mgr is dereferenced at once, so a null
        /// manager throws here.
        /// </summary>
        public VideoManager(APIManager mgr) : base(etAVCLogCat.MESSAGING)
        {
            sparkMgr = mgr;
            sparkMgr.ReceivedEvent += OnReceivedMessage;
            
        }
        /// <summary>
        /// Detaches the handler so the manager stops calling into this object, then runs the empty
        /// ReleaseResources.
        /// </summary>
        ~VideoManager()
        {
            sparkMgr.ReceivedEvent -= OnReceivedMessage;
            ReleaseResources();
        }
        #endregion
        #region Initialization Functions
        /// <summary>
        /// Initialize Logger to start logging.
        /// </summary>
        /// <param name="componentName"></param>
        /// <param name="filePrefix"></param>
        /// <param name="filePath"></param>
        /// <param name="backupPath"></param>
        /// <param name="level"></param>
        /// <param name="categories"></param>
        public void InitializeLogging(string componentName, string filePrefix, string filePath, string backupPath, MelvaTo.LEVEL level, string[] categories)
        {
            // Every step is inside one try: if a setter or a category parse throws, the exception
            // is only written to the console and the remaining steps, including Initialize and the
            // registration, are skipped.
            try
            {
                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.ComponentTitle = componentName;
                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.IsHeaderLogged = true;
                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.IsThreadIdLogged = true;
                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.WriteStyle = MelvaTo.etLogWriteStyle.LOG_FILE_STYLE_MULTIPLE_FILE;
                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.UseLogRolling = true;
                // Rolling and size values are fixed here rather than taken from the parameters.
                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.LogRollMaximumFiles = 3;
                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.FileSizeLimit = 2048;
                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.BackupPath = backupPath;
                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.IsHeaderLogged = false;

                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.LogLevel = level;

                //Clear all the selected categories
                MelvaTo.Logger<etAVCLogCat>.SelectedLogCategories.Clear();
                // The selection is rebuilt from scratch and empty strings are skipped, e.g. {"UI",
                // "", "MESSAGING"} selects UI and MESSAGING; an unknown name, or a null array,
                // throws into the catch with the list left partly filled.
                foreach (string category in categories)
                {
                    if (category != "") MelvaTo.Logger<etAVCLogCat>.SelectedLogCategories.Add((etAVCLogCat)Enum.Parse(typeof(etAVCLogCat), category));
                }

                // Prefix and path are set last, and Initialize is called only after every property
                // above is in place.
                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.FilePrefix = filePrefix;
                MelvaTo.Logger<etAVCLogCat>.LogFileInstance.FilePath = filePath;
                MelvaTo.Logger<etAVCLogCat>.Initialize();

                //Register spark as logger with AVC UI Settings
                APIInterface.RequestRegisterLogger(LoggerInstance.GetLogSettings());
            }
            catch (Exception e)
            {

                Console.WriteLine("EXCEPTION " + e.Message);
            }
            
            

            return;
        }

        public void ReleaseResources()
        {
        }
        #endregion

        #region IVideoManager Implementation
        private bool m_bVideoInitialized = false;
        /// <summary>
        /// Written both by MuteStateEvent and by SessionMediaVideoActivityEvent handling; whichever
        /// arrives last decides what IsLocalVideoMuted returns.
        /// </summary>
        private bool m_bNearEndVideoMuted = false;
        
        /// <summary>
        /// Set true only when a CameraSelectionChangeEvent names a camera other than empty or NONE;
        /// read by IsCameraConnected.
        /// </summary>
        private bool m_bCameraSelected = false;
        /// <summary>
        /// Screensaver setting saved by UpdateScreenSaverState when video becomes active and
        /// restored when it stops.
        /// </summary>
        private bool m_bScreenSaverEnabled = false;

        /// <summary>
        /// Set in the constructor; every outgoing request passes through it in SendRequest.
        /// </summary>
        APIManager sparkMgr;

        public bool IsVideoInitialized { get { return m_bVideoInitialized; } }

        public event AVCInterface.MuteStateChangedEvent LocalMuteStateChanged;

        public event AVCInterface.MuteStateChangedEvent RemoteMuteStateChanged;

        public event AVCInterface.VideoResolutionChangedEvent LocalVideoSizeChanged;
        public event AVCInterface.VideoResolutionChangedEvent RemoteVideoSizeChanged;

        public event AVCInterface.WindowSizeEvent WindowSizeChanged;

        public event AVCInterface.CameraSelectionChangedEvent CameraSelectionStateChanged;

        public event AVCInterface.SessionMediaVideoActivityChangedEvent SessionMediaVideoActivityChanged;

        public event AVCInterface.VideoSignalingIdleChangedEvent VideoSignalingIdleChanged;

        /// <summary>
        /// Holds the camera name from the last selection event, or null when that event named no
        /// camera.
        /// </summary>
        public string SelectedCameraName { get; private set; }

        /// <summary>
        /// Compared with the ordinal string operator, so only the exact upper-case "NONE" counts as
        /// no camera.
        /// </summary>
        private readonly String CAMERA_NONE = "NONE";

    #endregion
        #region Callback Functions

        /// <summary>
        /// Raised synchronously on the caller's thread, and only when there are subscribers; width
        /// and height are forwarded unchanged.
        /// </summary>
        public void UpdateWindowSize(double width, double height)
        {
            if (this.WindowSizeChanged != null)
            {
                this.WindowSizeChanged(width, height);
            }
        }


        #endregion

        #region Telephony Functions
        /// <summary>
        /// This method should be used by the client to call Start Video through IAVCPanel. 
        /// </summary>
        /// <param name="nConnectionId"></param>
        /// <param name="nConferenceId"></param>
        public void StartVideoRequest(int nConnectionId, int nConferenceId)
        {
            LogDebug("StartVideoRequest(nConnectionId=" + nConnectionId + " nConferenceId=" + nConferenceId);
            // Start, mute, unmute and stop differ only in the MediaAction passed here; each
            // request names video as its only media type.
            SendSessionMediaActionRequest(nConnectionId, nConferenceId, MediaAction.TYPE.START);
        }

        /// <summary>
        /// This method should be used by the client to call Mute Video through IAVCPanel. 
        /// </summary>
        /// <param name="nConnectionId"></param>
        /// <param name="nConferenceId"></param>
        public void MuteVideoRequest(int nConnectionId, int nConferenceId)
        {
            LogDebug("MuteVideoRequest(nConnectionId=" + nConnectionId + " nConferenceId=" + nConferenceId);
            SendSessionMediaActionRequest(nConnectionId, nConferenceId, MediaAction.TYPE.MUTE);
        }

        /// <summary>
        /// This method should be used by the client to call UnMute Video through IAVCPanel. 
        /// </summary>
        /// <param name="nConnectionId"></param>
        /// <param name="nConferenceId"></param>
        public void UnMuteVideoRequest(int nConnectionId, int nConferenceId)
        {
            LogDebug("UnMuteVideoRequest(nConnectionId=" + nConnectionId + " nConferenceId=" + nConferenceId);
            SendSessionMediaActionRequest(nConnectionId, nConferenceId, MediaAction.TYPE.UNMUTE);
        }

        /// <summary>
        /// This method should be used by the client to call Stop Video through IAVCPanel. 
        /// </summary>
        /// <param name="nConnectionId"></param>
        /// <param name="nConferenceId"></param>
        public void StopVideoRequest(int nConnectionId, int nConferenceId)
        {
            LogDebug("StopVideoRequest(nConnectionId=" + nConnectionId + " nConferenceId=" + nConferenceId);
            SendSessionMediaActionRequest(nConnectionId, nConferenceId, MediaAction.TYPE.STOP);
        }

        /// <summary>
        /// This method should be used by the client to modify the video bit rate through
        /// IAVCPanel. 
        /// </summary>
        /// <param name="nBitRate"></param>
        public void ModifyBitRate(uint nBitRate)
        {
            // Only logs the value; no request is built or sent.
            LogDebug("ModifyBitRate " + nBitRate);
        }

        /// <summary>
        /// This method should be used by the client to modify the video frame rate through
        /// IAVCPanel.
        /// </summary>
        /// <param name="nFrameRate"></param>
        public void ModifyFrameRate(uint nFrameRate)
        {
            LogDebug("ModifyFrameRate " + nFrameRate);
        }

        /// <summary>
        /// This method should be used by the client to create a request to send video key frame to remote. 
        /// </summary>
        public void RequestSendVideoKeyFrame()
        {
            LogDebug("RequestSendVideoKeyFrame");
            // The request carries no fields and differs from the one in SendVideoKeyFrame only in
            // its type.
            RequestSendVideoKeyFrameRequest request = new RequestSendVideoKeyFrameRequest();
            SendRequest(request);
            
            
        }

        /// <summary>
        /// This method should be used by the client to send video key frame to remote. 
        /// </summary>
        public void SendVideoKeyFrame()
        {
            LogDebug("SendVideoKeyFrame");
            SendVideoKeyFrameRequest request = new SendVideoKeyFrameRequest();
            SendRequest(request);
            
        }

        /// <summary>
        /// This method should be used by the client to update changes to the video window position to IAVCPanel.
        /// </summary>
        /// <param name="near">video box near end position</param>
        /// <param name="far">video box far end position</param>
        public void UpdateVideoWindowPosition(VideoWindow near, VideoWindow far)
        {
            LogDebug("UpdateVideoWindowPosition");
            // Both positions go out in one request, near as the local window and far as the remote
            // window.
            SetVideoWindowRequest request = new SetVideoWindowRequest();
            request.localWindow = near;
            request.remoteWindow = far;
            SendRequest(request);
        }
        #endregion

        #region Media Functions
        private void SetCamera(String sCamera)
        {
            LogDebug("SetCamera " + sCamera);
        }

        public void ReleaseCamera()
        {
            LogDebug("ReleaseCamera");
        }

        public bool AcquireCamera()
        {
            // Returns true after only logging; camera state and m_bCameraSelected are not touched.
            LogDebug("Acquiring Camera");
            
            return true;
        }

        #endregion

        #region Getter-Setter Functions
        /// <summary>
        /// This method  checks if local video is muted using IAVCPanel. 
        /// </summary>
        /// <returns></returns>
        public Boolean IsLocalVideoMuted()
        {
            return m_bNearEndVideoMuted;
        }

        /// <summary>
        /// This method should be used by the client to check if camera is connected using IAVCPanel. 
        /// </summary>
        /// <returns></returns>
        public Boolean IsCameraConnected()
        {
            return m_bCameraSelected;
        }

        /// <summary>
        /// This method should be used by the client to check whether gestures are fully supported on the adapter using IAVCPanel. 
        /// </summary>
        /// <returns></returns>
        public Boolean IsCameraAvailable()
        {
            // Returns false whatever the state, and GetAvailableCameras below returns null, so
            // callers must cope with a null dictionary.
            return false;
        }

        public Dictionary<String, String> GetAvailableCameras()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Submits a media capabilities request with the supplied media formats
        /// </summary>
        /// <param name="formats"></param>
        public void MakeSetMediaCapsRequest(SparkManager.MediaFormat[] formats)
        {
            SetMediaCapabilitiesRequest request = new SetMediaCapabilitiesRequest();
            // formats is assigned without a null check.
            request.mediaFormats = formats;

            SendRequest(request);
        }

        public void GetNativeWindowSize()
        {
            LogDebug("GetNativeWindowSize");
        }

        #region IPC Functions

        /// <summary>
        /// Runs on whatever thread raises ReceivedEvent, and the events declared here are raised
        /// synchronously on that same thread. Messages are matched by runtime type in a fixed
        /// order, and any other message type is ignored.
        /// </summary>
        public void OnReceivedMessage(object sender, APIManager.ReceivedEventArgs e)
        {
            var cMsgBase = e.msg;
            if (cMsgBase is MuteStateEvent)
            {
                LogDebug("Local Video Muted Event");
                MuteStateEvent muteStateEvent = (MuteStateEvent)cMsgBase;
                // A mute is applied even without a connection id, but an unmute needs connectionId
                // >= 0: with connectionId -1, videoMuted false is dropped, leaving the flag and
                // listeners untouched, while videoMuted true sets the flag and notifies.
                if (muteStateEvent.videoMutedSpecified && (muteStateEvent.connectionId >= 0 || muteStateEvent.videoMuted))
                {
                    LogNotice("Local Video Mute State Changed to: " + muteStateEvent.videoMuted);
                    m_bNearEndVideoMuted = muteStateEvent.videoMuted;

                    if (this.LocalMuteStateChanged != null)
                    {
                        this.LocalMuteStateChanged(muteStateEvent.connectionId, muteStateEvent.sessionId, muteStateEvent.audioMuted, muteStateEvent.videoMuted);
                    }
                }
            }
            else if (cMsgBase is SessionRemoteMuteEvent)
            {
                LogDebug("Remote Video Muted Event");
                SessionRemoteMuteEvent remoteMuteStateEvent = (SessionRemoteMuteEvent)cMsgBase;
                if (remoteMuteStateEvent.videoMutedSpecified)
                {
                    // A negative connection id only produces a warning; unlike the local mute
                    // case, the event is still forwarded.
                    if (remoteMuteStateEvent.connectionId < 0)
                    {
                        LogWarn("OnEventMessage() : SessionRemoteMuteEvent received from Spark without Connection Id - Valid only for Adaptor wide Mute");
                    }

                    LogNotice("Remote Video Mute State Changed to: " + remoteMuteStateEvent.videoMuted);

                    if (this.RemoteMuteStateChanged != null)
                    {
                        //
                        // Broadcast to listeners
                        //
                        RemoteMuteStateChanged(remoteMuteStateEvent.connectionId, remoteMuteStateEvent.sessionId, remoteMuteStateEvent.audioMuted, remoteMuteStateEvent.videoMuted);
                    }
                }
            }
            else if (cMsgBase is SessionMediaVideoActivityEvent)
            {
                LogDebug("Session Media Video Activity Event");
                SessionMediaVideoActivityEvent sessionMediaVideoActivityEvent = (SessionMediaVideoActivityEvent)cMsgBase;

                if (sessionMediaVideoActivityEvent.connectionId < 0)
                {
                    LogWarn("OnEventMessage() : SessionMediaVideoActivityEvent received from Spark without Connection Id - Valid only for Adaptor wide Mute");
                }

                LogNotice("Session Media Video Activity Event. VideoActive: " + sessionMediaVideoActivityEvent.videoActive + " local mute: " + sessionMediaVideoActivityEvent.videoLocalMuted + " remote mute: " + sessionMediaVideoActivityEvent.videoRemoteMuted);

                // Set before notifying and regardless of connection id, so a listener calling
                // IsLocalVideoMuted sees the new value.
                m_bNearEndVideoMuted = sessionMediaVideoActivityEvent.videoLocalMuted;

                if (this.SessionMediaVideoActivityChanged != null)
                {
                    // 
                    // Broadcast to Listeners
                    //
                    this.SessionMediaVideoActivityChanged(sessionMediaVideoActivityEvent.connectionId, sessionMediaVideoActivityEvent.sessionId, sessionMediaVideoActivityEvent.videoActive,
                       sessionMediaVideoActivityEvent.videoLocalMuted, sessionMediaVideoActivityEvent.videoRemoteMuted);
                }
            }
            else if (cMsgBase is VideoSignalingIdleEvent)
            {
                LogDebug("Video Signaling Idle Event");
                VideoSignalingIdleEvent videoSignalingIdleEvent = (VideoSignalingIdleEvent)cMsgBase;

                if (videoSignalingIdleEvent.connectionId < 0)
                {
                    LogWarn("OnEventMessage() : VideoSignalingIdleEvent received from Spark without Connection Id - Valid only for Adaptor wide Mute");
                }

                LogNotice("Video Signal Idle reason : "+videoSignalingIdleEvent.videoidleReason);

                if (this.VideoSignalingIdleChanged != null)
                {
                    VideoSignalingIdleChanged(videoSignalingIdleEvent.connectionId, videoSignalingIdleEvent.videoidleReason);
                }
            }
            else if (cMsgBase is VideoResolutionChangeEvent)
            {
                VideoResolutionChangeEvent resolutionChangeEvent = (VideoResolutionChangeEvent)cMsgBase;
                // isRemote picks which event fires; the debug line is written only when that event
                // has subscribers, and it logs height before width while the event receives width
                // then height.
                if (resolutionChangeEvent.isRemote)
                {
                    if (RemoteVideoSizeChanged != null)
                    {
                        RemoteVideoSizeChanged(resolutionChangeEvent.width,resolutionChangeEvent.height);
                        LogDebug("RemoteVideoSizeChanged, height[{0}], width[{1}]", resolutionChangeEvent.height, resolutionChangeEvent.width);
                    }
                }
                else
                {
                    if (LocalVideoSizeChanged != null)
                    {
                        LocalVideoSizeChanged(resolutionChangeEvent.width, resolutionChangeEvent.height);
                        LogDebug("LocalVideoSizeChanged, height[{0}], width[{1}]", resolutionChangeEvent.height, resolutionChangeEvent.width);
                    }
                }
            }
            else if (cMsgBase is CameraSelectionChangeEvent)
            {
                LogDebug("Camera Selection Change Event");
                CameraSelectionChangeEvent cameraSelectionChangeEvent = (CameraSelectionChangeEvent)cMsgBase;


                // Null, empty and "NONE" all mean no camera: the flag is cleared and
                // SelectedCameraName becomes null, yet listeners still receive the raw
                // selectedCamera string.
                if (!String.IsNullOrEmpty(cameraSelectionChangeEvent.selectedCamera) && cameraSelectionChangeEvent.selectedCamera != CAMERA_NONE)
                {
                    m_bCameraSelected = true;
                    SelectedCameraName = cameraSelectionChangeEvent.selectedCamera;
                }
                else
                {
                    m_bCameraSelected = false;
                    SelectedCameraName = null;
                }

                LogNotice("Camera Selection Change Event : acquireCameraMode is " + cameraSelectionChangeEvent.acquireCameraMode + " and selectedCamera is " + cameraSelectionChangeEvent.selectedCamera);

                if (null != CameraSelectionStateChanged)
                {
                    CameraSelectionStateChanged(cameraSelectionChangeEvent.acquireCameraMode, cameraSelectionChangeEvent.selectedCamera);
                }
            }
        }

        #endregion

        #region Send Request
        private void SendSessionMediaActionRequest(int nConnectionId, int nConferenceId, MediaAction.TYPE action)
        {
            // A negative connection id is only logged; the request is still sent with it.
            if (nConnectionId < 0)
            {
                LogWarn("SendSessionMediaActionRequest(Action=" + action +") No Valid Connection Id Specified");
            }

            SessionMediaActionRequest request = new SessionMediaActionRequest();

            request.connectionId = nConnectionId;
            request.conferenceId = nConferenceId;
            // The conference id is always marked as specified, even when zero.
            request.conferenceIdSpecified = true;

            request.action = action;
            request.mediaType = new MediaType.TYPE[] { MediaType.TYPE.VIDEO };

            SendRequest(request);
        }
        #endregion

        #region Send Request to Adapter
        private void GetCameraInfo()
        {
            GetVideoCameraInfoRequest request = new GetVideoCameraInfoRequest();
            SendRequest(request);
        }

        private void SendRequest(BaseRequest request)
        {
            // Without a manager the request is dropped silently, with no log entry or error.
            if (sparkMgr != null)
                sparkMgr.SendXML(request);
        }

        #endregion
        #region Screensaver Controller using Resize event. 
        public void UpdateScreenSaverState(bool bVideoActive)
        {
            // The current setting is read before being disabled so it can be restored later; two
            // true calls in a row would save the already disabled state, so calls are expected to
            // alternate true and false.
            if (bVideoActive)
            {
                m_bScreenSaverEnabled = AVCUtil.IsScreenSaverSet();
                AVCUtil.SetScreenSaverEnabled(false);
                // Mute Screensaver and prevent sleep mode using power SaveMode function
                AVCUtil.SetBlockPowerSaveMode(true);

            }
            else
            {
                // Restores the value saved on the last true call; if no true call came first, the
                // field's initial false is applied.
                AVCUtil.SetScreenSaverEnabled(m_bScreenSaverEnabled);
                AVCUtil.SetBlockPowerSaveMode(false);
            }
        }

        #endregion

        #region IAVCContract Inplementation

        public void DialString(string sNumber)
        {
            CreateSessionRequest request = new CreateSessionRequest();
            // sNumber goes out unchanged as the remote address, and the session is requested with
            // the media type "audio".
            request.remoteAddress = sNumber;
            request.mediaType = "audio";
            SendRequest(request);
        }

        public void Hangup()
        {
        }



        #endregion



    }
}
