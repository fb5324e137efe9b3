using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using VELNOLIA.Config;
using VELNOLIA.Dratavia;
using VELNOLIA.Spark;
using VELNOLIA.UI;
using AVC.Utils;
using VELNOLIA.XML;
using onexcui.Log;
using System.Net;
using System.Net.NetworkInformation;

namespace VELNOLIA.Core
{
    /// <summary>
    /// Inherits AVCLogger constructed with the VIDEO_CORE category, so the LogDebug, LogNotice,
    /// LogWarn, LogError and LogException calls below all log under that category. The private
    /// constructor and the sealed modifier leave Instance as the only way to obtain an object.
    /// </summary>
    public sealed class VideoControl : AVCLogger
    {
        #region Declarations

        /// <summary>
        /// Set to true only by Destroy and never cleared. Most event handlers test it first and
        /// return, so a callback raised while Destroy is unhooking events and nulling the
        /// controllers does not reach fields that are being torn down.
        /// </summary>
        private bool                    m_bShuttingDown;
        /// <summary>
        /// Created in the constructor and read through Options. Destroy sets it to null, after
        /// which any handler not gated by m_bShuttingDown would see a null configuration.
        /// </summary>
        private AVCVideoConfiguration   m_VideoConfiguration;
        /// <summary>
        /// At most one session exists. CreateSession builds it lazily, and DestroySession disposes
        /// it and sets it to null inside lock(this). Handlers read it through CurrentSession or
        /// directly and treat null as no call in progress.
        /// </summary>
        private VideoSession            m_VideoSession;
        private DrataviaVideo            m_Video;
        private UIController            m_UIController;
        private SignalingController     m_SigController;
        private ICapabilityManager      m_CapsManager;
        /// <summary>
        /// Set or cleared by the UI register and unregister final-statistics requests.
        /// DestroySession forwards the final Rx/Tx statistics to the UI only while it is true. It
        /// is a single flag shared by all clients, so the most recent request from any client
        /// decides.
        /// </summary>
        private bool                    m_bFinalStatsRequest;
        /// <summary>
        /// True when a stop has begun but the session must not be disposed yet. Whichever code sees
        /// it while holding the monitor on this object (the session-idle handler, or CreateSession
        /// after its wait) destroys the session and clears the flag.
        /// </summary>
        private bool                    m_bDestroySessionOnIdle;
        /// <summary>
        /// Created on first access to Instance and never replaced. Destroy does not reset it, so
        /// Instance keeps returning the same object afterwards.
        /// </summary>
        private static VideoControl     m_Instance          = null;
        /// <summary>
        /// Guards only the creation of m_Instance; session state uses lock(this) instead.
        /// </summary>
        private static object           m_lock              = new object();

        /// <summary>
        /// Bit masks ANDed with the profile bits that the Tx and Rx streams report, in
        /// TxProfileMask and RxProfileMask. uint.MaxValue lets every bit through, so until other
        /// code lowers them the masked result equals the default profile set.
        /// </summary>
        public uint m_nTxProfileMask = uint.MaxValue, m_nRxProfileMask = uint.MaxValue;

        #endregion

        #region Instance


        /// <summary>
        /// Video_Control singleton instance
        /// </summary>
        public static VideoControl Instance
        {
            get
            {
                // The null check and the construction both sit inside the lock, so two threads
                // asking for the first time cannot both run the constructor, which configures the
                // shared logger and opens a listening socket.
                lock (m_lock)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new VideoControl();
                    }
                }
                // Reading the field after the lock is released is enough, because it is assigned
                // once and never changed.
                return m_Instance;
            }
        } 

        #endregion

        #region Options

        /// <summary>
        /// Returns the live configuration object held in the field, so callers that change it
        /// change what the handlers here read.
        /// </summary>
        public AVCVideoConfiguration Options { get { return m_VideoConfiguration; } } 

        #endregion

        #region CurrentSession

        /// <summary>
        /// VideoSession - Active session information
        /// </summary>
        public VideoSession CurrentSession 
        { 
            get 
            { 
                return m_VideoSession; 
            } 
        } 

        #endregion

        #region UIControl

        /// <summary>
        /// Returns the user interface controller class.
        /// </summary>
        public UIController UIControl 
        { 
            get 
            { 
                return m_UIController; 
            } 
        }

        #endregion

        #region CapsManager
        public ICapabilityManager CapsManager 
        { 
            get 
            { 
                return m_CapsManager; 
            } 
        } 
        #endregion

        #region SigController
        public SignalingController SigController 
        { 
            get 
            { 
                return m_SigController; 
            } 
        } 
        #endregion

        #region SystemState
        /// <summary>
        /// Starts as MC_UNKNOWN and is overwritten by every system-state event that arrives while
        /// not shutting down. The UI status request maps it to a VideoSystemState.
        /// </summary>
        private DrataviaVideo.MC_INIT_RETURN_CODES m_eCurrentSystemState = DrataviaVideo.MC_INIT_RETURN_CODES.MC_UNKNOWN;

        /// <summary>
        /// The state of the video system (audio mixer/video conference)
        /// </summary>
        public DrataviaVideo.MC_INIT_RETURN_CODES SystemState 
        { 
            get 
            { 
                return m_eCurrentSystemState; 
            } 
        } 
        #endregion

        #region LastFastUpdateTimeStamp

        // The last time a fast update was requested/sent to the far end
        private DateTime m_LastFastUpdateTimeStamp = DateTime.Now;
        #endregion

        #region Constructor

        /// <summary>
        /// Order matters here. The configuration is created first because the logger settings and
        /// the listening endpoint are read from it. The logger is initialized before any object
        /// that logs. m_Video must exist before its capability manager is fetched. Listening starts
        /// last, so every UI event handler is attached before a client can connect.
        /// </summary>
        private VideoControl():base(etAVCLogCat.VIDEO_CORE)
        {
            m_VideoConfiguration                        = new AVCVideoConfiguration();
            // All LogFileInstance properties are set before Logger.Initialize below.
            // ApplySparkOptions and the logger-settings handler later change the size limit, level
            // and file name at run time.
            Logger<etAVCLogCat>.LogFileInstance.ComponentTitle          = "Galdevia Video Component - 1.1.0.438";
            Logger<etAVCLogCat>.LogFileInstance.IsHeaderLogged          = true;
            Logger<etAVCLogCat>.LogFileInstance.IsThreadIdLogged        = true;
            Logger<etAVCLogCat>.LogFileInstance.WriteStyle              = etLogWriteStyle.AppendToFile;
            Logger<etAVCLogCat>.LogFileInstance.UseLogRolling           = true;
            Logger<etAVCLogCat>.LogFileInstance.LogRollMaximumFiles     = 5;
            Logger<etAVCLogCat>.LogFileInstance.BackupPath              = m_VideoConfiguration.GetLogBackupPath();
            // The configured size is multiplied by 1024 before use, so a MaxLogFileSize of 2048
            // gives a FileSizeLimit of 2,097,152. ApplySparkOptions repeats the same formula, so
            // the two must change together.
            Logger<etAVCLogCat>.LogFileInstance.FileSizeLimit           = m_VideoConfiguration.MaxLogFileSize * 1024;
            Logger<etAVCLogCat>.LogFileInstance.LogLevel                = m_VideoConfiguration.LogLevel;
            Logger<etAVCLogCat>.LogFileInstance.CurrentFileName         = m_VideoConfiguration.LogFileName;

            Logger<etAVCLogCat>.Initialize();

            m_Video                                     = new DrataviaVideo();
            // The UI controller listens on the configured AVCListenIP and AVCListenPort. When the
            // listener reports the endpoint it opened, the listener-created handler writes that
            // port back into the configuration and saves it.
            IPEndPoint localEp                          = new IPEndPoint(m_VideoConfiguration.AVCListenIP, m_VideoConfiguration.AVCListenPort);
            m_UIController                              = new UIController(localEp);
            m_SigController                             = new SignalingController();

            // The capability manager comes from the video library. It is shared between m_Video
            // and the start and update handlers, which run ProcessCapabilities on incoming stream
            // info.
            m_CapsManager                               = m_Video.GetCapabilityManager();

            // We've seperated the async events to the events in DrataviaVideo and those in UIController for clarity.

            m_Video.SystemStateEvent                    += new DrataviaVideo.SystemStateNotification(m_Video_OnSystemStateEvent);
            // Connect and disconnect share one handler because it only asks the UI to refresh its
            // camera information. The active-camera change has its own handler, which also drives
            // mute requests.
            m_Video.ActiveCameraChanged                 += new DrataviaVideo.CameraChangeNotification(m_Video_ActiveCameraChanged);
            m_Video.CameraConnected                     += new DrataviaVideo.CameraChangeNotification(m_Video_CameraConnectionChange);
            m_Video.CameraDisconnected                  += new DrataviaVideo.CameraChangeNotification(m_Video_CameraConnectionChange);

            // Setup sessions controller events

            m_SigController.CreateSession               += new SignalingController.CreateSessionEvent(m_SigController_OnCreateSession);
            // StartMediaSession and UpdateMediaSession share a delegate type but go to different
            // handlers: start creates a session if none exists, while update acts only on an
            // existing one.
            m_SigController.StartMediaSession           += new SignalingController.StartSessionEvent(m_SigController_StartMediaSession);
            m_SigController.UpdateMediaSession          += new SignalingController.StartSessionEvent(m_SigController_UpdateMediaSession);
            m_SigController.ModifyBitRateRequest        += new SignalingController.ModifySessionEvent(m_SigController_ModifyBitRateRequest);
            m_SigController.ModifyFrameRateRequest      += new SignalingController.ModifySessionEvent(m_SigController_ModifyFrameRateRequest);
            m_SigController.StopMediaSession            += new SignalingController.StopMediaSessionEvent(m_SigController_StopMediaSession);
            m_SigController.TerminateMediaSession       += new SignalingController.MediaSessionEvent(m_SigController_TerminateMediaSession);
            m_SigController.SignalingChannelEstablished += new SignalingController.MediaSessionEvent(m_SigController_SignalingChannelEstablished);
            m_SigController.PerformVideoFastUpdateRequested += new SignalingController.MediaSessionEvent(m_SigController_PerformVideoFastUpdateRequested);
            m_SigController.MediaRegisteredEvent         += new SignalingController.MediaSessionEvent(m_SigController_MediaRegisteredEvent);
            m_SigController.LocalMediaMutedEvent         += new SignalingController.LocalMuteEvent(m_SigController_LocalMediaMutedEvent);
            m_SigController.LocalChangedMuteStateEvent   += new SignalingController.ChangedMuteStateEvent(m_SigController_LocalChangedMuteStateEvent);
            m_SigController.RemoteChangedMuteStateEvent  += new SignalingController.ChangedMuteStateEvent(m_SigController_ChangedMuteStateEvent);
            m_SigController.MediaMetricsRequested        += new SignalingController.MediaMetricsRequestEvent(m_SigController_MediaMetricsRequested);
            m_SigController.OnConnectionClosed           += new SignalingController.ConnectionEvent(m_SigController_OnConnectionClosed);
            m_SigController.OnConnectionCreated          += new SignalingController.ConnectionEvent(m_SigController_OnConnectionCreated);
            m_SigController.SigConfigUpdated             += new SignalingController.SigConfigurationUpdateEvent(m_SigController_OnConfigUpdated);
            m_SigController.SigSettingsReceived          += new SignalingController.SigSettingsReceivedEvent(m_SigController_OnUpdatedSettingsReceived);
            m_SigController.OnSetLoggerComponentSettingsRequest += new SignalingController.ExternalLoggerEvent(m_SigController_OnSetLoggerComponentSettingsRequest);

            // When the configuration needs fresh values it raises this event, and the handler asks
            // the signaling server for them. The answer arrives through SigSettingsReceived and is
            // processed by ProcessUpdatedSettingsReceived.
            m_VideoConfiguration.SettingUpdateRequired += new VideoConfiguration.LocalSettingUpdateRequired(m_VideoConfiguration_OnSettingUpdateRequired);

            // Setup ui controllers events
            m_UIController.OnUIClientConnectionsClosed  += new UIController.ConnectionEvent(m_UIController_OnUIClientConnectionsClosed);
            m_UIController.OnUIClientConnectionsCreated += new UIController.ConnectionEvent(m_UIController_OnUIClientConnectionsCreated);
            m_UIController.OnUIListernerConnectionsClosed += new UIController.ListenerEvent(m_UIController_OnUIListernerConnectionsClosed);
            m_UIController.OnUIListernerConnectionCreated += new UIController.ListenerEvent(m_UIController_OnUIListernerConnectionCreated);

            m_UIController.ReleaseUIRequest             += new UIController.UIShutdownEvent(m_UIController_ReleaseUIRequest);
            m_UIController.TCreateSession               += new UIController.TCreateMediaSessionEvent(m_UIController_TCreateSession);
            // The UI-side T events are wired to the same handlers as the signaling events. A local
            // UI client can therefore start, stop and terminate media and change the bitrate or
            // frame rate through exactly the code paths the server uses. Only create-session has
            // its own wrapper, so that its response goes back to the UI.
            m_UIController.TStartMediaSession           += new UIController.TStartSessionEvent(m_SigController_StartMediaSession);
            m_UIController.TStopMediaSession            += new UIController.TStopSessionEvent(m_SigController_StopMediaSession);
            m_UIController.TTerminateMediaSession       += new UIController.TTerminateSessionEvent(m_SigController_TerminateMediaSession);
            m_UIController.SendSystemStateRequest       += new UIController.UIRequestEvent(m_UIController_OnSendSystemStateRequest);
            m_UIController.UIMediaActionEvent           += new UIController.MediaActionEvent(m_UIController_UIMediaActionEvent);
            m_UIController.UISendVideoFastUpdateEvent   += new UIController.MediaActionEvent(m_UIController_UISendVideoFastUpdateEvent);
            m_UIController.ModifyBitRate                += new UIController.ModiifySessionEvent(m_SigController_ModifyBitRateRequest);
            m_UIController.ModifyFrameRate              += new UIController.ModiifySessionEvent(m_SigController_ModifyFrameRateRequest);
            m_UIController.UIShutdownRequest            += new UIController.UIShutdownEvent(OnUIShutdownRequest);
            m_UIController.UIVideoWindowUpdate          += new UIController.UIVideoWindowEvent(m_UIController_UIVideoWindowUpdate);
            m_UIController.PerformLibraryAction         += new UIController.PerformVideoLibraryActionEvent(m_UIController_PerformLibraryAction);
            m_UIController.UIConfigUpdatedEvent         += new UIController.UIConfigurationUpdated(m_UIController_UIConfigUpdatedEvent);

            m_UIController.UIClientOptionsUpdate        += new UIController.UIClientOptionsEvent(m_UIController_UIClientOptionsUpdate);
            m_UIController.RegisterFinalStatsEvent       += new UIController.RegisterStatisticsEvent(m_UIController_RegisterFinalStatsEvent);
            m_UIController.UnRegisterFinalStatsEvent     += new UIController.RegisterStatisticsEvent(m_UIController_UnRegisterFinalStatsEvent);

            m_UIController.UISparkRequest                += new UIController.UISparkMessageRequestEvent(m_UIController_UISparkRequest);

            // The NetworkChange events are static, so they hold a reference to this instance until
            // Destroy removes the handlers.
            NetworkChange.NetworkAddressChanged         += new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);
            NetworkChange.NetworkAvailabilityChanged    += new NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);

            // Start the UIController listening for connections
            m_UIController.StartListeningForConnections();
        }

        #endregion

        #region Initialize(VideoWindow localWindow, VideoWindow remoteWindow)

        /// <summary>
        /// Initialize video subsystem. The thread managing the Video Conference will start and
        /// client/media controllers will be intialized
        /// </summary>
        /// <param name="localWindow">The near end user window.</param>
        /// <param name="remoteWindow">The far end user window.</param>
        public void Initialize(VideoWindow localWindow,VideoWindow remoteWindow)
        {
            // Gives the library its near and far windows; it must follow the construction done by
            // Instance. The streams themselves are set up later, in InitializeVideo, when an
            // MC_SUCCESS system-state event arrives.
            m_Video.Initialize(localWindow,remoteWindow);
            // Watches the process named mcsys. When the monitor fires, OnMCShutdown checks whether
            // the process is really gone and, if so, reports MC_FAILURE through the normal
            // system-state path.
            Utils.Utils.MonitorProcess("mcsys",new EventHandler(OnMCShutdown));
        }
        #endregion

        #region InitializeVideo()

        /// <summary>
        /// Initialize AVC video receive/transmit streams.
        /// </summary>
        public void InitializeVideo()
        {
            // The streams must exist before the format restrictions run, because
            // ApplyVideoFormatRestrictions reads their profile bits through RxProfileMask and
            // TxProfileMask.
            m_Video.InitializeStreams();

            ApplyVideoFormatRestrictions();
        }

        private void ApplyVideoFormatRestrictions()
        {
            // Maps each of the four codecs to the resolution set enabled for it in Options, then
            // hands the map to the library together with the masked Rx and Tx profiles. It runs at
            // start-up and again in every UpdateMediaCapabilities call, so capability updates
            // always reflect the current options.
            Dictionary<CodecType.TYPE,SupportedVideoResolutions> map = new Dictionary<CodecType.TYPE,SupportedVideoResolutions>();
            map.Add(CodecType.TYPE.H264, Options.EnableH264Format);
            map.Add(CodecType.TYPE.H263_1998, Options.EnableH2631998Format);
            map.Add(CodecType.TYPE.H263, Options.EnableH263Format);
            map.Add(CodecType.TYPE.H261, Options.EnableH261Format);
            m_Video.ApplyVideoProfiles(map, RxProfileMask(), TxProfileMask());
        }
        #endregion
            
        #region ShutdownUIController()

        /// <summary>
        /// Shuts down the UI controller which will close any open client connections.
        /// </summary>
        public void ShutdownUIController()
        {
            // The field is null after Destroy, which shuts the controller down itself and clears
            // it; a later call then does nothing.
            if(m_UIController != null)
            {
                m_UIController.Shutdown();
            }
        }

        #endregion

        #region ProcessUpdatedSettingsReceived(Parameter[] newSettings)

        /// <summary>
        /// Process an updated settings message received from the signaling server.
        /// </summary>
        /// <param name="newSettings">The settings received.</param>
        private void ProcessUpdatedSettingsReceived(Parameter[] newSettings)
        {
            try
            {
                // A null array does nothing at all: no setting changes and no
                // configuration-updated event reaches the UI.
                if (newSettings != null)
                {
                    LogDebug("ProcessUpdatedSettingsReceived", null);
                    // Despite its name, this clone holds the settings as they were before this
                    // message. It is passed to ApplySparkOptions as oldOptions so that method can
                    // tell whether the codec formats or the maximum frame rate changed.
                    VideoConfiguration newOptions       = m_VideoConfiguration.Clone() as VideoConfiguration;
                    string              oldInterface    = m_VideoConfiguration.SelectedCamera;

                    for (int i = 0; i < newSettings.Length; i++)
                    {
                        Value valueNode = newSettings[i].value;
                        if (valueNode != null)
                        {
                            // Each parameter is applied using the first typed value present: bool,
                            // then int, then string. A parameter whose value carries none of these
                            // is skipped without a log entry. A parameter with a null value is
                            // logged as an error, and the loop continues with the next one.
                            if (valueNode.boolValueSpecified)
                            {
                                m_VideoConfiguration.SetConfigurationSetting(newSettings[i].name,valueNode.boolValue);
                            }
                            else if (valueNode.intValueSpecified)
                            {
                                m_VideoConfiguration.SetConfigurationSetting(newSettings[i].name, valueNode.intValue);
                            }
                            else if (valueNode.stringValue != null)
                            {
                                m_VideoConfiguration.SetConfigurationSetting(newSettings[i].name, valueNode.stringValue);
                            }
                        }
                        else
                        {
                            LogError("Setting is NULL - invalid", null);
                        }
                    }

                    LogNotice("Applying new settings received", null);

                    // Validation runs on the whole updated configuration after every parameter is
                    // stored. ApplySparkOptions then pushes the result to the library, the logger
                    // and the capabilities.
                    m_VideoConfiguration.ValidateSparkOptions();
                    ApplySparkOptions(newOptions);

                    // Send a configuration updated event
                    m_UIController.SendConfigurationUpdatedEvent();
                }
            }
            catch (Exception err)
            {
                // An exception from any setting stops the loop. Later parameters are not stored,
                // the Spark options are not applied and no configuration-updated event is sent;
                // only the log entry remains.
                LogException(err);

            }
        }

        #endregion

        #region OnConfigurationSettingUpdateRequest(string setting)
        /// <summary>
        /// Raised by the configuration. Forwards the list of setting names to the server so it
        /// sends their values back. Nothing is sent during shutdown, for a null list, or once
        /// Destroy has cleared m_SigController.
        /// </summary>
        void m_VideoConfiguration_OnSettingUpdateRequired(string[] settingNames)
        {
            if (m_bShuttingDown)
            {
                return;
            }
            if (settingNames != null)
            {
                if (m_SigController != null)
                {
                    m_SigController.SendGetSettingsRequest(settingNames);
                }
            }
        }
        #endregion

        #region OnMCShutdown

        /// <summary>
        /// The monitor callback is not acted on by itself: the process is queried again, and only
        /// when mcsys is not running is MC_FAILURE fed into the system-state handler. That handler
        /// records the state and notifies the UI and SystemStateEvent subscribers.
        /// </summary>
        private void OnMCShutdown(object sender, EventArgs e)
        {
            LogDebug("OnMCShutdown() " + sender.ToString(), null);

            if( !Utils.Utils.IsProcessRunning("mcsys") )
            {
                m_Video_OnSystemStateEvent(DrataviaVideo.MC_INIT_RETURN_CODES.MC_FAILURE);    
            }
        }

        #endregion

        /// <summary>
        /// Reapplies the format restrictions first so the library's profile set matches the
        /// options. It then sends the capability manager's current Rx formats to the server and
        /// returns whatever SetMediaCapabilities reports.
        /// </summary>
        public bool UpdateMediaCapabilities()
        {
            LogDebug("UpdateMediaCapabilities()", null);

            ApplyVideoFormatRestrictions();
            return m_SigController.SetMediaCapabilities(m_CapsManager.GetCurrentRxMediaFormats());
        }

        /// <summary>
        /// Returns false when there is no session, otherwise the result of Mute or Unmute. Callers
        /// use false to build failure responses.
        /// </summary>
        private bool OnMuteMediaSession(bool bMuted)
        {
            VideoSession session = CurrentSession;
            bool bResult = false;
            if (session != null)
            {
                if (bMuted)
                {
                    bResult = session.Mute();
                }
                else
                {
                    bResult = session.Unmute();
                }
            }
            return bResult;
        }




        //*************************************************************************************************************************
        //
        // Internal functions - Session control/state methods
        //
        //*************************************************************************************************************************

        #region OnTerminateMediaSession()
        /// <summary>
        /// Stops the receive and transmit media streams and destroys the session.
        /// </summary>
        public void OnTerminateMediaSession()
        {
         
            // Takes the same monitor as DestroySession and the waits in CreateSession and the idle
            // handler, so termination cannot interleave with a session being created or destroyed
            // on another thread.
            lock (this)
            {
                // Stays -1 when there is no session, and that value is then sent in the
                // disconnected status.
                int connectionId = -1;
                LogNotice("m_SigController_TerminateMediaSession - Stopping media", null);
                if (m_VideoSession != null)
                {
                    bool bTxTerminated = false;
                    bool bRxTerminated = false;

                    
                    // The connection id is read before anything is destroyed, because
                    // DestroySession sets m_VideoSession to null.
                    connectionId = m_VideoSession.SessionInfo.ConnectionID;
                    // Terminate Tx & Rx streams
                    if (m_VideoSession.IsActive())
                    {
                        LogDebug("Stopping Transmit Stream", null);
                        bTxTerminated = m_VideoSession.StopTransmit();
                        LogDebug("Stopping Receive Stream", null);
                        bRxTerminated = m_VideoSession.StopReceive();
                    }

                    // The two Stop results decide how the session ends. If neither returned true,
                    // including when the session was inactive and neither was called, the session
                    // is destroyed now. If either did, destruction waits for the session-idle
                    // event. Example: StopTransmit returning true and StopReceive returning false
                    // gives deferred destruction.
                    if (!bTxTerminated && !bRxTerminated)
                    {
                        DestroySession();
                        m_bDestroySessionOnIdle = false;
                    }
                    else
                    {
                        // In the deferred case the UI is told now, with the terminated flag set,
                        // instead of waiting for idle. The idle handler later sends a second
                        // status with the flag cleared.
                        m_bDestroySessionOnIdle = true;
                        m_UIController.SendDisconnectedVideoStatus(connectionId,true);
                    }

                    LogDebug("OnStopMediaSession: Setting m_bDestroySessionOnIdle = " + m_bDestroySessionOnIdle, null);
                    
                }
                else
                {
                    // There is no existing session - nothing to destroy.
                    m_bDestroySessionOnIdle = false;
                }

                // This covers the immediate-destroy and no-session cases. As a result, every
                // terminate sends one terminated status right away, provided the UI controller
                // exists.
                if (!m_bDestroySessionOnIdle && m_UIController != null)
                {
                    LogDebug("m_SigController_TerminateMediaSession: Updating Call State via VideoCallStateEvent - Video Stopped", null);
                    m_UIController.SendDisconnectedVideoStatus(connectionId, true);
                }
            }
            return;
        }

        #endregion

        #region OnStopMediaSession(MediaDirection.TYPE eDir)
        /// <summary>
        /// Stops the receive and/or transmit media stream.
        /// </summary>
        /// <param name="eDir">Selected media direction.</param>
        private bool OnStopMediaSession(MediaDirection.TYPE eDir)
        {
            // Unlike OnTerminateMediaSession, this takes no lock and never destroys the session
            // itself. It only stops streams and, for RX or BOTH, marks the session to be destroyed
            // when it goes idle.
            LogNotice("OnStopMediaSession - Stopping media " + eDir.ToString(), null);
            bool bResult = false;
            if (m_VideoSession != null && m_VideoSession.IsActive())
            {
                // Terminate receive and/or transmit streams
                switch (eDir)
                {
                    case MediaDirection.TYPE.RX:
                        m_bDestroySessionOnIdle = true; // Destroy session on idle as both streams never become idle at the same time
                        LogDebug("Stopping Receive Stream", null);
                        bResult = m_VideoSession.StopReceive();
                        break;
                    // Stopping only transmit leaves m_bDestroySessionOnIdle unchanged, so the
                    // session survives and receive keeps running.
                    case MediaDirection.TYPE.TX:
                        LogDebug("Stopping Transmit Stream", null);
                        bResult = m_VideoSession.StopTransmit();
                        break;
                    case MediaDirection.TYPE.BOTH:
                        m_bDestroySessionOnIdle = true; // Destroy session on idle as both streams never become idle at the same time
                        LogDebug("Stopping Transmit Stream", null);
                        bResult = m_VideoSession.StopTransmit();
                        LogDebug("Stopping Receive Stream", null);
                        // The &= operator does not short-circuit, so StopReceive runs even when
                        // StopTransmit failed. The result is true only if both stops succeeded.
                        bResult &= m_VideoSession.StopReceive();
                        break;
                }

            }
            else
            {
                // With no active session nothing is stopped and the method returns false. The UI
                // is told the video is disconnected without the terminated flag, using -1 when
                // there is no session object at all.
                int connectionId = -1;
                if (m_VideoSession != null)
                {
                    connectionId = m_VideoSession.SessionInfo.ConnectionID;
                }
                LogDebug("m_SigController_StopMediaSession: Updating Call State via VideoCallStateEvent - Video Stopped", null);
                m_UIController.SendDisconnectedVideoStatus(connectionId, false);
            }
            return bResult;
        }
        #endregion

        /// <summary>
        /// Asks the far end for a fast update, at most once per second. Example: a request sent at
        /// 10.0 s moves the timestamp; one at 10.6 s is skipped with a warning and leaves it
        /// unchanged; one at 11.2 s is sent. The timestamp starts at construction time, so a
        /// request within the first second is also skipped.
        /// </summary>
        public void SendVideoFastUpdateRequest()
        {
            if (m_VideoSession != null)
            {
                if (DateTime.Now.Subtract(m_LastFastUpdateTimeStamp).TotalSeconds < 1.0)
                {
                    LogWarn("SendVideoFastUpdateRequest(): Skipping Fast Update as they are being requested too frequently.", null);
                    return;
                }

                // The timestamp moves only when a request is actually sent, so skipped requests do
                // not extend the quiet period.
                m_LastFastUpdateTimeStamp = DateTime.Now;
                m_SigController.SendRequestVideoFastUpdate(m_VideoSession.SessionInfo.ConnectionID, m_VideoSession.SessionInfo.SessionID);
                // This counter is reported as the Tx fastUpdateCount in the media metrics
                // response.
                m_VideoSession.VideoFastUpdateRequested += 1;
            }
        }

        #region ApplyRemoteMuteState(VideoSession session)
        /// <summary>
        /// Aligns the UI and the local stream with the mute states in the session's own info. For
        /// receive, IsMuted or IsActive is passed to the UI as remote mute on or off; any other
        /// state sends nothing. For transmit, a muted state also mutes the local session before
        /// telling the UI, so a stream negotiated as muted is really muted here.
        /// </summary>
        private void ApplyRemoteMuteState(VideoSession session)
        {
            VideoSessionInfo info   = session.SessionInfo;
            VideoStreamInfo rxInfo  = info.RxStreamInfo;
            VideoStreamInfo txInfo  = info.TxStreamInfo;

            if (rxInfo.IsMuted())
            {
                m_UIController.IndicateRemoteVideoMuted(info.ConnectionID, info.SessionID, true);
            }
            else if (rxInfo.IsActive())
            {
                // Remote active - pass in to UI to let it update the mute buttons
                m_UIController.IndicateRemoteVideoMuted(info.ConnectionID, info.SessionID, false);
            }
            if (txInfo.IsMuted())
            {
                session.Mute();
                m_UIController.IndicateVideoMuted(info.ConnectionID, info.SessionID, true);
            }
            else if(txInfo.IsActive())
            {
                m_UIController.IndicateVideoMuted(info.ConnectionID, info.SessionID, false);
            }
        }
        #endregion

        #region ShutdownVideoSystem()
        /// <summary>
        /// Terminates any session first, so the streams are stopped and the UI informed before the
        /// library shuts down. bRestart is passed unchanged to m_Video.Shutdown.
        /// </summary>
        public void ShutdownVideoSystem(bool bRestart)
        {
            if (m_VideoSession != null)
            {
                OnTerminateMediaSession();
            }

            // Stop AVC Video
            m_Video.Shutdown(bRestart);
        }
        #endregion

        #region Destroy()
        /// <summary>
        /// Destroy the video subsystem
        /// </summary>
        public void Destroy()
        {
            try
            {
                // Set before anything else, so handlers fired by the steps below return at once
                // instead of working on half-destroyed state.
                m_bShuttingDown = true;

                if(m_VideoConfiguration != null)
                {
                    // Client data is saved while the configuration still exists; the configuration
                    // is nulled near the end.
                    m_VideoConfiguration.SaveClientData();
                }

                // The session is destroyed while its events and the UI controller are still
                // attached, so final statistics can still reach the UI if a client requested them.
                DestroySession();

                // Removing with a new delegate works because delegate equality compares the target
                // object and the method, so these lines detach the handlers added in the
                // constructor.
                NetworkChange.NetworkAddressChanged                 -= new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);
                NetworkChange.NetworkAvailabilityChanged            -= new NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);
                // Remove DrataviaVideo Control Event Handlers

                if (m_Video != null)
                {
                    m_Video.SystemStateEvent                        -= new DrataviaVideo.SystemStateNotification(m_Video_OnSystemStateEvent);
                    m_Video.ActiveCameraChanged                     -= new DrataviaVideo.CameraChangeNotification(m_Video_ActiveCameraChanged);
                    m_Video.CameraConnected                         -= new DrataviaVideo.CameraChangeNotification(m_Video_CameraConnectionChange);
                    m_Video.CameraDisconnected                      -= new DrataviaVideo.CameraChangeNotification(m_Video_CameraConnectionChange);
                    // The library is shut down only after its events are detached, so any state or
                    // camera events it raises on the way down are not delivered here.
                    m_Video.Shutdown(false);
                }

                // Remove UIController Event Handlers

                if (m_UIController != null)
                {
                    m_UIController.OnUIClientConnectionsClosed      -= new UIController.ConnectionEvent(m_UIController_OnUIClientConnectionsClosed);
                    m_UIController.OnUIClientConnectionsCreated     -= new UIController.ConnectionEvent(m_UIController_OnUIClientConnectionsCreated);

                    m_UIController.OnUIListernerConnectionsClosed   -= new UIController.ListenerEvent(m_UIController_OnUIListernerConnectionsClosed);
                    m_UIController.OnUIListernerConnectionCreated   -= new UIController.ListenerEvent(m_UIController_OnUIListernerConnectionCreated);


                    m_UIController.ReleaseUIRequest             -= new UIController.UIShutdownEvent(m_UIController_ReleaseUIRequest);
                    m_UIController.TCreateSession               -= new UIController.TCreateMediaSessionEvent(m_UIController_TCreateSession);
                    m_UIController.TStartMediaSession           -= new UIController.TStartSessionEvent(m_SigController_StartMediaSession);
                    m_UIController.TStopMediaSession            -= new UIController.TStopSessionEvent(m_SigController_StopMediaSession);
                    m_UIController.TTerminateMediaSession       -= new UIController.TTerminateSessionEvent(m_SigController_TerminateMediaSession);
                    m_UIController.TStopMediaSession            -= new UIController.TStopSessionEvent(m_SigController_StopMediaSession);
                    m_UIController.TTerminateMediaSession       -= new UIController.TTerminateSessionEvent(m_SigController_TerminateMediaSession);
                    m_UIController.SendSystemStateRequest       -= new UIController.UIRequestEvent(m_UIController_OnSendSystemStateRequest);
                    m_UIController.UIMediaActionEvent           -= new UIController.MediaActionEvent(m_UIController_UIMediaActionEvent);
                    m_UIController.UISendVideoFastUpdateEvent   -= new UIController.MediaActionEvent(m_UIController_UISendVideoFastUpdateEvent);
                    m_UIController.ModifyBitRate                -= new UIController.ModiifySessionEvent(m_SigController_ModifyBitRateRequest);
                    m_UIController.ModifyFrameRate              -= new UIController.ModiifySessionEvent(m_SigController_ModifyFrameRateRequest);
                    m_UIController.UIShutdownRequest            -= new UIController.UIShutdownEvent(OnUIShutdownRequest);
                    m_UIController.UIVideoWindowUpdate          -= new UIController.UIVideoWindowEvent(m_UIController_UIVideoWindowUpdate);
                    m_UIController.PerformLibraryAction         -= new UIController.PerformVideoLibraryActionEvent(m_UIController_PerformLibraryAction);
                    m_UIController.UIConfigUpdatedEvent         -= new UIController.UIConfigurationUpdated(m_UIController_UIConfigUpdatedEvent);

                    m_UIController.UIClientOptionsUpdate        -= new UIController.UIClientOptionsEvent(m_UIController_UIClientOptionsUpdate);
                    m_UIController.RegisterFinalStatsEvent       -= new UIController.RegisterStatisticsEvent(m_UIController_RegisterFinalStatsEvent);
                    m_UIController.UnRegisterFinalStatsEvent     -= new UIController.RegisterStatisticsEvent(m_UIController_UnRegisterFinalStatsEvent);

                    m_UIController.UISparkRequest                -= new UIController.UISparkMessageRequestEvent(m_UIController_UISparkRequest);


                    // The controller is shut down after all its handlers are removed, so closing
                    // the client connections does not call back into this object. The field is
                    // then cleared.
                    m_UIController.Shutdown();
                    m_UIController = null;
                }

                // Remove Signaling Controller Event Handlers
                if (m_SigController != null)
                {
                    m_SigController.CreateSession               -= new SignalingController.CreateSessionEvent(m_SigController_OnCreateSession);
                    m_SigController.StartMediaSession           -= new SignalingController.StartSessionEvent(m_SigController_StartMediaSession);
                    m_SigController.UpdateMediaSession          -= new SignalingController.StartSessionEvent(m_SigController_UpdateMediaSession);
                    m_SigController.ModifyBitRateRequest        -= new SignalingController.ModifySessionEvent(m_SigController_ModifyBitRateRequest);
                    m_SigController.ModifyFrameRateRequest      -= new SignalingController.ModifySessionEvent(m_SigController_ModifyFrameRateRequest);
                    m_SigController.StopMediaSession            -= new SignalingController.StopMediaSessionEvent(m_SigController_StopMediaSession);
                    m_SigController.TerminateMediaSession       -= new SignalingController.MediaSessionEvent(m_SigController_TerminateMediaSession);
                    m_SigController.SignalingChannelEstablished -= new SignalingController.MediaSessionEvent(m_SigController_SignalingChannelEstablished);
                    m_SigController.PerformVideoFastUpdateRequested -= new SignalingController.MediaSessionEvent(m_SigController_PerformVideoFastUpdateRequested);
                    m_SigController.MediaRegisteredEvent         -= new SignalingController.MediaSessionEvent(m_SigController_MediaRegisteredEvent);
                    m_SigController.LocalMediaMutedEvent         -= new SignalingController.LocalMuteEvent(m_SigController_LocalMediaMutedEvent);

                    m_SigController.LocalChangedMuteStateEvent   -= new SignalingController.ChangedMuteStateEvent(m_SigController_LocalChangedMuteStateEvent);
                    m_SigController.RemoteChangedMuteStateEvent  -= new SignalingController.ChangedMuteStateEvent(m_SigController_ChangedMuteStateEvent);
                    m_SigController.MediaMetricsRequested        -= new SignalingController.MediaMetricsRequestEvent(m_SigController_MediaMetricsRequested);
                    m_SigController.OnConnectionClosed           -= new SignalingController.ConnectionEvent(m_SigController_OnConnectionClosed);
                    m_SigController.OnConnectionCreated          -= new SignalingController.ConnectionEvent(m_SigController_OnConnectionCreated);
                    m_SigController.SigConfigUpdated             -= new SignalingController.SigConfigurationUpdateEvent(m_SigController_OnConfigUpdated);
                    m_SigController.SigSettingsReceived          -= new SignalingController.SigSettingsReceivedEvent(m_SigController_OnUpdatedSettingsReceived);
                    m_SigController.OnSetLoggerComponentSettingsRequest -= new SignalingController.ExternalLoggerEvent(m_SigController_OnSetLoggerComponentSettingsRequest);


                    // Disconnect runs after the handlers are removed, so connection-closed events
                    // it causes never reach this object.
                    m_SigController.Disconnect();
                    m_SigController = null;
                }

                if (m_VideoConfiguration != null)
                {
                    m_VideoConfiguration = null;
                }
                // Public methods that use m_Video, the controllers or the configuration must not
                // be called after this point, because those fields are now null.
                m_Video = null;
                m_VideoSession = null;

                // The logger is terminated last so every step above can still log. An exception in
                // any step skips the remaining steps and is logged by the catch below.
                Logger<etAVCLogCat>.Terminate();
            }
            catch (Exception err)
            {
                LogException(err);
            }
        }
        #endregion

        #region CreateSession()
        /// <summary>
        /// Returns the current session, creating one if none exists. If a destroy-on-idle is
        /// pending, it first waits up to three seconds for the session to go idle, then destroys
        /// the session itself if that has not happened. A new call therefore never reuses a session
        /// that is being stopped.
        /// </summary>
        public VideoSession CreateSession()
        {
            LogDebug("VideoControl::CreateSession()", null);
            // Checked without the lock first, to skip the monitor in the common case. Checked
            // again after the wait, because the idle handler may have destroyed the session in the
            // meantime.
            if (m_bDestroySessionOnIdle && m_VideoSession != null)
            {
                Monitor.Enter(this);
                // Monitor.Wait releases the monitor while waiting. That lets the session-idle
                // handler enter it, destroy the session and call PulseAll. The wait returns on
                // that pulse or after 3000 ms, whichever comes first.
                Monitor.Wait(this, 3 * 1000);
                if (m_bDestroySessionOnIdle && m_VideoSession != null)
                {
                    DestroySession();
                    m_bDestroySessionOnIdle = false;
                }
                // PulseAll wakes any other thread waiting the same way before the monitor is
                // released.
                Monitor.PulseAll(this);
                Monitor.Exit(this);
            }

            LogDebug("VideoControl::CreateSession() - Finished Destroying Idle Session", null);

            if (m_VideoSession == null)
            {
                m_VideoSession = new VideoSession(ref m_Video,ref m_VideoConfiguration);

                // Session events are hooked only when a new session is created. DestroySession
                // removes exactly these three before disposing.
                m_VideoSession.SendRefreshEvent += new VideoSession.SendRefreshRequested(m_VideoSession_SendRefreshEvent);
                m_VideoSession.SessionIdleEvent += new VideoSession.SessionStateEvent(m_VideoSession_SessionIdleEvent);
                m_VideoSession.SessionActiveEvent += new VideoSession.SessionStateEvent(m_VideoSession_SessionActiveEvent);
            }
            LogDebug("VideoControl::CreateSession() - Finished Creating Session - Returning", null);
            return m_VideoSession;
        }

        #endregion

        #region DestroySession()

        /// <summary>
        /// Disposes the current session and clears the field, or does nothing when there is none.
        /// lock(this) is reentrant in .NET, so callers that already hold the monitor (terminate,
        /// CreateSession and the idle handler) do not deadlock.
        /// </summary>
        public void DestroySession()
        {
            try
            {

                lock (this)
                {
                    if (m_VideoSession != null)
                    {
                        // Handlers are detached before disposal, so no refresh, idle or active
                        // event from a session being disposed reaches this object.
                        m_VideoSession.SendRefreshEvent -= new VideoSession.SendRefreshRequested(m_VideoSession_SendRefreshEvent);
                        m_VideoSession.SessionIdleEvent -= new VideoSession.SessionStateEvent(m_VideoSession_SessionIdleEvent);
                        m_VideoSession.SessionActiveEvent -= new VideoSession.SessionStateEvent(m_VideoSession_SessionActiveEvent);

                        VideoStatistics rxStats = new VideoStatistics();
                        VideoStatistics txStats = new VideoStatistics();

                        // Final statistics are logged only when both directions return them. The
                        // && stops early, so Tx statistics are not fetched when Rx fails. The
                        // statistics go to the UI only if a client registered for final
                        // statistics.
                        if (m_VideoSession.GetReceiveFinalStatistics(ref rxStats) &&
                            m_VideoSession.GetTransmitFinalStatistics(ref txStats))
                        {
                            LogDebug("Final Statistics:\n\tRx:\n" + rxStats.DumpStats() + "\n\tTx:\n" + txStats.DumpStats(), null);
                            if (m_bFinalStatsRequest)
                            {
                                m_UIController.SendFinalStatisticsEvent(ref rxStats, ref txStats);
                            }
                        }

                        LogDebug("Destroying Video Session", null);
                        m_VideoSession.Dispose();
                        m_VideoSession = null;
                    }
                }
            }
            catch (Exception err)
            {
                LogException(err);
            }
        }
        #endregion

        //*************************************************************************************************************************
        //
        // Public functions
        //
        //*************************************************************************************************************************

        #region ApplyClientOptions()
        public bool ApplyClientOptions()
        {
            // Selects the network interface first and then the preferred camera. The camera result
            // is ignored, and true is always returned.
            ApplyVideoInterface();
            m_Video.SetSelectedCamera(Options.PreferredCamera);
            return true;
        } 

        /// <summary>
        /// Applies the Spark Configuration options.
        /// </summary>
        /// <returns><c>true</c> if Client options updated successfully otherwise <c>false</c>.</returns>
        public bool ApplySparkOptions(VideoConfiguration oldOptions)
        {
            
            LogDebug("Applying Spark options received", null);

            // The power-line frequency is pushed to the library only when flicker reduction is
            // enabled; otherwise the library keeps its previous value.
            if (m_VideoConfiguration.FlickerReduction)
            {
                SetPowerFreq(m_VideoConfiguration.PowerFreq);
            }

            // Applies the stored QoS settings to the library on every call. FindNextRTPPort may
            // later replace them temporarily while it searches for a port.
            m_Video.VideoQoSInfo                    = m_VideoConfiguration.RetreiveQosInfo();

            // Update the log file configuration to reflect the new settings from the server.
            Logger<etAVCLogCat>.LogFileInstance.FileSizeLimit           = m_VideoConfiguration.MaxLogFileSize * 1024;
            // The same logger properties set in the constructor are updated here on the running
            // logger, so a server change to size, level or file name takes effect at once.
            Logger<etAVCLogCat>.LogFileInstance.LogLevel                = m_VideoConfiguration.LogLevel;
            Logger<etAVCLogCat>.LogFileInstance.CurrentFileName         = m_VideoConfiguration.LogFileName;

            m_Video.EnableDynamicBW                 = m_VideoConfiguration.EnableDynamicBandwidth;
            // VGA people video is enabled if H.264 allows level 1.3 VGA or if H.263-1998 allows
            // VGA at all.
            m_Video.EnableVGAPeople                 = m_VideoConfiguration.EnableH264Format.IsSupported(H264VideoResolutions.etSUPPORTED_LEVEL.eLEVEL_13VGA) ||
                                                      m_VideoConfiguration.EnableH2631998Format.IsSupported(H263VideoResolutions.etSUPPORTED_RESOLUTIONS.eRES_VGA);

            // The 30 fps variant needs either the H.264 VGA30 level or an H.263-1998 VGA minimum
            // picture interval of exactly 1, the shortest interval. A value of 2 or more leaves it
            // off.
            m_Video.EnableVGAPeople30fps            = m_VideoConfiguration.EnableH264Format.IsSupported(H264VideoResolutions.etSUPPORTED_LEVEL.eLEVEL_13VGA30) ||
                                                      (m_VideoConfiguration.EnableH2631998Format.GetSupportedMPI(H263VideoResolutions.etSUPPORTED_RESOLUTIONS.eRES_VGA) == 1);
            // Capabilities are re-sent only when something that affects them changed. Formats are
            // compared through their string forms. A different UserMaxFrameRate also updates the
            // capability manager, and a null oldOptions always counts as a change.
            bool changed                            = false;
            
            if (oldOptions != null)
            {
                // has the supported set of video formats changed?
                if (m_VideoConfiguration.EnableH264Format.ToString()       != oldOptions.EnableH264Format.ToString()      ||
                    m_VideoConfiguration.EnableH2631998Format.ToString()   != oldOptions.EnableH2631998Format.ToString()  ||
                    m_VideoConfiguration.EnableH263Format.ToString()       != oldOptions.EnableH263Format.ToString()      ||
                    m_VideoConfiguration.EnableH261Format.ToString()       != oldOptions.EnableH261Format.ToString())
                {
                    changed = true;
                }
                else
                {
                    // no need to update, but output a log message for debugging purposes
                    LogDebug("Options.EnableH264Format new: " + m_VideoConfiguration.EnableH264Format.ToString() +
                                                    " old: " + oldOptions.EnableH264Format.ToString(), null);
                    LogDebug("Options.EnableH2631998Format new: " + m_VideoConfiguration.EnableH2631998Format.ToString() +
                                                    " old: " + oldOptions.EnableH2631998Format.ToString(), null);
                    LogDebug("Options.EnableH263Format new: " + m_VideoConfiguration.EnableH263Format.ToString() +
                                                    " old: " + oldOptions.EnableH263Format.ToString(), null);
                    LogDebug("Options.EnableH261Format new: " + m_VideoConfiguration.EnableH261Format.ToString() +
                                                    " old: " + oldOptions.EnableH261Format.ToString(), null);
                }

                if (oldOptions.UserMaxFrameRate != m_VideoConfiguration.UserMaxFrameRate)
                {
                    m_CapsManager.UpdateMaxFrameRate(m_VideoConfiguration.UserMaxFrameRate);
                    changed = true;
                }
            }
            else
            {
                changed = true;
            }

            // no sense sending caps if nothing has changed
            if (changed)
            {
                UpdateMediaCapabilities();
            }

            // The interface is re-selected whether or not capabilities changed, and the method
            // returns true in every case.
            ApplyVideoInterface();

            return true;
        }

        /// <summary>
        /// Stores the QoS settings in the configuration and applies the same object to the library
        /// immediately.
        /// </summary>
        public void SetQoSInfo(QoSInfo info)
        {
            m_VideoConfiguration.SaveQosInfo(info);
            m_Video.VideoQoSInfo = info;
        }

        public UInt16 GetLocalRTPPort()
        {
            // Starts the search from freshly retrieved QoS settings rather than from what the
            // library currently holds.
            return FindNextRTPPort(m_VideoConfiguration.RetreiveQosInfo());
        }

        /// <summary>
        /// Asks the session for a local RTP port under the library's current QoS settings. While
        /// the answer is 0, the low UDP bound is raised by 2, applied, and the search recurses.
        /// Example with low 5000 and high 5004: one try under the current settings, then 5002, then
        /// 5004; at 5006, which is above 5004, the saved settings are restored and 0 is returned.
        /// Without a session it returns 0 at once.
        /// </summary>
        private UInt16 FindNextRTPPort(QoSInfo info)
        {
            VideoSession session = CurrentSession;

            if (session == null)
            {
                return 0;
            }

            UInt16 newRTPPort = session.GetLocalRTPPort();
            if (newRTPPort == 0)
            {
                // No available ports in the current range, get the next free range.
                info.UDPPortLow += 2;
                // Past the high bound every range has been tried, so the library gets the saved
                // QoS settings back and 0 signals failure. The create-session handler turns 0 into
                // a failed response.
                if (info.UDPPortLow > info.UDPPortHigh)
                {
                    // cycled through all the available ports - not available
                    m_Video.VideoQoSInfo = m_VideoConfiguration.RetreiveQosInfo();
                    return 0;
                }
                // try again with the updated info.
                m_Video.VideoQoSInfo = info;
                return FindNextRTPPort(info);
            }
            else
            {
                // RTP port found - use it.
                return newRTPPort;
            }
        }

        /// <summary>
        /// Picks the media network interface by trying, in order, the override address, the virtual
        /// IP, the library's current connection and the default interface. Null or non-routable
        /// addresses are skipped, and the first address that SetNetworkConnection accepts ends the
        /// search.
        /// </summary>
        public void ApplyVideoInterface()
        {
            try
            {
                IPAddress connection        = m_Video.GetActiveNetworkConnection();
                IPAddress defaultAddress = Utils.Utils.GetDefaultInterface();
                List<IPAddress> addressTestList = new List<IPAddress>();
                addressTestList.Add(m_VideoConfiguration.OverrideVideoInterface);
                addressTestList.Add(m_VideoConfiguration.VirtualIPAddress);
                addressTestList.Add(connection);
                addressTestList.Add(defaultAddress);

                foreach (IPAddress address in addressTestList)
                { 
                    if (address != null && Utils.Utils.IsRoutableIPAddress(address)) // no sense checking this interface if it's null or not routable
                    {
                        LogDebug("ApplyVideoInterface: Attempting to Set Network Interface :" + address.ToString(),null);
                        if (m_Video.SetNetworkConnection(address))
                        {
                            break; // successfully set the interface, go no further
                        }
                    }
                }
                    
                // The result is read back from the library rather than taken from the loop. If
                // every candidate failed, the previously active connection is kept and recorded;
                // only when the library has none does VideoInterface become IPAddress.None.
                IPAddress finalAddress = m_Video.GetActiveNetworkConnection();
                if (finalAddress != null)
                {
                    LogDebug("ApplyVideoInterface: Successfully Selected Network Interface:" + finalAddress.ToString(),null);

                    m_VideoConfiguration.VideoInterface = finalAddress;
                }
                else
                {
                    LogError("ApplyVideoInterface: Failed to Select a Network Interface: Setting to None", null);
                    m_VideoConfiguration.VideoInterface = IPAddress.None;
                }
            }
            catch (Exception err)
            {
                LogException(err);
            }
        }
        #endregion

        //*************************************************************************************************************************
        //
        // Public video control methods
        //
        //*************************************************************************************************************************

        #region GetCameraList()
        public List<string> GetCameraList()
        {
            return m_Video.GetCameraList();
        } 
        #endregion

        #region SetSelectedCamera(String sName)
        public bool SetSelectedCamera(String sName)
        {
            bool cameraSet = false;

            // On failure, the name the library now reports as active is run through the
            // active-camera handler, so the mute requests and the UI camera event match it. The
            // method then returns false.
            if (!m_Video.SetSelectedCamera(sName))
            {
                LogError("SetSelectedCamera: Failed to Set Selected Camera to: " + sName, null);
                // we failed to set last camera to be selected, instead we're using 'None', so treat as a change.
                m_Video_ActiveCameraChanged(m_Video.GetActiveCamera());
            }
            else
            {
                cameraSet = true;
            }

            return cameraSet;
        }
        #endregion

        #region GetSelectedCamera()
        public String GetSelectedCamera()
        {
            return m_Video.GetSelectedCamera();
        } 
        #endregion

        #region GetActiveCamera()
        public String GetActiveCamera()
        {
            return m_Video.GetActiveCamera();
        } 
        #endregion

        #region HasCameraSelectionFailed()
        public bool HasCameraSelectionFailed()
        {
            // True when the library has no camera selected even though the selected name is a real
            // camera rather than NO_CAMERA_STRING, that is, a requested camera could not be
            // selected.
            return (!IsCameraSelected() && GetSelectedCamera() != VideoConfiguration.NO_CAMERA_STRING);
        }
        #endregion


        #region IsCameraSelected()
        /// <summary>
        /// Method is camera attached to client
        /// </summary>
        /// <returns>true if camera attached otherwise false</returns>
        public bool IsCameraSelected()
        {
            return m_Video.IsCameraSelected();
        }
        #endregion

        #region IsCameraAvailable()
        private bool IsCameraAvailable()
        {
            // Requires more than two entries in the camera list and a preferred camera other than
            // NO_CAMERA_STRING. With exactly two entries this is false whatever the preference.
            return GetCameraList().Count > 2 && Options.PreferredCamera != VideoConfiguration.NO_CAMERA_STRING;
        }
        #endregion

        #region SetPowerFreq(VideoPowerFreq nFreq)
        /// <summary>
        /// Sets the power line frequency used by the video system.
        /// </summary>
        /// <param name="nFreq"></param>
        public void SetPowerFreq(AVCVideoConfiguration.VideoPowerFreq nFreq)
        {
            m_Video.PowerFreq = nFreq;
        } 
        #endregion

        #region SetCPUProirity(AVCVideoConfiguration.VideoCPUPriority nPriority)
        public void SetCPUProirity(AVCVideoConfiguration.VideoCPUPriority nPriority)
        {
            m_Video.CPUPriority = nPriority;
        } 
        #endregion

        #region TxProfileMask()
        public uint TxProfileMask()
        {
            // Keeps only the profile bits that the stream supports and the mask allows. Example:
            // stream bits 0b1011 with mask 0b0110 give 0b0010. With the default mask of
            // uint.MaxValue, the result equals the stream's own bits.
            return m_Video.TxStream.GetProfiles() & m_nTxProfileMask;
        } 
        #endregion

        #region RxProfileMask()
        public uint RxProfileMask()
        {
            return m_Video.RxStream.GetProfiles() & m_nRxProfileMask;
        } 
        #endregion

        #region TxDefaultProfileMask()
        public uint TxDefaultProfileMask()
        {
            // Returns the unmasked profile bits, used to log what the machine supports regardless
            // of the masks.
            return m_Video.TxStream.GetProfiles();
        } 
        #endregion

        #region RxDefaultProfileMask()
        public uint RxDefaultProfileMask()
        {
            return m_Video.RxStream.GetProfiles();
        } 
        #endregion



        //*************************************************************************************************************************
        //
        // Event Handlers - by source;  
        //      SignalingController - events from the client<->server interface
        //      Video Control - Events from the video subsystem (DrataviaVideo.cs)
        //      UIControl - Events from the UI subsystem
        //
        //*************************************************************************************************************************
        void m_Video_OnSystemStateEvent(DrataviaVideo.MC_INIT_RETURN_CODES eventType)
        {
            // Receives each system-state change from the library, or MC_FAILURE from OnMCShutdown.
            // The state is stored before the setup below, so the UI status request reflects it
            // even if that setup throws. MC_SUCCESS brings the streams, interface and camera into
            // use, and any other state clears the library version. The UI and SystemStateEvent
            // subscribers are told last.
            if (m_bShuttingDown)
            {
                return;
            }
            m_eCurrentSystemState = eventType;
           
            if (eventType == DrataviaVideo.MC_INIT_RETURN_CODES.MC_SUCCESS)
            {
                if( m_Video != null && Options != null)
                {
                    // Each MC_SUCCESS reruns the full setup, so a library restart gets streams,
                    // format restrictions and interface selection again.
                    InitializeVideo();
                    ApplyVideoInterface();

                    // Running the camera-change handler with the library's current camera sends
                    // the matching mute or unmute request to the server and the camera event to
                    // the UI, just as a real camera change would.
                    m_Video_ActiveCameraChanged(m_Video.ActiveCameraName);
                    LogNotice("MC profile Mask Rx: " + RxDefaultProfileMask() + " Tx " + TxDefaultProfileMask(), null);
                    Options.VideoLibraryVersion   = m_Video.VersionString;
                    LogNotice("MC Version: " + Options.VideoLibraryVersion, null);

                    uint txMask = TxDefaultProfileMask();
                    uint rxMask = RxDefaultProfileMask();

                    LogDebug("Machine Supports the following profiles:\n" + m_CapsManager.DumpProfiles(txMask, true), null);
                    LogDebug(m_CapsManager.DumpProfiles(rxMask, false),null);
                                        

                    m_Video.UseDefaultVideoRendererNear = MachineData.UseDefaultVideoRendererNear;
                    // Every successful start sets the CPU priority to FAVOR_VIDEO, overriding any
                    // earlier SetCPUProirity call.
                    SetCPUProirity(AVCVideoConfiguration.VideoCPUPriority.FAVOR_VIDEO);
                }
            }
            else if(Options != null)
            {
                // A non-success state clears the version, so the configuration no longer reports a
                // library version.
                Options.VideoLibraryVersion       = null;
            }

            if (m_UIController != null)
            {
                m_UIController.SystemStateChanged(eventType);
            }

            if (SystemStateEvent != null)
            {
                SystemStateEvent(eventType);
            }
        }

        #region m_Video_ActiveCameraChanged(String sCameraName)
        /// <summary>
        /// Active camera has been changed, this method notifies the signaling server and the UI
        /// of the change of active camera.
        /// </summary>
        /// <param name="sCameraName">The camera name</param>
        void m_Video_ActiveCameraChanged(String sCameraName)
        {
            // Runs on camera changes from the library, and also at start-up and after a failed
            // camera selection. With NO_CAMERA_STRING, a running session is muted locally and a
            // video MUTE action with connection and conference -1 goes to the server. A mute media
            // request follows when auto-start is off or no camera is available. Any other name
            // sends an unmute request.
            if (m_bShuttingDown)
            {
                return;
            }

            LogNotice("m_Video_ActiveCameraChanged(" + sCameraName + ")", null);

            if (sCameraName == VideoConfiguration.NO_CAMERA_STRING)
            {
                
                if (m_VideoSession != null)
                {
                    OnMuteMediaSession(true);
                    SessionMediaActionRequest muteRequest               = new SessionMediaActionRequest();
                    muteRequest.mediaType                               = new MediaType.TYPE[1];
                    muteRequest.mediaType[0]                            = MediaType.TYPE.VIDEO;
                    muteRequest.action                                  = MediaAction.TYPE.MUTE;
                    muteRequest.connectionId                            = -1;
                    muteRequest.conferenceId                            = -1;
                    m_SigController.UIMediaActionRequest(muteRequest);
                }

                if (!Options.EnableVideoAutoStart || !IsCameraAvailable())
                {
                    m_SigController.SendMuteMediaRequest();
                }
            }
            else
            {
                // The unmute request is sent for any real camera, whether or not a session exists.
                m_SigController.SendUnMuteMediaRequest();
            }
            

            // The UI gets the camera state event in every case, including NO_CAMERA_STRING.
            VideoCameraStateEvent vcst  = new VideoCameraStateEvent();
            vcst.camera                 = sCameraName;
            vcst.eventType              = "MC Detected Camera change";
            m_UIController.SendEvent(vcst);
 
        }
        #endregion

        #region void m_Video_CameraConnectionChange(String sCameraName)
        void m_Video_CameraConnectionChange(String sCameraName)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (m_UIController != null)
            {
                m_UIController.SendVideoCameraInfoChanged();
            }
                        
        }
        #endregion
        #region m_SigController_MediaSessionStateUpdate(bool bTerminated, VideoCallState txState, VideoCallState rxState)
        void m_SigController_MediaSessionStateUpdate(bool bTerminated, VideoCallState txState, VideoCallState rxState)
        {
        }
        #endregion
        #region m_SigController_ChangedMuteStateEvent(int nConnectionId, int nSessionId, bool bMuted)

        /// <summary>
        /// Mute/unmute state of the remote video stream has changed.
        /// </summary>
        /// <param name="nConnectionId"></param>
        /// <param name="nSessionId"></param>
        /// <param name="bMuted"></param>
        void m_SigController_ChangedMuteStateEvent(int nConnectionId, int nSessionId, bool bMuted)
        {
            // Tells the UI first, then mirrors the remote mute into the Rx media state. This
            // happens only for a receive stream that is not IDLE, so a mute notice never turns a
            // stopped stream into MUTED or ACTIVE.
            if (m_bShuttingDown)
            {
                return;
            }

            if (m_UIController != null)
            {
                m_UIController.IndicateRemoteVideoMuted(nConnectionId, nSessionId, bMuted);
            }

            // update local mute state to ensure mute button state also updated
            if (m_VideoSession != null && m_VideoSession.RxSessionInfo != null && m_VideoSession.RxSessionInfo.MediaState != MediaStates.TYPE.IDLE)
            {
                if (bMuted)
                {
                    m_VideoSession.RxSessionInfo.MediaState = MediaStates.TYPE.MUTED;
                }
                else
                {
                    m_VideoSession.RxSessionInfo.MediaState = MediaStates.TYPE.ACTIVE;
                }
            }
        }

        #endregion
        #region m_SigController_LocalChangedMuteStateEvent(int nConnectionId, int nSessionId, bool bMuted)

        /// <summary>
        /// Mute/unmute state of the local video stream has changed.
        /// </summary>
        /// <param name="nConnectionId"></param>
        /// <param name="nSessionId"></param>
        /// <param name="bMuted"></param>
        void m_SigController_LocalChangedMuteStateEvent(int nConnectionId, int nSessionId, bool bMuted)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (m_UIController != null)
            {
                m_UIController.IndicateVideoMuted(nConnectionId, nSessionId, bMuted);
            }
        }

        #endregion

        #region m_SigController_MediaRegisteredEvent()

        /// <summary>
        /// The server reported media registration, so the current capabilities are pushed again.
        /// </summary>
        void m_SigController_MediaRegisteredEvent()
        {
            if (m_bShuttingDown)
            {
                return;
            }

            UpdateMediaCapabilities();
        }
        #endregion
        #region m_SigController_EndMediaSessionRequest()

        void m_SigController_TerminateMediaSession()
        {
            if (m_bShuttingDown)
            {
                return;
            }

            OnTerminateMediaSession();
        }

        #endregion

        #region sigController_OnConfigUpdated(string sType)

        void m_SigController_OnConfigUpdated(String sType)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            // Maps the configuration category to the setting names it covers and requests their
            // values. A null result means the category is not one the configuration knows, and
            // only an error is logged.
            String[] settingNames = Options.GetSparkConfigurationNames(sType);
            if (settingNames != null)
            {
                m_SigController.SendGetSettingsRequest(settingNames);
            }
            else
            {
                // Bad configuration update request.
                this.LogError("sigController_OnConfigUpdated: Configure Update for unsupported configuration category/type.", null);
            }
        }
        #endregion

        #region m_SigController_OnUpdatedSettingsReceived(Parameter[] newSettings)

        void m_SigController_OnUpdatedSettingsReceived(Parameter[] newSettings)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            ProcessUpdatedSettingsReceived(newSettings);
        }
        #endregion

        #region m_SigController_OnSetLoggerComponentSettingsRequest(BaseMessage msg)

        /// <summary>
        /// Applies the logger settings for the AVC::Core component to this process's logger and
        /// configuration, and forwards the settings for all other components to the UI clients.
        /// </summary>
        void m_SigController_OnSetLoggerComponentSettingsRequest(BaseMessage msg)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            SetLoggerComponentSettingsRequest request = (SetLoggerComponentSettingsRequest)msg;

            // we only want to send back the logger component settings requests from non AVC::Core category
            List<LoggerSettings> sendToUI = new List<LoggerSettings>(request.loggerSettings);
            // removeIndex keeps the position of the last AVC::Core entry. With duplicates, every
            // matching entry is applied in turn, but only that last position is removed from the
            // list forwarded to the UI.
            int removeIndex = -1;
            int index = 0;
            foreach (LoggerSettings setting in request.loggerSettings)
            {
                if (setting.componentName.Equals("AVC::Core"))
                {
                    removeIndex = index;

                    //update the logger for AVC::Core accordingly.
                    Logger<etAVCLogCat>.LogFileInstance.LogLevel = (LEVEL)Enum.Parse(typeof(LEVEL), setting.selectedLogLevel.ToString());
                    // The level is parsed by name from the string form of selectedLogLevel, so the
                    // two enum types must share member names. Enum.Parse throws ArgumentException
                    // for a name that LEVEL lacks, and nothing in this handler catches it.
                    Options.LogLevel            = Logger<etAVCLogCat>.LogFileInstance.LogLevel;
                    List<etAVCLogCat> etLogCat  = new List<etAVCLogCat>();

                    if (setting.selectedLogCategories != null)
                    {
                        foreach (string logCat in setting.selectedLogCategories)
                        {
                            // Categories are parsed by name in the same way. A null category list
                            // yields an empty list rather than keeping the old one.
                            etLogCat.Add((etAVCLogCat)Enum.Parse(typeof(etAVCLogCat), logCat));
                        }
                    }
                    Options.SelectedLogCategories = etLogCat;
                }
                ++index;
            }

            if (removeIndex >= 0)
            {
                sendToUI.RemoveAt(removeIndex);
                request.loggerSettings = sendToUI.ToArray();
            }

            // if we still have some logging categories, then send to UI controller
            if (request.loggerSettings != null  && request.loggerSettings.Length > 0)
            {
                // The remaining settings are sent as a new request with clientId and requestId of
                // -1, after AVC::Core was removed. If nothing remains, nothing is sent.
                SetLoggerComponentSettingsRequest uiRequest = new SetLoggerComponentSettingsRequest();
                uiRequest.loggerSettings = request.loggerSettings;
                uiRequest.clientId  = -1;
                uiRequest.requestId = -1;
                m_UIController.SendRequest(uiRequest);
            }
        }
        #endregion

        #region  public void m_SigController_StopMediaSession(MediaDirection.TYPE eDir)
        void m_SigController_StopMediaSession(MediaDirection.TYPE eDir)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            LogNotice("m_SigController_StopMediaSession - Stopping media " + eDir.ToString(), null);

            OnStopMediaSession(eDir);
        }

        #endregion

        #region public void m_SigController_StartMediaSession(VideoSessionInfo sessionInfo)

        /// <summary>
        /// Starts media for a call, creating a session if needed. Ids still at -1 take the values
        /// from sessionInfo; differing ids only produce a warning, and the stream info is used
        /// anyway. Receive starts only for ACTIVE or MUTED state with accepted capabilities.
        /// Transmit needs receive to be exactly STARTED and at least one profile. Afterwards the Rx
        /// aspect ratio and the negotiated mute states go to the UI.
        /// </summary>
        void m_SigController_StartMediaSession(VideoSessionInfo sessionInfo)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            VideoSession session = CurrentSession;

            if (session == null)
            {
                session = CreateSession();
            }

            if (session.SessionInfo.ConnectionID == -1)
            {
                LogDebug("StartMediaSession - Updating Connection Id to " + sessionInfo.ConnectionID, null);
                session.SessionInfo.ConnectionID = sessionInfo.ConnectionID;
            }
            else if (session.SessionInfo.ConnectionID != sessionInfo.ConnectionID)
            {
                LogWarn("StartMediaSession - Connection IDs do not match (" + session.SessionInfo.ConnectionID + ", " + sessionInfo.ConnectionID + ")", null);
            }

            if (session.SessionInfo.SessionID == -1)
            {
                LogDebug("StartMediaSession - Updating Session Id to " + sessionInfo.SessionID, null);
                session.SessionInfo.SessionID = sessionInfo.SessionID;
            }
            else if (session.SessionInfo.SessionID != sessionInfo.SessionID)
            {
                LogWarn("StartMediaSession - Session IDs do not match (" + session.SessionInfo.SessionID + ", " + sessionInfo.SessionID + ")", null);
            }

            VideoStreamInfo rxInfo = sessionInfo.RxStreamInfo;
            VideoStreamInfo txInfo = sessionInfo.TxStreamInfo;

            if (session != null)
            {
                bool bRxSucceeded = false;
                VideoSession.RxVideoStreamState eRxState = VideoSession.RxVideoStreamState.VIDEO_RECEIVE_IDLE;

                if (rxInfo.MediaState != MediaStates.TYPE.ACTIVE && rxInfo.MediaState != MediaStates.TYPE.MUTED)
                {
                    LogNotice("m_SigController_StartMediaSession: Rx Stream MediaState != Active OR Muted: Not Starting", null);
                }
                else if (m_CapsManager.ProcessCapabilities(ref rxInfo))
                {
                    eRxState = session.StartReceive(rxInfo, false);
                    // Any result other than IDLE or ERROR counts as receive success for logging,
                    // but transmit below requires VIDEO_RECEIVE_STARTED specifically.
                    if (eRxState != VideoSession.RxVideoStreamState.VIDEO_RECEIVE_IDLE &&
                        eRxState != VideoSession.RxVideoStreamState.VIDEO_RECEIVE_ERROR)
                    {
                        bRxSucceeded = true;
                    }
                }

                if (!bRxSucceeded)
                {
                    LogError("m_SigController_StartMediaSession: Error Processing/Starting Receive Stream", null);
                }

                if (txInfo.MediaState != MediaStates.TYPE.ACTIVE && txInfo.MediaState != MediaStates.TYPE.MUTED)
                {
                    LogNotice("m_SigController_StartMediaSession: Tx Stream MediaState != Active OR Muted: Not Starting", null);
                }
                else if (eRxState == VideoSession.RxVideoStreamState.VIDEO_RECEIVE_STARTED && txInfo.ProfileList.Count > 0)
                {
                    // Only attempt to start the transmit stream if the receive stream was started.
                    bool bTxSucceeded = false;
                    if (m_CapsManager.ProcessCapabilities(ref txInfo))
                    {
                        VideoSession.TxVideoStreamState eTxState = session.StartTransmit(txInfo);

                        // STARTED_RO counts as a failure, like ERROR and IDLE, so it is logged as
                        // an error.
                        if (eTxState != VideoSession.TxVideoStreamState.VIDEO_TRANSMIT_ERROR &&
                            eTxState != VideoSession.TxVideoStreamState.VIDEO_TRANSMIT_IDLE &&
                            eTxState != VideoSession.TxVideoStreamState.VIDEO_TRANSMIT_STARTED_RO)
                        {
                            bTxSucceeded = true;
                        }
                    }
                    if (!bTxSucceeded)
                    {
                        LogError("m_SigController_StartMediaSession: Error Processing/Starting Transmit Stream", null);
                    }
                }

                int width = 0; 
                int height = 0;
                // The native size is reduced by its highest common factor before being sent.
                // Example: 640 by 480 has factor 160 and becomes 4 by 3, and 352 by 288 has factor
                // 32 and becomes 11 by 9. A factor of 0 leaves the size unreduced.
                if (session.GetRxNativeWindowSize(out width, out height))
                {
                    AspectRatioChangedEvent arce = new AspectRatioChangedEvent();
                    int commonFactor = Utils.Utils.HighestCommonFactor(width, height);
                    if (commonFactor != 0)
                    {
                        // we don't want to send the calculated lowest common factor if it returns 0
                        // as it causes problems with the AVC_UI
                        height /= commonFactor;
                        width  /= commonFactor;
                    }
                    arce.ratio              = new AspectRatio();
                    arce.ratio.height       = height;
                    arce.ratio.width        = width;
                    m_UIController.SendEvent(arce);
                }
                // Runs even when neither stream started, so the UI mute indicators always follow
                // the session's info after a start request.
                ApplyRemoteMuteState(session);                    
            }
        }

        #endregion

        #region public void m_SigController_UpdateMediaSession(VideoSessionInfo sessionInfo)

        /// <summary>
        /// Applies a renegotiated call to the existing session, and does nothing when there is
        /// none. Unlike the start handler, it skips null or invalid stream info, restarts receive
        /// only for ACTIVE (not MUTED), and takes the aspect ratio from the Tx native window.
        /// </summary>
        void m_SigController_UpdateMediaSession(VideoSessionInfo sessionInfo)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            VideoSession session = CurrentSession;
            if (session != null)
            {
                if (session.SessionInfo.ConnectionID == -1)
                {
                    LogDebug("UpdateMediaSession - Updating Connection Id to " + sessionInfo.ConnectionID, null);
                    session.SessionInfo.ConnectionID = sessionInfo.ConnectionID;
                    // When the connection id is learned here for the first time, the UI at once
                    // gets a video-active call state carrying it.
                    m_VideoSession_SessionActiveEvent();
                }
                else if (session.SessionInfo.ConnectionID != sessionInfo.ConnectionID)
                {
                    LogWarn("UpdateMediaSession - Connection IDs do not match (" + session.SessionInfo.ConnectionID + ", " + sessionInfo.ConnectionID + ")", null);
                }

                if (session.SessionInfo.SessionID == -1)
                {
                    LogDebug("UpdateMediaSession - Updating Session Id to " + sessionInfo.SessionID, null);
                    session.SessionInfo.SessionID = sessionInfo.SessionID;
                }
                else if (session.SessionInfo.SessionID != sessionInfo.SessionID)
                {
                    LogWarn("UpdateMediaSession - Session IDs do not match (" + session.SessionInfo.SessionID + ", " + sessionInfo.SessionID + ")", null);
                }


                VideoStreamInfo rxInfo = sessionInfo.RxStreamInfo;
                VideoStreamInfo txInfo = sessionInfo.TxStreamInfo;

                VideoSession.RxVideoStreamState eRxState = VideoSession.RxVideoStreamState.VIDEO_RECEIVE_IDLE;

                if (rxInfo != null && rxInfo.IsValid())
                {
                    bool bSucceeded = false;

                    if (rxInfo.MediaState != MediaStates.TYPE.ACTIVE)
                    {
                        LogNotice("m_SigController_UpdateMediaSession: Rx Stream MediaState != Active: Not Starting", null);
                    }
                    else if (m_CapsManager.ProcessCapabilities(ref rxInfo))
                    {
                        eRxState = session.StartReceive(rxInfo, false);
                        if (eRxState != VideoSession.RxVideoStreamState.VIDEO_RECEIVE_IDLE &&
                            eRxState != VideoSession.RxVideoStreamState.VIDEO_RECEIVE_ERROR)
                        {
                            bSucceeded = true;
                        }
                    }

                    if (!bSucceeded)
                    {
                        LogError("m_SigController_UpdateMediaSession: Error Processing/Starting Receive Stream", null);
                    }
                }

                if (txInfo != null && txInfo.IsValid())
                {
                    if (txInfo.MediaState != MediaStates.TYPE.ACTIVE && txInfo.MediaState != MediaStates.TYPE.MUTED)
                    {
                        LogNotice("m_SigController_StartMediaSession: Tx Stream MediaState != Active OR Muted: Not Starting", null);
                    }
                    else if (eRxState == VideoSession.RxVideoStreamState.VIDEO_RECEIVE_STARTED && txInfo.ProfileList.Count > 0)
                    {
                        // Only attempt to start the transmit stream if the receive stream was started.
                        bool bSucceeded = false;

                        if (m_CapsManager.ProcessCapabilities(ref txInfo))
                        {
                            VideoSession.TxVideoStreamState eTxState = session.StartTransmit(txInfo);

                            if (eTxState != VideoSession.TxVideoStreamState.VIDEO_TRANSMIT_ERROR &&
                                eTxState != VideoSession.TxVideoStreamState.VIDEO_TRANSMIT_IDLE &&
                                eTxState != VideoSession.TxVideoStreamState.VIDEO_TRANSMIT_STARTED_RO)
                            {
                                bSucceeded = true;
                            }
                        }

                        if (!bSucceeded)
                        {
                            LogError("m_SigController_UpdateMediaSession: Error Processing/Starting Transmit Stream - Muting Stream", null);
                        }
                    }
                }

                int nWidth = 0;
                int nHeight = 0;
                if (session.GetTxNativeWindowSize(out nWidth, out nHeight))
                {
                    AspectRatioChangedEvent arce = new AspectRatioChangedEvent();
                    int commonFactor = Utils.Utils.HighestCommonFactor(nWidth, nHeight);
                    if (commonFactor != 0)
                    {
                        // we don't want to send the calculated lowest common factor if it returns 0
                        // as it causes problems with the AVC_UI
                        nHeight /= commonFactor;
                        nWidth /= commonFactor;
                    }
                    arce.ratio = new AspectRatio();
                    arce.ratio.height = nHeight;
                    arce.ratio.width = nWidth;
                    m_UIController.SendEvent(arce);
                }
                ApplyRemoteMuteState(session);                    
            }
        }

        #endregion

        #region void m_SigController_ModifyBitRateRequest(UInt32 nRate)

        /// <summary>
        /// Changes the current amount of data allocated to the transmit stream (Tx bandwidth).
        /// </summary>
        /// <param name="nRate"></param>
        void m_SigController_ModifyBitRateRequest(UInt32 nRate)
        {
            // Sets the session's Tx bitrate. With no session the value is dropped, not stored for
            // later. UI ModifyBitRate requests also arrive here.
            if (m_bShuttingDown)
            {
                return;
            }

            VideoSession session = CurrentSession;
            if (session != null)
            {
                session.TxBitRate = nRate;
                
            }
        }

        #endregion

        #region m_SigController_ModifyFrameRateRequest(UInt32 nRate)

        /// <summary>
        /// Changes the current local/tx frame rate.
        /// </summary>
        /// <param name="nRate"></param>
        void m_SigController_ModifyFrameRateRequest(UInt32 nRate)
        {
            // Same pattern for the Tx frame rate, also reached from UI ModifyFrameRate requests;
            // with no session the value is dropped.
            if (m_bShuttingDown)
            {
                return;
            }

            VideoSession session = CurrentSession;
            if (session != null)
            {
                session.TxFrameRate = nRate;
            }

        }

        #endregion

        #region private void m_SigController_OnCreateSession(CreateSessionRequest sessionRequest)

        /// <summary>
        /// UI clients get the create-session response through the UI controller, while the
        /// signaling variant below answers through the signaling controller. Both run the same
        /// creation code.
        /// </summary>
        void m_UIController_TCreateSession(CreateMediaSessionRequest sessionRequest)
        {
            m_SigController_OnCreateSession(sessionRequest, m_UIController.SendResponse);
        }

        void m_SigController_OnCreateSession(CreateMediaSessionRequest sessionRequest)
        {
            m_SigController_OnCreateSession(sessionRequest, m_SigController.SendResponse);
        }

        /// <summary>Creates the session and answers the request through sendResponse, to the side that asked.</summary>
        void m_SigController_OnCreateSession(CreateMediaSessionRequest sessionRequest, Action<BaseResponse, BaseRequest> sendResponse)
        {
            // During shutdown no response is sent at all, to either side.
            if (m_bShuttingDown)
            {
                return;
            }

            LogDebug("sigController_OnCreateSession: Creating Video Session", null);

            // CreateSession may block for up to three seconds while a previous session finishes
            // stopping.
            CreateSession();
            LogDebug("sigController_OnCreateSession: Successfully Creating Video Session", null);

            // A port of 0 means FindNextRTPPort found none; the failure response is sent and the
            // newly created session stays in place. A port outside VideoRTPPortLow to
            // VideoRTPPortLow plus VideoRTPPortRange, inclusive, is only logged and still offered.
            // Example: low 5000 and range 100 give 5100, so 5100 passes and 5102 is logged.
            UInt16 rtpPort = GetLocalRTPPort();
            int maxPort = m_VideoConfiguration.VideoRTPPortLow + m_VideoConfiguration.VideoRTPPortRange;
            if (rtpPort <= 0)
            {
                LogError("Invalid Video RTP Port " + rtpPort, null);
                CreateMediaSessionResponse failedResponse  = new CreateMediaSessionResponse();
                failedResponse.statusCode                  = (int)eReturnCode.RC_FAILED;
                sendResponse(failedResponse, sessionRequest);
                return;
            }
            else if (rtpPort < m_VideoConfiguration.VideoRTPPortLow || rtpPort > maxPort)
            {
                LogError("RTP Port chosen " + rtpPort + " not in the Required port range: " + m_VideoConfiguration.VideoRTPPortLow + ":" + maxPort, null);
            }
            

            // The session starts ACTIVE unless auto-start is off or no camera is available, and in
            // addition one of these holds: two or fewer cameras listed, no camera selected, or a
            // failed selection. Example: auto-start off with three cameras and a working selection
            // stays ACTIVE. Auto-start on with only two cameras listed becomes MUTED, and the
            // session is muted locally.
            MediaStates.TYPE muteState = MediaStates.TYPE.ACTIVE;
            if (!Options.EnableVideoAutoStart || !IsCameraAvailable())
            {
                // create session with mute enabled - so we don't auto start the video Stream
                // if camera active or only 'no camera' is present force the mute state - just indicate it.
                if (GetCameraList().Count <= 2 || GetSelectedCamera() == VideoConfiguration.NO_CAMERA_STRING
                    || HasCameraSelectionFailed())
                {
                    muteState = MediaStates.TYPE.MUTED;
                    OnMuteMediaSession(true);
                }
            }

            CreateMediaSessionResponse response         = new CreateMediaSessionResponse();
            response.mediaInfoIn                        = new MediaInformation[1];
            response.mediaInfoIn[0]                     = new MediaInformation();
            response.mediaInfoIn[0].mediaType           = MediaType.TYPE.VIDEO;
            response.mediaInfoIn[0].mediaState          = muteState;
            response.mediaInfoIn[0].localRtpPort        = rtpPort;
            response.mediaInfoIn[0].localIPAddress      = m_VideoConfiguration.VideoInterface.ToString();
            response.mediaInfoIn[0].protocol            = "RTP";

            response.statusCode                         = (int)eReturnCode.RC_SUCCESS; // success - send error information if failure
            LogDebug("sigController_OnCreateSession: Sending CreateMediaSessionResponse", null);
            sendResponse(response,sessionRequest);
        }
        #endregion

        #region m_SigController_SignalingChannelEstablished()

        void m_SigController_SignalingChannelEstablished()
        {
            if (m_bShuttingDown)
            {
                return;
            }

            LogDebug("RegisterMediaCapabilities",null);
            // Registers the current Rx formats once the signaling channel is up. Later changes go
            // through SetMediaCapabilities in UpdateMediaCapabilities.
            m_SigController.RegisterMediaCapabilities(m_CapsManager.GetCurrentRxMediaFormats());
        }
        #endregion

        #region m_SigController_MediaMetricsRequested

        /// <summary>
        /// Answers a metrics request from the server. Rx addresses are seen from the receive side:
        /// the source is the remote peer from TxSessionInfo, and the destination is the local video
        /// interface with the Rx RTP port. Tx mirrors that. A response is always sent: either
        /// filled in, or RC_FAILED with a reason.
        /// </summary>
        void m_SigController_MediaMetricsRequested(GetRemoteAdaptorMetricsRequest request)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            GetRemoteAdaptorMetricsResponse response = new GetRemoteAdaptorMetricsResponse();
            try
            {
                if (m_VideoSession != null)
                {
                    VideoStatistics rxStatistics    = new VideoStatistics();
                    VideoStatistics txStatistics    = new VideoStatistics();
                    m_VideoSession.GetReceiveCurrentStatistics(ref rxStatistics);
                    m_VideoSession.GetTransmitCurrentStatistics(ref txStatistics);

                    // create empty space where you can set a value to -1 if you cannot retrive a certain piece of information
                    response.videoMediaMetrics                                              = new VideoMediaMetrics();
                    response.videoMediaMetrics.sessionMetrics                               = new SessionMediaMetrics();
                    response.videoMediaMetrics.sessionMetrics.RTT                           = -1;
                    response.videoMediaMetrics.sessionMetrics.VLAN                          = -1;

                    response.videoMediaMetrics.rxMetrics                                    = new VideoRxMediaMetrics();
                    response.videoMediaMetrics.rxMetrics.octetLoss                          = rxStatistics.LostOctects;
                    response.videoMediaMetrics.rxMetrics.commonRx                           = new CommonRxMediaMetrics();
                    response.videoMediaMetrics.rxMetrics.commonRx.jitter                    = rxStatistics.Jitter;
                    response.videoMediaMetrics.rxMetrics.commonRx.jitterBufferSize          = -1;
                    response.videoMediaMetrics.rxMetrics.commonRx.oneWayNetworkDelay        = rxStatistics.Latency;
                    response.videoMediaMetrics.rxMetrics.commonRx.packetizationDelay        = -1;
                    response.videoMediaMetrics.rxMetrics.commonRx.packetLossTotal           = rxStatistics.LostPackets;

                    response.videoMediaMetrics.rxMetrics.commonRxTx                         = new CommonRxTxMediaMetrics();
                    response.videoMediaMetrics.rxMetrics.commonRxTx.actualBitRate           = rxStatistics.ActualBitRate;
                    response.videoMediaMetrics.rxMetrics.commonRxTx.targetBitRate           = rxStatistics.TargetBitRate;
                    response.videoMediaMetrics.rxMetrics.commonRxTx.encryption              = EncryptionConfig.TYPE.NONE;
                    response.videoMediaMetrics.rxMetrics.commonRxTx.packetCount             = rxStatistics.PacketsRT;
                    response.videoMediaMetrics.rxMetrics.commonRxTx.rtcpPacketCount         = -1;
                    if (m_VideoSession.TxSessionInfo != null)
                    {
                        response.videoMediaMetrics.rxMetrics.commonRxTx.srcAddrIP               = m_VideoSession.TxSessionInfo.m_RemoteIP.ToString();
                        response.videoMediaMetrics.rxMetrics.commonRxTx.srcAddrPort             = (ushort)m_VideoSession.TxSessionInfo.m_nRTPPort;
                    }
                    else
                    {
                        response.videoMediaMetrics.rxMetrics.commonRxTx.srcAddrIP               = IPAddress.Any.ToString();
                        response.videoMediaMetrics.rxMetrics.commonRxTx.srcAddrPort             = (ushort)0;
                    }

                    if (Options.VideoInterface != null)
                    {
                        response.videoMediaMetrics.rxMetrics.commonRxTx.destAddrIP              = Options.VideoInterface.ToString();
                    }
                    else
                    {
                        response.videoMediaMetrics.rxMetrics.commonRxTx.destAddrIP = IPAddress.Any.ToString();
                    }

                    if (m_VideoSession.RxSessionInfo != null)
                    {
                        response.videoMediaMetrics.rxMetrics.commonRxTx.destAddrPort = (ushort)m_VideoSession.RxSessionInfo.m_nRTPPort; 
                    }
                    else
                    {
                        response.videoMediaMetrics.rxMetrics.commonRxTx.destAddrPort = (ushort)0;
                    }

                    
                    // find the selected media format.
                    if (m_VideoSession.RxSessionInfo != null)
                    {
                        // Picks the profile whose codec matches the codec reported by the Rx
                        // statistics. If none matches, or there is no Rx session info, a format
                        // built from the statistics' codec and description is used instead.
                        for (int index = 0; index < m_VideoSession.RxSessionInfo.ProfileList.Count; ++index)
                        {
                            MediaFormat mediaFormat = m_VideoSession.RxSessionInfo.ProfileList[index].Format;

                            if (mediaFormat.codec == rxStatistics.VideoCodec)
                            {
                                response.videoMediaMetrics.rxMetrics.commonRxTx.mediaFormat = mediaFormat;
                                break;
                            }     
                        
                        }
                    }
                    if (response.videoMediaMetrics.rxMetrics.commonRxTx.mediaFormat == null)
                    {
                        // no media format found - just use the straight codec stuff.
                        MediaFormat defaultMediaFormat = new MediaFormat();
                        defaultMediaFormat.codec = rxStatistics.VideoCodec;
                        defaultMediaFormat.codecString = rxStatistics.VideoCodecDescription;
                        response.videoMediaMetrics.rxMetrics.commonRxTx.mediaFormat = defaultMediaFormat;
                    }
                    
                    if (m_VideoSession.RxSessionInfo != null)
                    {
                        response.videoMediaMetrics.rxMetrics.commonRxTx.mediaState = m_VideoSession.RxSessionInfo.MediaState; 
                    } 
                    else 
                    {
                        response.videoMediaMetrics.rxMetrics.commonRxTx.mediaState = MediaStates.TYPE.IDLE;
                    }
                    response.videoMediaMetrics.rxMetrics.videoOnlyRxTx                                  = new SpecificVideoRxTxMetrics();
                    response.videoMediaMetrics.rxMetrics.videoOnlyRxTx.actualFrameRate                  = rxStatistics.ActualFrameRate;
                    response.videoMediaMetrics.rxMetrics.videoOnlyRxTx.targetFrameRate                  = rxStatistics.TargetFramerate;
                    // Rx reports the fast updates performed locally at the far end's request,
                    // while Tx below reports the requests sent to the far end.
                    response.videoMediaMetrics.rxMetrics.videoOnlyRxTx.fastUpdateCount                  = m_VideoSession.VideoFastUpdatePerformed;
                    response.videoMediaMetrics.rxMetrics.videoOnlyRxTx.octetCount                       = rxStatistics.OctectsRT;


                    // Tx Metrics will work slightly differently as it needs a a fixed list of fields - whereas the Rx stuff just has the Remote IP address.
                    response.videoMediaMetrics.txMetrics                                                = new VideoTxMediaMetrics();
                    response.videoMediaMetrics.txMetrics.commonTx                                       = new CommonTxMediaMetrics();
                    response.videoMediaMetrics.txMetrics.commonTx.rtp8021pTag                           = Options.Layer2PriorityForVideo;
                    response.videoMediaMetrics.txMetrics.commonTx.rtpDSCPVal                            = Options.DSCPForVideo;

                    response.videoMediaMetrics.txMetrics.commonRxTx                                     = new CommonRxTxMediaMetrics();
                    response.videoMediaMetrics.txMetrics.commonRxTx.actualBitRate                       = txStatistics.ActualBitRate;
                    response.videoMediaMetrics.txMetrics.commonRxTx.targetBitRate                       = txStatistics.TargetBitRate;
                    response.videoMediaMetrics.txMetrics.commonRxTx.encryption                          = EncryptionConfig.TYPE.NONE;
                    response.videoMediaMetrics.txMetrics.commonRxTx.packetCount                         = txStatistics.PacketsRT;
                    response.videoMediaMetrics.txMetrics.commonRxTx.rtcpPacketCount                     = -1;
                    
                    if (Options.VideoInterface != null)
                    {
                        // use the one from the SIP class as it will be broken up per SIP call, and this one
                        // only remembers the last network adapter passed to the MC
                        response.videoMediaMetrics.txMetrics.commonRxTx.srcAddrIP               = Options.VideoInterface.ToString();
                    }
                    else
                    {
                        response.videoMediaMetrics.txMetrics.commonRxTx.srcAddrIP               = IPAddress.Any.ToString();
                    }

                    // The local Tx source port is taken from the Rx session info, the same value
                    // reported as the Rx destination port.
                    if (m_VideoSession.RxSessionInfo != null)
                    {
                        response.videoMediaMetrics.txMetrics.commonRxTx.srcAddrPort             = (ushort)m_VideoSession.RxSessionInfo.m_nRTPPort;
                    }
                    else
                    {
                        response.videoMediaMetrics.txMetrics.commonRxTx.srcAddrPort             = (ushort)0;
                    }

                    // use the remote IP from the SIP class as it will be accurate
                    if (m_VideoSession.TxSessionInfo != null)
                    {
                        response.videoMediaMetrics.txMetrics.commonRxTx.destAddrIP              = m_VideoSession.TxSessionInfo.m_RemoteIP.ToString();
                        response.videoMediaMetrics.txMetrics.commonRxTx.destAddrPort            = (ushort)m_VideoSession.TxSessionInfo.m_nRTPPort;
                    }
                    else
                    {
                        response.videoMediaMetrics.txMetrics.commonRxTx.destAddrIP              = IPAddress.Any.ToString();
                        response.videoMediaMetrics.txMetrics.commonRxTx.destAddrPort            = (ushort)0;
                    }

                    // find the selected media format.
                    if (m_VideoSession.TxSessionInfo != null)
                    {
                        for (int index = 0; index < m_VideoSession.TxSessionInfo.ProfileList.Count; ++index)
                        {
                            MediaFormat mediaFormat = m_VideoSession.TxSessionInfo.ProfileList[index].Format;

                            if (mediaFormat.codec == txStatistics.VideoCodec)
                            {
                                response.videoMediaMetrics.txMetrics.commonRxTx.mediaFormat = mediaFormat;
                                break;
                            }
                        }
                    }

                    if (response.videoMediaMetrics.txMetrics.commonRxTx.mediaFormat == null)
                    {
                        // no media format found - just use the straight codec stuff.
                        MediaFormat defaultMediaFormat = new MediaFormat();
                        defaultMediaFormat.codec = txStatistics.VideoCodec;
                        defaultMediaFormat.codecString = txStatistics.VideoCodecDescription;
                        response.videoMediaMetrics.txMetrics.commonRxTx.mediaFormat = defaultMediaFormat;
                    }

                    if (m_VideoSession.TxSessionInfo != null)
                    {
                        response.videoMediaMetrics.txMetrics.commonRxTx.mediaState = m_VideoSession.TxSessionInfo.MediaState;
                    }
                    else
                    {
                        response.videoMediaMetrics.txMetrics.commonRxTx.mediaState = MediaStates.TYPE.IDLE;
                    }
                    
                    response.videoMediaMetrics.txMetrics.videoOnlyRxTx                                  = new SpecificVideoRxTxMetrics();
                    response.videoMediaMetrics.txMetrics.videoOnlyRxTx.actualFrameRate                  = txStatistics.ActualFrameRate;
                    response.videoMediaMetrics.txMetrics.videoOnlyRxTx.fastUpdateCount                  = m_VideoSession.VideoFastUpdateRequested;
                    response.videoMediaMetrics.txMetrics.videoOnlyRxTx.targetFrameRate                  = txStatistics.TargetFramerate;
                    response.videoMediaMetrics.txMetrics.videoOnlyRxTx.octetCount                       = txStatistics.OctectsRT;
                }
                else
                {
                    // no session info available - this case probably shouldn't happen.
                    response.audioMediaMetrics  = null;
                    response.videoMediaMetrics  = null;
                    response.statusCode         = (int)eReturnCode.RC_FAILED;
                    response.reason             = "No active session";
                }
            }
            catch (Exception err)
            {
                // Any exception, including one from a statistics call, discards the partial
                // metrics and turns the response into a failure carrying the exception message.
                LogException(err);
                response.audioMediaMetrics      = null;
                response.videoMediaMetrics      = null;
                response.statusCode             = (int)eReturnCode.RC_FAILED;
                response.reason                 = "Error retreiving statistics:" + err.Message;
            }
            // Sent outside the try, so the server gets an answer even after an exception.
            m_SigController.SendResponse(response, request);
        }

        #endregion

        #region m_SigController_OnConnectionClosed()

        /// <summary>
        /// Only notifies external subscribers with a text message; the session is left running.
        /// </summary>
        void m_SigController_OnConnectionClosed()
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (SigConnectNotification != null)
            {
                SigConnectNotification("Disconnected");
            }
        }

        #endregion

        #region m_SigController_OnConnectionCreated()
        void m_SigController_OnConnectionCreated()
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (SigConnectNotification != null)
            {
                // The server endpoint is shown as address:port, or as Unspecified when the
                // controller returns none.
                IPEndPoint remoteEndpoint = m_SigController.GetSignalingAddress();
                String remoteConnection = "Unspecified";
                if (remoteEndpoint != null)
                {
                    remoteConnection = remoteEndpoint.Address.ToString() + ":" + remoteEndpoint.Port.ToString();
                }
                SigConnectNotification("Connected to " + remoteConnection);
            }
            // Logger registration happens on every new connection, even when nobody subscribes to
            // SigConnectNotification.
            m_SigController.RegisterLogger();
        }
        #endregion

        #region m_SigController_PerformVideoFastUpdateRequested()

        /// <summary>
        /// The far end asked for a fast update, so the local session performs one; the count
        /// appears in the Rx metrics.
        /// </summary>
        void m_SigController_PerformVideoFastUpdateRequested()
        {
            if (m_bShuttingDown)
            {
                return;
            }

            VideoSession session = CurrentSession;
            if (session != null)
            {
                session.PerformVideoFastUpdate();
            }
        }
        #endregion

        #region m_SigController_LocalMediaMutedEvent(BaseRequest request,bool bMuted)

        void m_SigController_LocalMediaMutedEvent(XML.BaseRequest request,bool bMuted)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            // The defaults describe failure. Only a successful mute or unmute of an existing
            // session switches them to success with an empty reason. reasonVideoSpecified is
            // always true, so the video reason is present in both outcomes.
            eReturnCode eResult             = eReturnCode.RC_FAILED;
            bool bReasonPresent             = true;
            string eError                   = "Failed to change stream mute state";
            eReturnCode eStatus             = eReturnCode.RC_FAILED;
            if (OnMuteMediaSession(bMuted))
            {
                eResult                     = eReturnCode.RC_SUCCESS;
                eStatus                     = eReturnCode.RC_SUCCESS;
                eError                      = "";
            }
            else
            {
                LogError("m_SigController_LocalMediaMutedEvent: Failed to change media stream mute state", null);
            }

            // The response type follows the runtime type of the request. Any other request type
            // still changes the mute state but gets no response.
            if (request is MuteMediaRequest)
            {
                MuteMediaResponse response  = new MuteMediaResponse();
                response.reasonVideo        = (int)eResult;
                response.reasonVideoSpecified = bReasonPresent;
                response.statusCode         = (int)eStatus;
                response.reason             = eError;

                m_SigController.SendResponse(response,request);

            }
            else if (request is UnMuteMediaRequest)
            {
                UnMuteMediaResponse response    = new UnMuteMediaResponse();
                response.reasonVideo            = (int)eResult;
                response.reasonVideoSpecified   = bReasonPresent;
                response.statusCode             = (int)eStatus;
                response.reason                 = eError;
                m_SigController.SendResponse(response,request);
            }
        }

        #endregion

        #region m_UIController_OnSendSystemStateRequest(BaseRequest request)

        void m_UIController_OnSendSystemStateRequest(BaseRequest request)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            // Called from the UI - Send back the current video system state
            GetAVCStatusResponse response   = new GetAVCStatusResponse();

            // With no signaling endpoint, the status reports IPAddress.None and port 0.
            IPEndPoint remoteEndpoint    = m_SigController.GetSignalingAddress();
            if (remoteEndpoint == null)
            {
                remoteEndpoint = new IPEndPoint(IPAddress.None,0);
            }

            response.signalingIP            = remoteEndpoint.Address.ToString();
            response.signalingPort          = remoteEndpoint.Port;
            response.uiListenIP             = m_VideoConfiguration.AVCListenIP.ToString();
            response.uiListenPort           = m_VideoConfiguration.AVCListenPort;

            List<IPEndPoint> connections    = m_UIController.GetClientList();

            response.uiClients              = new SocketAddr[connections.Count];
            for (int index = 0; index < connections.Count; ++index)
            {
                SocketAddr addr             = new SocketAddr();
                addr.ipAddress              = connections[index].Address.ToString();
                addr.port                   = connections[index].Port;
                response.uiClients[index]   = addr;
            }
            response.videoInterfaceIP       = m_VideoConfiguration.VideoInterface.ToString();

            // FAIL_NO_RETRY, FAILURE and SHUTDOWN_FAILURE all map to FAILED, and SHUTDOWN maps to
            // IDLE. A code outside these cases leaves videoSystemState at its default.
            switch (m_eCurrentSystemState)
            {
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_SUCCESS:
                    response.videoSystemState = VideoSystemState.TYPE.ACTIVE;
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_STARTING: 
                    response.videoSystemState = VideoSystemState.TYPE.STARTING;
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_FAIL_NO_RETRY: 
                    response.videoSystemState = VideoSystemState.TYPE.FAILED;
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_FAILURE: 
                    response.videoSystemState = VideoSystemState.TYPE.FAILED;
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_SHUTDOWN:
                    response.videoSystemState = VideoSystemState.TYPE.IDLE;
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_SHUTDOWN_FAILURE:
                    response.videoSystemState = VideoSystemState.TYPE.FAILED;
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_UNKNOWN:
                    response.videoSystemState = VideoSystemState.TYPE.UNDEFINED;
                    break;
            }

            response.signalingState = m_SigController.GetSignalingState();

            response.statusCode = (int)eReturnCode.RC_SUCCESS;
            m_UIController.SendResponse(response,request);
        } 
        #endregion

        #region m_UIController_UIMediaActionEvent(SessionMediaActionRequest requestMsg)

        /// <summary>
        /// A negative connection id only produces a warning. Local action is taken only if VIDEO is
        /// among the media types: MUTE and UNMUTE change the local mute, STOP stops both
        /// directions, and other actions do nothing. The UI always gets a success response,
        /// whatever the local result, and the request is then forwarded.
        /// </summary>
        void m_UIController_UIMediaActionEvent(SessionMediaActionRequest requestMsg)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (requestMsg.connectionId < 0)
            {
                LogWarn("m_UIController_UIMediaActionEvent SessionMediaActionRequest(Action=" + requestMsg.action +") received from UI without a Valid Connection Id", null);
            }


            if(Array.IndexOf(requestMsg.mediaType, MediaType.TYPE.VIDEO) >= 0)
            {
                switch (requestMsg.action)
                {
                    case MediaAction.TYPE.MUTE:
                    case MediaAction.TYPE.UNMUTE:
                        bool bMuted = requestMsg.action == MediaAction.TYPE.MUTE;
                        OnMuteMediaSession(bMuted);
                        break;
                    case MediaAction.TYPE.STOP:
                        OnStopMediaSession(MediaDirection.TYPE.BOTH);
                        break;
                }
            }
            // answered before it is forwarded: forwarding clears its client and request ids
            m_UIController.SendResponse(new SessionMediaActionResponse() { statusCode = (int)eReturnCode.RC_SUCCESS }, requestMsg);
            m_SigController.UIMediaActionRequest(requestMsg); // forward the original request to the signaling server
            

        }
        #endregion

        #region m_UIController_UISparkRequest(BaseRequest request)

        /// <summary>
        /// Resets the ids on the caller's own request object, then forwards it to the signaling
        /// server. The UI client gets no response here.
        /// </summary>
        void m_UIController_UISparkRequest(BaseRequest request)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            request.clientId = -1;
            request.requestId = -1;
            m_SigController.SendRequest(request);
        }
        #endregion

        #region m_UIController_OnUIListernerConnectionsClosed(IPEndPoint socketAddr)

        /// <summary>
        /// Only produces a text notification; the listener is not restarted here.
        /// </summary>
        void m_UIController_OnUIListernerConnectionsClosed(IPEndPoint socketAddr)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (ClientConnectNotification != null && m_UIController != null)
            {
                ClientConnectNotification("Listener Closed - no longer accepting connections");
            }

        }
        #endregion

        #region m_UIController_OnUIListernerConnectionCreated(IPEndPoint socketAdddr)

        /// <summary>
        /// Not gated by m_bShuttingDown. A non-null address means listening succeeded: its port is
        /// stored in the configuration and the client data is saved. A null address changes
        /// nothing.
        /// </summary>
        void m_UIController_OnUIListernerConnectionCreated(IPEndPoint socketAddr)
        {
            // Note: Failed connections will already be logged at the UIController level
            if (socketAddr != null)
            {
                m_VideoConfiguration.AVCListenPort = socketAddr.Port;
                m_VideoConfiguration.SaveClientData();
            }
        }
        #endregion

        #region m_UIController_OnUIClientConnectionsCreated(ClientConnection client)

        void m_UIController_OnUIClientConnectionsCreated(ClientConnection client)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (ClientConnectNotification != null)
            {
                String clientConnection = " unspecified";
                if (client != null)
                {
                    clientConnection = "[" + client.ClientID + "]: " + client.Name + " " + client.SocketHandler.RemoteEndPoint.ToString();
                }
                ClientConnectNotification("Connected " + clientConnection);
            }

            // Only when signaling is already REGISTERED does the newly connected client get a
            // configuration-updated event at once.
            if (m_SigController.GetSignalingState() == SignalingEntityState.TYPE.REGISTERED)
            {
                m_UIController.SendConfigurationUpdatedEvent();
            }
        }
        #endregion

        #region m_UIController_ReleaseUIRequest()

        /// <summary>
        /// Releases both video windows by applying one template, with handle 0, zero size and
        /// hidden, to both the near and far ends. The handler it calls returns early during
        /// shutdown.
        /// </summary>
        void m_UIController_ReleaseUIRequest()
        {
            VideoWindow windowTemplate  = new VideoWindow();
            windowTemplate.handle       = 0;
            windowTemplate.height       = 0;
            windowTemplate.width        = 0;
            windowTemplate.visible      = false;
            m_UIController_UIVideoWindowUpdate(windowTemplate, windowTemplate);
        }

        #endregion

        #region m_UIController_OnUIClientConnectionsClosed(ClientConnection client)

        /// <summary>
        /// Shows the client id in brackets when the client is known; otherwise the text is just
        /// Disconnected followed by a space.
        /// </summary>
        void m_UIController_OnUIClientConnectionsClosed(ClientConnection client)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (ClientConnectNotification != null)
            {
                String clientConnection = "";
                if (client != null)
                {
                    clientConnection = "[" + client.ClientID + "] ";
                }
                ClientConnectNotification("Disconnected " + clientConnection);
            }
        }
        #endregion

        #region m_UIController_UIClientOptionsUpdate()

        /// <summary>
        /// Reapplies the interface and the preferred camera after UI client options change.
        /// </summary>
        void m_UIController_UIClientOptionsUpdate()
        {
            if (m_bShuttingDown)
            {
                return;
            }

            ApplyClientOptions();
        }
        #endregion

        #region m_UIController_UISendVideoFastUpdateEvent

        /// <summary>
        /// Goes through the same one-second throttle in SendVideoFastUpdateRequest as session
        /// refresh requests.
        /// </summary>
        void m_UIController_UISendVideoFastUpdateEvent(BaseRequest request)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            LogDebug("UI request of fast update from far end", null);
            // we're ignoring the contents of this event, since its
            // not relevant.
            SendVideoFastUpdateRequest();
        }

        #endregion

        #region m_UIController_UIConfigUpdatedEvent(Parameter[] newSettings)

        /// <summary>
        /// Does not change local settings; it sends them to the server. Nothing happens if the
        /// array is null or the controller is gone.
        /// </summary>
        void m_UIController_UIConfigUpdatedEvent(Parameter[] newSettings)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (newSettings != null)
            {
                if (m_SigController != null)
                {
                    m_SigController.SendSetSettingsRequest(newSettings);
                }
            }
        }
        #endregion

        #region m_UIController_UIVideoWindowUpdate(VideoWindow nearWindow, VideoWindow farWindow)

        /// <summary>
        /// The far-end window sets the Rx stream window and the near-end window sets the Tx stream
        /// window. A null window skips that side, and a rejected position is only logged.
        /// </summary>
        void m_UIController_UIVideoWindowUpdate(VideoWindow nearEnd, VideoWindow farEnd)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (farEnd != null)
            {
                if (m_Video.RxStream.SetWindowPosition(farEnd) == false)
                {
                    LogError("Unable to set Rx Window Position", null);
                }
            }

            if (nearEnd != null)
            {
                if (m_Video.TxStream.SetWindowPosition(nearEnd) == false)
                {
                    LogError("Unable to set Tx Window Position", null);
                }
            }
        }

        #endregion

        #region m_UIController_UnRegisterFinalStatsEvent(int nClientId)

        /// <summary>
        /// The client id is ignored, so an unregister from any client turns final statistics off
        /// for all clients.
        /// </summary>
        void m_UIController_UnRegisterFinalStatsEvent(int nClientId)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            m_bFinalStatsRequest = false;
        } 
        #endregion


        #region m_UIController_RegisterFinalStatsEvent(int nClientId)

        /// <summary>
        /// Likewise turns final statistics on for every client, until some client unregisters.
        /// </summary>
        void m_UIController_RegisterFinalStatsEvent(int nClientId)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            m_bFinalStatsRequest = true;
        }

        #endregion

        /// <summary>
        /// RESTART and START restart the library through ShutdownVideoSystem(true), while SHUTDOWN
        /// stops it without a restart. In all three cases any existing session is terminated first.
        /// </summary>
        void m_UIController_PerformLibraryAction(VideoLibraryAction.TYPE action)
        {
            if (m_bShuttingDown)
            {
                return;
            }
            switch (action)
            {
                case VideoLibraryAction.TYPE.RESTART:
                    ShutdownVideoSystem(true);
                    break;

                case VideoLibraryAction.TYPE.SHUTDOWN:
                    ShutdownVideoSystem(false);
                    break;

                case VideoLibraryAction.TYPE.START:
                    ShutdownVideoSystem(true); // restart for a quick fix - as this is only used to restart
                    break;
            }
        }

        #region NetworkChange_NetworkAvailabilityChanged
        /// <summary>
        /// Only logs lost connectivity; interface reselection happens on address changes instead.
        /// </summary>
        void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            if (!e.IsAvailable)
            {
                LogError("No network Connection", null);
            }
        }

        void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            if (m_bShuttingDown)
            {
                return;
            }

            LogDebug("Network Address changed", null);
            // Any address change reruns interface selection, so VideoInterface follows adapters
            // that come and go.
            ApplyVideoInterface();
        }

        /// <summary>
        /// Tears nothing down itself; it only raises VideoControlShutdownEvent to whichever host
        /// subscribed.
        /// </summary>
        public void OnUIShutdownRequest()
        {
            if (VideoControlShutdownEvent != null)
            {
                VideoControlShutdownEvent();
            }
            
        }

        #endregion

        #region VideoSession events

        void m_VideoSession_SendRefreshEvent()
        {
            if (m_bShuttingDown)
            {
                return;
            }

            LogDebug("m_VideoSession_SendRefreshEvent Send Video request handled by VideoControl", null);
            // Session refresh requests share the one-second throttle with UI requests.
            SendVideoFastUpdateRequest();
        }

        /// <summary>
        /// Builds the video-active call state for the UI. A direction is CONNECTED when its media
        /// state is ACTIVE or MUTED. If both directions are disconnected, nothing is sent and an
        /// error is logged. Missing media info is replaced by an empty MediaInformation, so the
        /// event always carries both directions.
        /// </summary>
        void m_VideoSession_SessionActiveEvent()
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (m_VideoSession != null)
            {
                VideoCallState.TYPE txState = VideoCallState.TYPE.DISCONNECTED;
                if (m_VideoSession.TxSessionInfo != null)
                {
                    MediaStates.TYPE txMediaState = m_VideoSession.TxSessionInfo.MediaState;
                    if (txMediaState == MediaStates.TYPE.ACTIVE || txMediaState == MediaStates.TYPE.MUTED)
                    {
                        txState = VideoCallState.TYPE.CONNECTED;
                    }
                }

                VideoCallState.TYPE rxState = VideoCallState.TYPE.DISCONNECTED;
                if (m_VideoSession.RxSessionInfo != null)
                {
                    MediaStates.TYPE rxMediaState = m_VideoSession.RxSessionInfo.MediaState;
                    if (rxMediaState == MediaStates.TYPE.ACTIVE || rxMediaState == MediaStates.TYPE.MUTED)
                    {
                        rxState = VideoCallState.TYPE.CONNECTED;
                    }
                }

                if (txState == VideoCallState.TYPE.DISCONNECTED && rxState == VideoCallState.TYPE.DISCONNECTED)
                {
                    LogError("m_VideoSession_SessionActiveEvent - Failed to Send VideoCallStateEvent - Both TxSessionInfo and RxSessionInfo null", null);
                    return;
                }

                LogDebug("m_VideoSession_SessionActiveEvent - Updating Call State via VideoCallStateEvent - Video Active", null);
                VideoCallStateEvent callState   = new VideoCallStateEvent();
                callState.eventType             = "Video";
                callState.reason                = "Video Active";
                callState.connectionId          = m_VideoSession.SessionInfo.ConnectionID;
                callState.callTerminated        = false;
                callState.txState               = txState;
                if (m_VideoSession.TxSessionInfo != null && m_VideoSession.TxSessionInfo.MediaInfo != null)
                {
                    callState.txMedia           = m_VideoSession.TxSessionInfo.MediaInfo;
                }
                else
                {
                    callState.txMedia           = new MediaInformation();
                }
                callState.rxState               = rxState;
                if (m_VideoSession.RxSessionInfo != null && m_VideoSession.RxSessionInfo.MediaInfo != null)
                {
                    callState.rxMedia           = m_VideoSession.RxSessionInfo.MediaInfo;
                }
                else
                {
                    callState.rxMedia           = new MediaInformation();
                }
                LogDebug("m_VideoSession_SessionActiveEvent: Sending Active Call State Event", null);
                m_UIController.SendEvent(callState);
            }
        }

        void m_VideoSession_SessionIdleEvent()
        {
            if (m_bShuttingDown)
            {
                return;
            }

            if (m_VideoSession != null)
            {
                // The connection id is read before the possible destroy, which sets m_VideoSession
                // to null.
                int connectionId = m_VideoSession.SessionInfo.ConnectionID;

                // Uses the same monitor as the wait in CreateSession. If a destroy was pending it
                // happens here, and PulseAll lets a CreateSession blocked in Monitor.Wait continue
                // and find the flag cleared.
                Monitor.Enter(this);
                if (m_bDestroySessionOnIdle)
                {
                    DestroySession();
                    m_bDestroySessionOnIdle = false;
                }
                Monitor.PulseAll(this);
                Monitor.Exit(this);

                if (m_UIController != null)
                {
                    LogDebug("m_VideoSession_SessionIdleEvent - Updating Call State via VideoCallStateEvent - Video Idle", null);
                    // Sent with the terminated flag false, whether or not the session was
                    // destroyed. A terminate that deferred destruction has already sent one with
                    // the flag true.
                    m_UIController.SendDisconnectedVideoStatus(connectionId, false);
                }
            }
        }

        #endregion

        #region VideoControl

        #region SystemStateNotification
        public delegate void SystemStateNotification(DrataviaVideo.MC_INIT_RETURN_CODES eventType);
        #endregion

        #region SystemNotification
        /// <summary>
        /// Raised last by the system-state handler, after the UI controller has been told.
        /// </summary>
        public event SystemStateNotification SystemStateEvent;
        #endregion

        #region VideoControlShutdown
        public delegate void VideoControlShutdown();

        /// <summary>
        /// Raised only by OnUIShutdownRequest.
        /// </summary>
        public event VideoControlShutdown VideoControlShutdownEvent;
        #endregion

        #region MessageNotifier
        public delegate void MessageNotifier(string sMessage);

        /// <summary>
        /// Receives text about UI client and listener connections opening and closing.
        /// </summary>
        public event MessageNotifier ClientConnectNotification;
        #endregion

        #region MessageNotifier
        public delegate void CPUChangeNotification(AVCVideoConfiguration.VideoCPUPriority nValue);

        /// <summary>
        /// Declared with MessageNotifier; receives the signaling connect and disconnect text.
        /// </summary>
        public event MessageNotifier SigConnectNotification;
        #endregion

        #region VIDEO_INIT_CODES
        public enum VIDEO_INIT_CODES : int
        {
            INIT_SUCCESS            = 0,
            INIT_PENDING            = 1,
            INIT_RETRY              = 2,
            INIT_FAILED             = 3
        }
        #endregion

        #region VIDEO_EVENT
        public enum VIDEO_EVENT : int
        {
            VIDEO_LOGIN             = 0,
            VIDEO_LOGOFF            = 1
        }
        #endregion

        #endregion

    }
}
