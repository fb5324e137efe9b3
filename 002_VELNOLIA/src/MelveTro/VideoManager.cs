using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using VELNOLIA.Core;
using VELNOLIA.Config;
using VELNOLIA.XML;
using AVC.Utils;
using VELNOLIA.Dratavia;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using onexcui.Log;
using System.Runtime.CompilerServices;
using System.Timers;

namespace MelveTro
{
  using AVC = VELNOLIA;
  using AVCExecutionState = VELNOLIAExecutionState;

  /// <summary>
  /// A utility class to manage all interaction with an AVC
  /// </summary>    
  public sealed class VideoManager : AVC.Core.AVCLogger, IVideoManager
  {
    /// <summary>
    /// This value controls the number of consecutive failures of reconnecting to the AVC
    /// before the UserInterface concludes that the AVC has experienced a major problem,
    /// and the AVC is terminated and re-initialized.
    /// </summary>
    private const int nCONN_FAIL_LIMIT = 10; // 10 x 10,000 (Connection Timer in mS) Value = 100,000 mS -> 100 seconds

    /// <summary>
    /// Interval (in mS) of the timer that limits the time to connect/re-connect to the AVC
    /// </summary>
    private const int nREINIT_INTERVAL = 10000;

    /// <summary>
    /// Object to manage all configurable options for the video system
    /// </summary>
    AVCClientVideoConfiguration m_VideoConfiguration = null;

    /// <summary>
    /// The EventManager object that manages the flow of XML messages to and from the AVC
    /// </summary>
    EventManager m_EventManager = null;

    /// <summary>
    /// Object to manage the set of DrataviaProfiles available in the system
    /// </summary>
    DrataviaProfileManager m_VideoProfileMgr = new DrataviaProfileManager();

    /// <summary>
    /// Object that manages the set of MediaFormats available in the video system.  This object
    /// does not represent the format selected for transmission/reception.
    /// </summary>
    List<MediaFormat> m_FullMediaFormats = new List<MediaFormat>();

    /// <summary>
    /// The size/location of the local video output window
    /// </summary>
    VideoWindow m_LocalWindow = null;

    /// <summary>
    /// The size/location of the remote video output window
    /// </summary>
    VideoWindow m_RemoteWindow = null;

    /// <summary>
    /// The current details of the operating Video session
    /// </summary>
    VideoSessionInfo m_SessionInfo = new VideoSessionInfo();

    /// <summary>
    /// The current details of the operating Video session
    /// </summary>
    public VideoSessionInfo CurSessionInfo
    {
      get { return m_SessionInfo; }
    }

    /// <summary>
    /// The full set of media formats available in the video system
    /// </summary>
    public List<MediaFormat> FullRxCapabilities
    {
      get { return m_FullMediaFormats; }
    }

    /// <summary>
    /// Object to manage the set of DrataviaProfiles available in the system
    /// </summary>
    public DrataviaProfileManager VideoProfileMgr
    {
      get { return m_VideoProfileMgr; }
    }

    /// <summary>
    /// The configurable options for the video system
    /// </summary>
    public AVCClientVideoConfiguration Options
    {
      get { return m_VideoConfiguration; }
    }

    /// <summary>
    /// Whether the video system has been initialized or not
    /// </summary>
    public bool IsVideoInitialized
    {
      get { return m_bVideoInitialized; }
    }

    /// <summary>
    /// Raised when video options have changed
    /// </summary>
    public event AVCInterface.OptionsChangedEvent OptionsChanged;

    /// <summary>
    /// Raised when new video statistics have been received
    /// </summary>
    public event AVCInterface.StatisticsChangedEvent NewStatisticsEvent;

    /// <summary>
    /// Raised when the final video statistics have been received
    /// </summary>
    public event AVCInterface.StatisticsChangedEvent FinalStatisticsEvent;

    /// <summary>
    /// Raised when the AVC status has been received
    /// </summary>
    public event AVCInterface.AVCStatusUpdate AVCStatusEvent;

    /// <summary>
    /// Raised when the video session details have changed
    /// </summary>
    public event AVCInterface.VideoSessionChangedEvent VideoSessionInfoChanged;

    /// <summary>
    /// Raised when the Dratavia profile masks have been received
    /// </summary>
    public event AVCInterface.DrataviaProfileMaskUpdate DrataviaProfileMaskEvent;

    /// <summary>
    /// Raised when the video system state has changed
    /// </summary>
    public event AVCInterface.SystemStateChangedEvent SystemStateChanged;

    /// <summary>
    /// Raised when the connection state with the AVC has changed
    /// </summary>
    public event AVCInterface.AVCConnectionChangedEvent AVCConnectionStateChanged;

    /// <summary>
    /// Raised when the local video mute state has changed
    /// </summary>
    public event AVCInterface.MuteStateChangedEvent MuteStateChanged;

    /// <summary>
    /// Raised when the remote video mute state has changed
    /// </summary>
    public event AVCInterface.MuteStateChangedEvent RemoteMuteStateChanged;

    /// <summary>
    /// Raised to notify the client of an AVC status message
    /// </summary>
    public event AVCInterface.StatusNotificationEvent AVCStatusNotification;

    /// <summary>
    /// Raised when the native video window size has been received
    /// </summary>
    public event AVCInterface.WindowSizeEvent NativeWindowSizeChanged;

    /// <summary>
    /// Raised when the video aspect ratio has changed
    /// </summary>
    public event AVCInterface.WindowSizeEvent AspectRatioChanged;

    /// <summary>
    /// Raised when the camera state has changed
    /// </summary>
    public event AVCInterface.CameraChangedEvent CameraStateChanged;

    /// <summary>
    /// Set/Get the state of the AVC reinitialization request
    /// </summary>
    bool m_bKeepAliveAVC = true;

    /// <summary>
    /// Flag to indicate the AVC is registered
    /// </summary>
    bool m_bIsRegistered = false;

    /// <summary>
    /// Flag to mark whether the video system has been initialized or not
    /// </summary>
    bool m_bVideoInitialized = false;

    /// <summary>
    /// Flag to mark whether this UI is the Primary UI
    /// </summary>
    bool m_bPrimaryUI = true;

    /// <summary>
    /// The AVC Execution state object - for tracking AVC State
    /// Refer to AVCExecutionState for details
    /// </summary>
    AVCExecutionState m_AVCExecState = new AVCExecutionState();

    /// <summary>
    /// Timer to manage the limit of time to connect/re-connect to AVC
    /// </summary>
    System.Timers.Timer m_AVCReInitializationTimer = null;

    /// <summary>
    /// Internal tracking of the number of connection failures. (Should not reconnect to AVC forever...)
    /// </summary>
    int m_nAVCConnFailureCount = 0;

    /// <summary>
    /// The current aspect ratio the video system is displaying
    /// </summary>
    AspectRatio curRatio = null;

    /// <summary>
    /// The client options last sent to the AVC
    /// </summary>
    VideoClientOptions m_CurCliOptions = null;

        /// <summary>
    /// Timer used to control re-registration of client with AVC if AVC failed to shut down in time.
    /// </summary>
    System.Timers.Timer m_AVCMCTermTimer = null;
    // 10 x 1 second - arbitrary number to be tweaked as needed.
    private const int nAVC_MC_TERM_INTERVAL = 10000;

    /// <summary>
    /// Timer used to limit the internal wait time if the video system hasn't been started. 
    /// </summary>
    System.Timers.Timer m_AVCShutdownTimer = null;
    // 20 x 1 second - arbitrary number to be tweaked as needed.
    private const int nAVC_SHUTDOWN_INTERVAL = 20000;

    /// <summary>
    /// Timer used to time how long it is taking to initialize the video system for Xlib to startup. 
    /// </summary>
    System.Timers.Timer m_VidSysStartTimer = null;
    // 90 seconds (enough time to just be sure if something is bad)
    private const int nVIDSYS_START_INTERVAL = 90000;

    /// <summary>
    /// Creates the video manager: sets up the client logging, hooks up the handlers
    /// for the AVC messages and prepares the connection/shutdown/startup timers
    /// </summary>
    public VideoManager() : base(etAVCLogCat.VIDEO_CORE)
    {
      m_VideoConfiguration = new AVCClientVideoConfiguration();

      // Configure the client log file
      Logger<etAVCLogCat>.LogFileInstance.ComponentTitle = "Galdevia Video Component - " + Application.ProductName + " - 1.1.0.438";
      Logger<etAVCLogCat>.LogFileInstance.IsHeaderLogged = true;
      Logger<etAVCLogCat>.LogFileInstance.IsThreadIdLogged = true;
      Logger<etAVCLogCat>.LogFileInstance.WriteStyle = etLogWriteStyle.AppendToFile;
      Logger<etAVCLogCat>.LogFileInstance.UseLogRolling = true;
      Logger<etAVCLogCat>.LogFileInstance.LogRollMaximumFiles = 5;
      Logger<etAVCLogCat>.LogFileInstance.BackupPath = m_VideoConfiguration.GetLogBackupPath();
      Logger<etAVCLogCat>.LogFileInstance.FileSizeLimit = m_VideoConfiguration.MaxLogFileSize * 1024;
      Logger<etAVCLogCat>.LogFileInstance.LogLevel = m_VideoConfiguration.LogLevel;
      Logger<etAVCLogCat>.LogFileInstance.CurrentFileName = m_VideoConfiguration.LogFileName;
      Logger<etAVCLogCat>.Initialize();

      // Hook up the AVC message handlers
      m_EventManager = new EventManager();
      m_EventManager.ActionMessage += OnActionMessage;
      m_EventManager.EventMessage += OnEventMessage;
      m_EventManager.ConfigurationMessage += OnConfigurationMessage;
      m_EventManager.StatusMessage += OnStatusMessage;
      m_EventManager.LoggerMessage += OnLoggerMessage;

      m_EventManager.ConnectionClosedEvent += OnConnectionClosedEvent;

      m_EventManager.ConnectionCreatedEvent += eventManager_ConnectionCreatedEvent;

      this.SystemStateChanged += VideoManager_SystemStateChanged;

      // Create the AVC connection timers
      m_AVCReInitializationTimer = new System.Timers.Timer(nREINIT_INTERVAL);
      m_AVCReInitializationTimer.Elapsed += m_ReInitializationTimer_Elapsed;
      m_AVCReInitializationTimer.AutoReset = false;

      m_AVCMCTermTimer = new System.Timers.Timer(nAVC_MC_TERM_INTERVAL);
      m_AVCMCTermTimer.Elapsed += this.m_AVCMCTermTimer_Elapsed;
      m_AVCMCTermTimer.AutoReset = false;

      m_AVCShutdownTimer = new System.Timers.Timer(nAVC_SHUTDOWN_INTERVAL);
      m_AVCShutdownTimer.Elapsed += this.m_AVCShutdownTimer_Elapsed;
      m_AVCShutdownTimer.AutoReset = false;

      m_VidSysStartTimer = new System.Timers.Timer(nVIDSYS_START_INTERVAL);
      m_VidSysStartTimer.Elapsed += this.m_VidSysStartTimer_Elapsed;
      m_VidSysStartTimer.AutoReset = false;

      curRatio = new AspectRatio();
    }

    /// <summary>
    /// Tracks the initialization state of the video system and the video library version
    /// </summary>
    /// <param name="eSystemState">The new video system state</param>
    /// <param name="sMessage">The message accompanying the state change</param>
    void VideoManager_SystemStateChanged(VideoSystemState.TYPE eSystemState, string sMessage)
    {
      Options.VideoLibraryVersion = null;

      if (eSystemState == VideoSystemState.TYPE.IDLE)
      {
        m_bVideoInitialized = false;
      }
      else if (eSystemState == VideoSystemState.TYPE.STARTED || eSystemState == VideoSystemState.TYPE.ACTIVE)
      {
        m_bVideoInitialized = true;
        Options.VideoLibraryVersion = sMessage;
      }
    }

    ~VideoManager()
    {
      ReleaseResources();
    }

        /// <summary>
    /// Application provides (and controls) the Window Placement for both the local
    /// and remote video output windows
    /// </summary>
    /// <param name="localWindow">Details of the Local Video Output window</param>
    /// <param name="remoteWindow">Details of the Remote Video Output window</param>
    /// <returns></returns>
    [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "port")]
    public void Initialize(VideoWindow localWindow, VideoWindow remoteWindow)
    {
      LogDebug("Initialize");

      //store the initial video window size/location for received and transmitted
      m_LocalWindow = localWindow;
      m_RemoteWindow = remoteWindow;

      bool bAVCStarted = false;
      // When manual start up is enabled, assume the AVC is already up and running...
      if (m_VideoConfiguration.EnableAVCManualStart)
      {
        bAVCStarted = true;
      }
      else
      {
        // Attempt to start up the AVC.
        bAVCStarted = this.StartAVC();
      }

      if (bAVCStarted)
      {
        // Start a timer for internal AVC reconnection
        m_AVCReInitializationTimer.Start();
      }

      if (!m_bIsRegistered)
      {
        // This method assumes that, for some reason an existing connection has been lost
        if (bAVCStarted && IsAVCRunning())
        {
          //Attempt to re-connect to the video engine and re-register
          RegisterApplication();
        }
        else
        {
          if (this.AVCConnectionStateChanged != null)
          {
            // Sends an event to the UI to trigger appropriate actions presenting the connection is closed
            AVCConnectionStateChanged(false, false);
          }
        }
      }
      else
      {
        LogWarn("User Interface is already registered - Skipping Reconnection/Re-Registration");
      }
    }

    /// <summary>
    /// This class takes responsibility of shutting down the video engine 
    /// process.  Called by the Form Application when closing the form, not on termination.
    /// </summary>
    public void ReleaseResources()
    {
      if (m_EventManager != null)
      {
        m_EventManager.ActionMessage -= OnActionMessage;
        m_EventManager.EventMessage -= OnEventMessage;
        m_EventManager.ConfigurationMessage -= OnConfigurationMessage;
        m_EventManager.StatusMessage -= OnStatusMessage;
        m_EventManager.LoggerMessage -= OnLoggerMessage;

        m_EventManager.ConnectionClosedEvent -= OnConnectionClosedEvent;

        m_EventManager.ConnectionCreatedEvent -= eventManager_ConnectionCreatedEvent;
      }

      this.SystemStateChanged -= VideoManager_SystemStateChanged;

      // Stop/remove the AVC connection timers
      m_AVCReInitializationTimer.Stop();
      m_AVCReInitializationTimer.Elapsed -= m_ReInitializationTimer_Elapsed;
      
      m_AVCMCTermTimer.Stop();
      m_AVCMCTermTimer.Elapsed -= this.m_AVCMCTermTimer_Elapsed;

      m_AVCShutdownTimer.Stop();
      m_AVCShutdownTimer.Elapsed -= this.m_AVCShutdownTimer_Elapsed;

      m_VidSysStartTimer.Stop();
      m_VidSysStartTimer.Elapsed -= this.m_VidSysStartTimer_Elapsed;
      
      //clean up all resources/opened socket if connected
      Disconnect();

      //release reference to transport component
      m_EventManager = null;

      // Terminate all in use loggers
      onexcui.Log.Logger<AVC.Core.etAVCLogCat>.Terminate();
    }

    /// <summary>
    /// This method opens a socket connection to an IP endpoint
    /// </summary>
    /// <param name="server">IP:Port of the AVC endpoint</param>
    /// <returns></returns>
    public bool Connect(IPEndPoint server)
    {
      LogDebug("Connect");
      return (m_EventManager != null) && m_EventManager.Connect(server);
    }

    /// <summary>
    /// This method closes the socket connection to an IP endpoint
    /// </summary>
    /// <returns></returns>
    public void Disconnect()
    {
      LogDebug("Disconnect");
      if (m_EventManager != null)
      {
        m_EventManager.Disconnect();
      }
    }


    /// <summary>
    /// Method to send a Shutdown request to the AVC
    /// </summary>
    /// <param name="bRestart">If true restart the AVC application</param>
    /// <param name="bForceShutdown">Force logoff/shudown the AVC application (Applicable if IP Office)</param>
    public void ShutdownAVCRequest(bool bRestart, bool bForceShutdown)
    {
      LogNotice( String.Format("ShutdownAVCRequest: Restart {0} Force Shutdown {1}", bRestart, bForceShutdown));

      ShutdownRequest shutdownReq = new ShutdownRequest();

      // If we are killing off the UI, then prepare to track the shutdown of the
      // entire AVCVideoSpark application.
      if (m_bPrimaryUI)
      {
        if (bForceShutdown)
        {
          // When an attempt is made to kill off the AVC, we should initiate a process
          // to shutdown AVC and its MC and prepare any Restart required.  Also monitor its execution state.

          LogDebug("ShutdownAVCRequest - Primary UI so also monitoring shutdown of AVC");

          //prevent anyone from starting up the AVC before it has terminated
          m_AVCExecState.Set(AVCExecutionState.STATE.SHUTTING_DOWN);

          // Start countdown timer for MC termination
          m_AVCShutdownTimer.Start();

          // Trigger a background thread that will wait for the AVC to shut down and will act upon
          // that completion
          AVC.Utils.Utils.MonitorProcess(AVCClientVideoConfiguration.sAVC_EXEC_BASE, this.OnAVCMCShutdown);
          AVC.Utils.Utils.MonitorProcess("mcsys", this.OnAVCMCShutdown);
        }
      }

      // Force the AVC to logout (IP Office) and shutdown when requested
      shutdownReq.forceLogoff = bForceShutdown;

      // When not force logout, then wait for all calls to be terminated gracefully
      // i.e.:  ...  When termninating AVC and the phone does not logout, the result
      // can be that one AVC may power off ...  but the other (redundant) AVC may
      // proceed with restarting U/I, etc ... leading to confusion for the Endpoints.
      shutdownReq.waitUntilIdle = !bForceShutdown;   
      
      //leave the AVC running
      m_bKeepAliveAVC = bRestart;

      //issue the request
      SendRequest( shutdownReq );
    }

    /// <summary>
    /// Attempts to open a socket connection to the AVC. 
    /// 
    /// Once the connection succeeds, this method will issue a registration message to the AVC to declare 
    /// itself as the active primary UI application, if there is no other active UI application. 
    /// The application declaration request message includes the suspends AVC termination flag
    /// and ensures that the AVC is not terminated when the sample application is closed.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "AVC.Utils.ProcessHelper.KillProcess(System.Int32)")]
    public void RegisterApplication()
    {
      LogDebug("RegisterApplication");

      // Before registering the U/I, update any/all RegisterApplication related values from configuration file
      m_VideoConfiguration.UpdateAVCValues();

      IPAddress avcEndpoint = m_VideoConfiguration.AVCListenIP;
      int avcPort = m_VideoConfiguration.AVCListenPort;

      //construct the endpoint and connect
      IPEndPoint ipExternalEndpoint = new IPEndPoint( avcEndpoint, avcPort );
      Connect( ipExternalEndpoint );
    }

    /// <summary>
    /// Register client UI with the AVC for message logging purposes
    /// </summary>
    public void RegisterLogger()
    {
      RegisterLoggerRequest registerLogReq = new RegisterLoggerRequest();

      // Setup the minumum default so that this UI can be selected when the AVC Logger is invoked
      registerLogReq.loggerSettings = new LoggerSettings();
      registerLogReq.loggerSettings.componentName = "AVC::ClientPanel";

      // Add all of the available client log categories for this UI
      registerLogReq.loggerSettings.availableLogCategories = new string[ onexcui.Log.Logger<etAVCLogCat>.AvailableLogCategories.Count ];
      for (int i = 0; i < onexcui.Log.Logger<etAVCLogCat>.AvailableLogCategories.Count; i++ )
      {
        registerLogReq.loggerSettings.availableLogCategories[i] =      
          onexcui.Log.Logger<etAVCLogCat>.AvailableLogCategories[i].ToString();
      }

      // Add log categories for client UI that are currently selected (logging enabled)
      registerLogReq.loggerSettings.selectedLogCategories = 
        new string[onexcui.Log.Logger<etAVCLogCat>.SelectedLogCategories.Count];
      for (int n = 0; n < onexcui.Log.Logger<etAVCLogCat>.SelectedLogCategories.Count; n++) 
      {
        registerLogReq.loggerSettings.selectedLogCategories[n] = 
          onexcui.Log.Logger<etAVCLogCat>.SelectedLogCategories[n].ToString();
      }

      // Push the client's currently selected logging level to the AVC
      registerLogReq.loggerSettings.selectedLogLevel = 
        (AVC.XML.LogLevel.TYPE)Enum.Parse( typeof(AVC.XML.LogLevel.TYPE), onexcui.Log.Logger<etAVCLogCat>.LogFileInstance.LogLevel.ToString());


      SendRequest(registerLogReq);
    }


    /// <summary>
    /// Sends a set of client configuration options/parameters to the AVC
    /// </summary>
    void InitializeApplication()
    {
      // Stop the AVC startup monitor when "AVC Started" event is received
      m_VidSysStartTimer.Stop();

      //configure the options
      //only sent on registration always requests window is visible
      SetVideoClientOptions(true);

      //configure AVC
      //connect signaling channel to provided address
      //connect spark framework to provided port
      ConnectSignalingEntityRequest connectReq = new ConnectSignalingEntityRequest();
      connectReq.address = m_VideoConfiguration.SignalingListenIP.ToString();

      if (this.m_VideoConfiguration.EnableStandAloneMode)
      {
        int nPort = this.m_VideoConfiguration.StandAloneListenPort;

        // Account for multiple instances of AVC (StandAlone Mode)
        int nInstances = AVC.Utils.Utils.CountRunningProcesses(Application.ProductName);
        
        // When enabled for manual start, the U/I startup applicaiton consumes an additional slot.
        if (m_VideoConfiguration.EnableAVCManualStart)
        {
          nInstances += AVC.Utils.Utils.CountRunningProcesses(Application.ProductName + ".vshost");
        }

        // If there are multiple instances...
        if (nInstances > 0) 
        {
          // Since there is already at least 1 instance, adjust (add) to the port instance
          nPort = nPort + (nInstances - 1);  // -1 because the current application also counts in that list...
        }

        connectReq.port = nPort;
      }

      else
      {
        // Not in standalone mode, send the regular Signaling port assignment from configuration
        connectReq.port = m_VideoConfiguration.SignalingListenPort;
      }
      SendRequest(connectReq);

      // Register this client U/I with the logging application
      RegisterLogger();
    }

    /// <summary>
    /// Determines if a video call is active
    /// </summary>
    /// <returns>true if a video call is ongoing, false else</returns>
    public bool IsCallActive()
    {
      return (m_SessionInfo != null) && m_SessionInfo.IsCallActive();
    }

    /// <summary>
    /// Requests the AVC to start video transmission
    /// </summary>
    /// <param name="nConnectionId">ID to identify a session connection</param>
    /// <param name="nConferenceId">ID to identify a specific conference</param>
    public void StartVideoRequest(int nConnectionId, int nConferenceId)
    {
      LogDebug(String.Format("StartVideoRequest(nConnectionId={0} nConferenceId={1}", nConnectionId, nConferenceId));
      SendSessionMediaActionRequest(nConnectionId, nConferenceId, MediaAction.TYPE.START);
    }

    /// <summary>
    /// Requests the AVC to mute video transmission
    /// </summary>
    /// <param name="nConnectionId">ID to identify a session connection</param>
    /// <param name="nConferenceId">ID to identify a specific conference</param>
    public void MuteVideoRequest(int nConnectionId, int nConferenceId)
    {
      if (IsCallActive())
      {
        LogDebug(String.Format("MuteVideoRequest(nConnectionId={0} nConferenceId={1}", nConnectionId, nConferenceId));
        SendSessionMediaActionRequest(nConnectionId, nConferenceId, MediaAction.TYPE.MUTE);
      }
    }

    /// <summary>
    /// Requests the AVC to unmute video transmission
    /// </summary>
    /// <param name="nConnectionId">ID to identify a session connection</param>
    /// <param name="nConferenceId">ID to identify a specific conference</param>
    public void UnMuteVideoRequest(int nConnectionId, int nConferenceId)
    {
      if (IsCallActive())
      {
        LogDebug(String.Format("UnMuteVideoRequest(nConnectionId={0} nConferenceId={1}", nConnectionId, nConferenceId));
        SendSessionMediaActionRequest(nConnectionId, nConferenceId, MediaAction.TYPE.UNMUTE);
      }
    }

    /// <summary>
    /// Requests the AVC to stop video transmission
    /// </summary>
    /// <param name="nConnectionId">ID to identify a session connection</param>
    /// <param name="nConferenceId">ID to identify a specific conference</param>
    public void StopVideoRequest(int nConnectionId, int nConferenceId)
    {
      if (IsCallActive())
      {
        LogDebug(String.Format("StopVideoRequest(nConnectionId={0} nConferenceId={1}", nConnectionId, nConferenceId));
        SendSessionMediaActionRequest(nConnectionId, nConferenceId, MediaAction.TYPE.STOP);
      }
    }

    /// <summary>
    /// Requests the AVC to perform an action against the video library
    /// </summary>
    /// <param name="action">The desired action to process</param>
    public void PerformVideoLibraryAction(VideoLibraryAction.TYPE action)
    {
      LogDebug("PerformVideoLibraryAction " + action.ToString());

      PerformVideoLibraryActionRequest request = new PerformVideoLibraryActionRequest();
      request.systemAction = action;
      SendRequest(request);
    }

    /// <summary>
    /// Requests the AVC modify the current video stream transmit bit rate
    /// </summary>
    /// <param name="nBitRate">The desired video stream transmit biit rate</param>
    public void ModifyBitRate(uint nBitRate)
    {
      LogDebug("ModifyBitRate " + nBitRate.ToString());

      ModifyBitrateRequest request = new ModifyBitrateRequest();
      request.bitrate = (int)nBitRate;
      SendRequest(request);
    }

    /// <summary>
    /// Requests the AVC modify the current video stream frame rate
    /// </summary>
    /// <param name="nFrameRate">The desired video stream frame rate</param>
    public void ModifyFrameRate(uint nFrameRate)
    {
      LogDebug("ModifyFrameRate " + nFrameRate.ToString());

      ModifyFrameRateRequest request = new ModifyFrameRateRequest();
      request.frameRate = (int) nFrameRate;
      SendRequest(request);
    }

    /// <summary>
    /// Requests the AVC to request a fast impeg iframe from the remote endpoint
    /// </summary>
    public void PerformFastVideoUpdate()
    {
      LogDebug("PerformFastVideoUpdate");
      PerformVideoFastUpdateRequest request = new PerformVideoFastUpdateRequest();
      SendRequest(request);
    }

    /// <summary>
    /// Requests the AVC to send a fast impeg iframe to the remote endpoint
    /// </summary>
    public void SendFastVideoUpdate()
    {
      LogDebug("SendFastVideoUpdate");
      SendVideoFastUpdateRequest request = new SendVideoFastUpdateRequest();
      SendRequest(request);
    }

    /// <summary>
    /// Requests the AVC update the size/position of the video output window(s)
    /// </summary>
    /// <param name="near">The local video rendering window, or null if unchanged</param>
    /// <param name="far">The remote video rendering window, or null if unchanged</param>
    public void UpdateVideoWindowPosition(VideoWindow near, VideoWindow far)
    {
      LogDebug("UpdateVideoWindowPosition");

      SetVideoWindowRequest setWindowRequest = new SetVideoWindowRequest();
      setWindowRequest.localWindow = near;
      setWindowRequest.remoteWindow = far;

      SendRequest(setWindowRequest);
    }

    /// <summary>
    /// Requests the AVC provide the AVC status and Snapshot details
    /// </summary>
    public void RequestAVCStatus()
    {
      LogDebug("RequestAVCStatus");

      GetAVCStatusRequest request = new GetAVCStatusRequest();
      SendRequest(request);
    }

    /// <summary>
    /// Requests the AVC provide the current transmit/receive stream statistics
    /// </summary>
    /// <param name="bRx">Whether to include RX stream stats</param>
    /// <param name="bTx">Whether to include TX stream stats</param>
    public void GetCurrentStats(bool bRx, bool bTx)
    {
      LogDebug("GetCurrentStats");

      GetVideoStatisticsRequest request = new GetVideoStatisticsRequest();      
      if (m_SessionInfo != null)
      {
        if (m_SessionInfo.RxCallState == VideoCallState.TYPE.CONNECTED && bRx == true)
        {
          request.rxStats = true;
        }
        else
        {
          request.rxStats = false;
        }

        if (m_SessionInfo.TxCallState == VideoCallState.TYPE.CONNECTED && bTx == true)
        {
          request.txStats = true;
        }
        else
        {
          request.txStats = false;
        }

        if (request.rxStats || request.txStats)
        {
          SendRequest(request);
        }
        else // If requesting only what isn't active - Don't bother the AVC
        {
          LogDebug("Call not active - no stats to retrieve");
        }
      }
    }

    /// <summary>
    /// Requests the AVC automatically give the video statistics when the final video is
    /// teared down (i.e.) before further destruction of mixer
    /// </summary>
    public void RegisterFinalStatistics()
    {
      LogDebug("RegisterFinalStatistics");

      RegisterVideoFinalStatisticsRequest request = new RegisterVideoFinalStatisticsRequest();
      SendRequest(request);
    }

    /// <summary>
    /// Requests the UIControl request the authority to control video actions 
    /// </summary>
    /// <param name="bForce">if true force acquisition of Primary UI Control</param>
    public void RequestUIControl(bool bForce)
    {
      UIControlRequest request = new UIControlRequest();
      request.clientId = m_EventManager.GetClientId();
      request.forceControl = bForce;

      m_EventManager.SendRequest(request);
    }

    /// <summary>
    /// Requests the AVC unregister final statistics 
    /// </summary>
    public void UnRegisterFinalStatistics()
    {
      LogDebug("UnRegisterFinalStatistics");

      UnRegisterVideoFinalStatisticsRequest request = new UnRegisterVideoFinalStatisticsRequest();
      SendRequest(request);
    }

    /// <summary>
    /// Retrieves the set of Video Capabilities accessible to the active video system
    /// </summary>
    public void RequestMediaCapabilities()
    {
      LogDebug("RequestMediaCapabilities");

      GetMediaCapabilitiesRequest request = new GetMediaCapabilitiesRequest();
      SendRequest(request);
    }


    /// <summary>
    /// Perform initial logging detail set up for the AVC
    /// </summary>
    public void SetAVCLoggingOptions()
    {
      LogDebug("SetAVCLoggingOptions");

      SetLoggingDetailsRequest request = new SetLoggingDetailsRequest();
      request.logFile = m_VideoConfiguration.AVCLogFile;
      request.logLevel = AVC.Utils.Utils.ConvertLogLeveltoXML(m_VideoConfiguration.AVCLogLevel);

      SendRequest(request);
    }


    /// <summary>
    /// Sends the current client video options to the AVC for use by the client
    /// NOTE:  often referred to as the 'start' command in AVC language.
    /// </summary>
    [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", MessageId = "newWindow")]
    public void SetVideoClientOptions(bool bForceSet)
    {
      LogDebug("SetVideoClientOptions");

      SetVideoClientOptionsRequest request = new SetVideoClientOptionsRequest();

      if (m_CurCliOptions == null)
      {
        m_CurCliOptions = new VideoClientOptions();
      }

      VideoClientOptions setValue = new VideoClientOptions();
      request.clientOptions = setValue;

      //these options may change at run-time, so initialized here
      setValue.preferredCamera = m_VideoConfiguration.PreferredCamera;

      if (!Object.Equals(m_VideoConfiguration.OverrideVideoInterface, IPAddress.None))
      {
        setValue.videoInterfaceIP = m_VideoConfiguration.OverrideVideoInterface.ToString();
      }
      else
      {
        setValue.videoInterfaceIP = IPAddress.None.ToString();
      }

      //a zero length camera list means the AVC should use all available cameras
      setValue.cameraList = new string[] { "" };

      //the AVC connection options
      setValue.avcOptions = new AVCOptions();
      setValue.avcOptions.avcIPAddress = m_VideoConfiguration.AVCListenIP.ToString();
      setValue.avcOptions.avcListenPort = m_VideoConfiguration.AVCListenPort;

      // NOTE:  If the client sets the VideoClientOptions differently from the AVC, regardless of setting download of options from AVC 
      // will never change the current value within the client, thus the client will always attempt to set its values on AVC without ever 
      // changing its default value....

      if (bForceSet || !m_CurCliOptions.Equals(setValue))
      {
        // If anything is different from previously retreived settings, send them to the AVC...
        SendRequest(request);
      }

      m_CurCliOptions = setValue;
    }

    /// <summary>
    /// Retrieve AVC option settings
    /// </summary>
    public void RetrieveOptions()
    {
      LogDebug("RetrieveOptions");

      //load the camera info and the general settings
      GetCameraInfo();     // Camera info 
      RetrieveSparkOptions();
      RetrieveClientOptions();
    }

    /// <summary>
    /// Persists the current option set to local disk and attempts to restart/resynch the AVC
    /// </summary>
    public void SaveOptions()
    {
      LogDebug("SaveOptions");

      m_VideoConfiguration.SaveClientData();

      Logger<etAVCLogCat>.LogFileInstance.FileSizeLimit = m_VideoConfiguration.MaxLogFileSize * 1024;
      Logger<etAVCLogCat>.LogFileInstance.LogLevel = m_VideoConfiguration.LogLevel;
      Logger<etAVCLogCat>.LogFileInstance.CurrentFileName = m_VideoConfiguration.LogFileName;

      //AVC might need to be restarted to apply new settings (resolution, framerate, etc) so do so

      // When AVC Manual Start is enabled, assume that AVC is not controlled via the Client U/I
      if (!m_VideoConfiguration.EnableAVCManualStart)
      {
        this.StartAVC();
      }

      // Check (Save) Spark Engine Parameters (bitrate, etc)
      SetSettings();

      bool bForceSet = false;  // No need to force it...
      //allows changing of the AVC the application is communicating with
      //this allows updating of the send monitor over some alternate interface
      SetVideoClientOptions(bForceSet);

      if (this.OptionsChanged != null)
      {
        LogDebug("OptionsChanged SaveOptions");

        //broadcast general option changes as a result
        OptionsChanged(AVCInterface.OPTION_TYPES.ALL_VIDEO_OPTIONS);
      }
    }

    /// <summary>
    /// Reset the client UI log file...
    /// </summary>
    public void ResetLogFile(AVCInterface.LOG_TYPES type)
    {
      LogDebug( "ResetLogFile " + type.ToString());

      if (type == AVCInterface.LOG_TYPES.ALL)
      {
        // Clears both the client UI and the entire AVC suite
        Logger<etAVCLogCat>.LogFileInstance.ClearLogFile();

        ResetVideoLogFileRequest request = new ResetVideoLogFileRequest();
        SendRequest(request);
      }
      else if (type == AVCInterface.LOG_TYPES.CLIENT)
      {
        // Clears only the client UI logs
        Logger<etAVCLogCat>.LogFileInstance.ClearLogFile();
      }
      else if (type == AVCInterface.LOG_TYPES.AVC)
      {
        // Clears only the AVC System Logs
        ResetVideoLogFileRequest request = new ResetVideoLogFileRequest();
        SendRequest(request);
      }

    }
    #region Camera Configurations

    private void SetCamera(string sCamera)
    {
      LogDebug("SetCamera " + sCamera);

      SetSelectedCameraRequest request = new SetSelectedCameraRequest();
      request.camera = sCamera;
      SendRequest(request);
    }

    /// <summary>
    /// This method instructs the AVC UI to release the camera device from AVC control
    /// Inturn the AVC sends a VideoCameraStateEvent (probably synchronous - busy code?)
    /// </summary>
    public void ReleaseCamera()
    {
      LogDebug("ReleaseCamera");

      // A specific camera request is always required to be sent to the AVC, even when 
      // using the stand-alone-mode.  Otherwise, the VideoCameraStateEvent is never reported 
      // to the client.

      SetCamera(VideoConfiguration.NO_CAMERA_STRING);
    }

    /// <summary>
    /// This method instructs the AVC UI to acquire the camera from which to send video
    /// to the remote clients, when the camera is available.
    /// NOTE:  Subsequent to this request, the VideoCameraStateEvent should be received 
    /// </summary>
    /// <returns>the success (True) or failure (False) of the request</returns>
    public bool AcquireCamera()
    {
      LogDebug("Acquiring Camera");

      // A specific camera request is always required to be sent to the AVC, even when 
      // using the stand-alone-mode.  Otherwise, the VideoCameraStateEvent is never reported 
      // to the client.

      SetCamera(m_VideoConfiguration.PreferredCamera);

      // Regardless of actual camera acquisition at this point, always return true.... it was sent
      return true;
    }

    #endregion


    #region getter/setter methods

    /// <summary>
    /// Indicates Local Video Transmission state
    /// </summary>
    /// <returns>True if local video transmission is muted, false otherwise</returns>
    public bool IsLocalVideoMuted()
    {
      return m_SessionInfo.TxStreamInfo.IsMuted();
    }

    /// <summary>
    /// Sends a set media capabilities request
    /// </summary>
    /// <param name="formats">The set of supported formats</param>
    public void MakeSetMediaCapsRequest(MediaFormat[] formats)
    {
      SetMediaCapabilitiesRequest request = new SetMediaCapabilitiesRequest();
      request.mediaFormats = formats;
      SendRequest(request);
    }

    /// <summary>
    /// Sets the current Transmit/Receive Dratavia Profiles
    /// </summary>
    /// <param name="nTxProfile">The desired transmit profile</param>
    /// <param name="nRxProfile">The desired receive profile</param>
    public void SetDrataviaProfileMask(uint nTxProfile, uint nRxProfile)
    {
      SetDrataviaProfileMaskRequest request = new SetDrataviaProfileMaskRequest();
      request.txProfile = nTxProfile;
      request.rxProfile = nRxProfile;
      SendRequest(request);
    }

    /// <summary>
    /// Obtains the native spark video window size
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    public void GetNativeWindowSize()
    {
      LogDebug("GetNativeWindowSize");

      GetNativeWindowSizeRequest request = new GetNativeWindowSizeRequest();
      SendRequest(request);
    }

    /// <summary>
    /// Sends the 'Get Dratavia Profile' request to the AVC
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    public void GetDrataviaProfileMask()
    {
      GetDrataviaProfileMaskRequest request = new GetDrataviaProfileMaskRequest();
      SendRequest(request);
    }

    /// <summary>
    /// Sends a request to the AVC to run a unit test, specified by test number
    /// </summary>
    /// <param name="nTestNum">The test number to run</param>
    public void RunUnitTest(int nTestNum)
    {
      RunUnitTestRequest request = new RunUnitTestRequest();
      request.testNum = nTestNum;
      SendRequest(request);
    }

    #endregion getter/setter methods

    // Event handling methods
    void eventManager_ConnectionCreatedEvent()
    {
      // Send registration request to AVC application...
      RegisterUIApplicationRequest registerReq = new RegisterUIApplicationRequest();
      registerReq.applicationName = Application.ProductName.ToString();
      registerReq.isPrimaryApplication = true;
      registerReq.isPrimaryApplicationSpecified = true;
      registerReq.appVersion = m_VideoConfiguration.ClientVersion;

      // If the AVC configuration file on the client signals the client is operating in StandAlone mode,
      // set the AVC standalone parameter to true in the RegisterUIApplication.
      if (m_VideoConfiguration.EnableStandAloneMode)
      {
        registerReq.enableStandAloneModeSpecified = true;
        registerReq.enableStandAloneMode = true;
      }
      // Send a flag to the AVC informing it the client application supports reflection
      registerReq.supportsAllReflectionSpecified = true;
      registerReq.supportsAllReflection = true;

      SendRequest(registerReq);
    }

    void OnConnectionClosedEvent()
    {
      //if keep-alive enabled and connection turns stale, restart AVC
      if (m_bKeepAliveAVC)
        m_AVCReInitializationTimer.Start();

      m_AVCExecState.Set(AVCExecutionState.STATE.UNKNOWN);

      m_bIsRegistered = false;
      this.Options.AVCVersion = null;
      
      //udpate the sample application to indicate action
      if (SystemStateChanged != null)
      {
        SystemStateChanged(VideoSystemState.TYPE.IDLE, "Connection Closed Detected");
      }
    }

    /// <summary>
    /// Method to trigger an AVC Reconnect in the case where AVC has failed to connect in the time specified.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_ReInitializationTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
      LogWarn("AVCReconnection Failed - restarting process #" + m_nAVCConnFailureCount.ToString());

      //try and start the AVC engine
      m_nAVCConnFailureCount++;

      // Stop this timer while attempting to restart the AVC
      m_AVCReInitializationTimer.Stop();

      if (m_bKeepAliveAVC)
      {
        // Allow for some number of connection failures
        // but beyond the number of failures, assume some problem requiring complete AVC restart...
        if (m_nAVCConnFailureCount >= nCONN_FAIL_LIMIT) // (10 x 10,000 (Connection Timer in mS) Value = 100,000 mS -> 100 seconds
        {
          m_nAVCConnFailureCount = 0;  // Reset the connection failure count

          this.OnConnectionFailureLimitExceeded();
        }
        else  // Attempt to reconnect/restart the AVC
        {
          Initialize(m_LocalWindow, m_RemoteWindow);
        }
      }
    }

    /// <summary>
    /// Method to handle the number of Connection failures with the AVC exceeding the maximum number of attempts
    /// </summary>
    private void OnConnectionFailureLimitExceeded()
    {
      LogError("OnConnectionFailureLimitExceeded: AVC Connection Failure Limited Reached: Terminating running AVC+MC.");

      //prevent anyone from starting up the AVC before it has terminated
      m_AVCExecState.Set(AVCExecutionState.STATE.SHUTTING_DOWN);

      // If the client isn't configured for terminating the AVC, then ignore this command and simply attempt
      // continued restart/reconnection of AVC.
      if (!m_VideoConfiguration.EnableAVCRecovery || !TerminateRunningAVC())
      {
        // AVC termination was not possible or is not permitted:
        // stop the MC termination timer and check the termination directly
        m_AVCMCTermTimer.Stop();
        OnAVCMCTermination(this, null);

        // Keep attempting reconnection while the AVC is to be kept alive
        if (m_bKeepAliveAVC)
        {
          m_AVCReInitializationTimer.Start();
        }
      }
    }

    /// <summary>
    /// Handler method for the AVC/MC termination timeout.
    /// Re-initializes the AVC if it is to be kept alive.
    /// </summary>
    private void m_AVCMCTermTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
      LogWarn("m_AVCMCTermTimer_Elapsed: AVC/MC termination timeout - Re-Initializing AVC");

      m_AVCMCTermTimer.Stop();

      m_AVCExecState.Set(AVCExecutionState.STATE.UNKNOWN);
      LogWarn("AVC/MC failed to terminate - proceeding with AVC restart.");

      if (m_bKeepAliveAVC)
      {
        Initialize(m_LocalWindow, m_RemoteWindow);
      }
    }

    /// <summary>
    /// Handler method for AVC/MC termination callback.
    /// Once neither the AVC nor the MC is running, the AVC is re-initialized.
    /// </summary>
    private void OnAVCMCTermination(object sender, EventArgs e)
    {
      LogDebug("OnAVCMCTermination() " + sender.ToString());

      if (!AVC.Utils.Utils.IsProcessRunning(AVCClientVideoConfiguration.sAVC_EXEC_BASE) &&
        !AVC.Utils.Utils.IsProcessRunning("mcsys"))
      {
        //stop the timer
        m_AVCMCTermTimer.Stop();

        //await AVC engine startup
        m_AVCExecState.Set(AVCExecutionState.STATE.UNKNOWN);

        if (m_bKeepAliveAVC)
        {
          Initialize(m_LocalWindow, m_RemoteWindow);
        }
      }
    }

    /// <summary>
    /// Handler method for AVC/MC shutdown callback in separate thread
    /// </summary>
    private void OnAVCMCShutdown(object sender, EventArgs e)
    {
      // This handler is called from within a separate thread used to monitor the AVC shutdown process.

      LogDebug("OnAVCMCShutdown() " + sender.ToString());

      if (!AVC.Utils.Utils.IsProcessRunning(AVCClientVideoConfiguration.sAVC_EXEC_BASE) &&
        !AVC.Utils.Utils.IsProcessRunning("mcsys"))
      {
        m_AVCShutdownTimer.Stop();
      }
    }

    /// <summary>
    /// Timer to terminate the AVC and restart is the AVC has not shutdown within a reasonable time limit
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_AVCShutdownTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
      LogWarn("m_AVCShutdownTimer_Elapsed: AVC/MC shutdown timeout - Terminating AVC/MC");

      m_AVCShutdownTimer.Stop();

      // If the client is not configured to terminate the AVC or if the process failes to terminate..
      if (!m_VideoConfiguration.EnableAVCRecovery || !TerminateRunningAVC())
      {
            // The AVC did not respond to the request to terminate (via the AVC UI client?).
            // Therefore we update our internal state to reflect "unknown"
            m_AVCExecState.Set(AVCExecutionState.STATE.UNKNOWN);

            // Stop the MC termination timer
            m_AVCMCTermTimer.Stop();

            // This should always be true, but only reinitialize/connect if we are expected to do so.
            if (m_bKeepAliveAVC)
            {
              Initialize(m_LocalWindow, m_RemoteWindow);
            }
      }
    }

    /// <summary>
    /// Timer to allow for AVC startup time.  Not used unless Xlib fails, or a firewall prompt is blocking startup
    /// This expiry triggers a complete restart/re-initialization of the AVC.
    /// See AVC.VideoSystemState.TYPE.STARTED and
    ///     MelveTro.VideoManager.OnEventMessage 
    ///       case AVC.XML.VideoSystemState.TYPE.STARTED: Xlib/MediaEngine Startup Completed
    /// </summary>
    /// <param name="sender">The timer object</param>
    /// <param name="e">The time elapsed event arguments</param>
    private void m_VidSysStartTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
      // Video System  failed to start (frozen?) - Restart AVC/MC
      // If the U/I never initializes the video system (VideoSystemState.TYPE.STARTED)
      // then the AVC is hung and it must either be restarted/re-initialized
      m_VidSysStartTimer.Stop();

      LogWarn("m_MCStartTimer_Elapsed: MC took too long to start (frozen?) - Restarting AVC/MC");

      this.ShutdownAVCRequest(true,true);
    }

    /// <summary>
    /// Called when the AVC returns an action response
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">event args</param>
    void OnActionMessage(object sender, XMLEventArgs e)
    {
      if (e.data is RegisterUIApplicationResponse)
      {
        //proper registration occurred

        // Stop Internal AVC reconnection safety timer
        m_AVCReInitializationTimer.Stop();
        m_nAVCConnFailureCount = 0;

        RegisterUIApplicationResponse response = (RegisterUIApplicationResponse)e.data;     
 
        // Track the Version of AVC
        Options.AVCVersion = response.avcVersion;

        //record connect details
        m_bIsRegistered = (response.statusCode == 0);
        m_bPrimaryUI = response.primaryUIApp;

        // Check and log any/all client/AVC version Mismatches
        if (Options.ClientVersion == null || Options.AVCVersion == null || ! Options.ClientVersion.Equals(Options.AVCVersion))
        {
          LogError("AVC, AVCClientUI version missmatch (AVC=" + Options.AVCVersion + ", AVCClientUI=" + Options.ClientVersion + ")");
        }

        // Mark state of AVC as "connected"
        m_AVCExecState.Set(AVCExecutionState.STATE.CONNECTED);

        //alert the sample application to the registration result
        if (AVCConnectionStateChanged != null)
        {
          AVCConnectionStateChanged(true, m_bPrimaryUI);
        }

        // The Xlib/MC can only be started once (as Primary UI)... 
        if (m_bPrimaryUI)
        {
          LogDebug("InitVideo - Local: " + m_LocalWindow.handle + " Remote: " + m_RemoteWindow.handle);

          //initialize the video engine
          InitializeVideoRequest request = new InitializeVideoRequest();
          request.localWindow = m_LocalWindow;
          request.remoteWindow = m_RemoteWindow;
          SendRequest(request);

          // Start a timer in case the video system fails to start...
          m_VidSysStartTimer.Start();
        }
        else if ( response.videoSystemActive )
        {
          // Notify the client that the system is active and needs to retrieve options.
          if (SystemStateChanged != null)
          {
            SystemStateChanged(AVC.XML.VideoSystemState.TYPE.ACTIVE, "Not Primary UI");
          }

          // Pull current settings from active instance.
          RetrieveOptions();
        }

   
        // Just once for this UI instance, get logging details recorded by the AVC
        GetLoggingDetailsRequest getLogDetails = new GetLoggingDetailsRequest();
        SendRequest(getLogDetails);
      
      }
      else if (e.data is ConnectSignalingEntityResponse)
      {
        LogDebug("Connecting to Spark response");
      }

      // Check to see if this UI won control
      else if (e.data is UIControlResponse )
      {
        UIControlResponse response = (UIControlResponse)e.data;

        // Check if this is the UI that requested control
        if (response.clientId == m_EventManager.GetClientId())
        {
          switch (response.statusCode)
          {
            case 0:
              LogNotice("Primary UI Control granted - " + response.clientId);
              m_bPrimaryUI = true;
              ProcessUIControlUpdated(m_bPrimaryUI, response.videoSystemActive);
              break;
          }
        }

        LogDebug("Connecting to Spark response");
      }

      //responses to individual requests
      else if (e.data is GetDrataviaProfileMaskResponse)
      {
        GetDrataviaProfileMaskResponse resp = (GetDrataviaProfileMaskResponse)e.data;
        uint uiTxMask = resp.txProfile;
        uint uiRxMask = resp.rxProfile;
        uint uiTxDef = resp.txDefaultProfile;
        uint uiRxDef = resp.rxDefaultProfile;

        // Indicate that the Dratavia Profile needs to be updated
        if (DrataviaProfileMaskEvent != null)
        {
          DrataviaProfileMaskEvent(uiTxMask,uiRxMask,uiTxDef,uiRxDef);
        }
      }
      else if (e.data is PerformVideoFastUpdateResponse)
      {
        LogDebug("PerformVideoFastUpdate Performed on request");
      }
      else if (e.data is PerformVideoLibraryActionResponse)
      {
        PerformVideoLibraryActionResponse resp = e.data as PerformVideoLibraryActionResponse;
        if (resp.statusCode != 0)
        {
          if (AVCStatusNotification != null)
          {
            AVCStatusNotification("Video Library Action FAILED");
          }
        }
      }
      else if (e.data is ShutdownResponse)
      {
        ShutdownResponse resp = e.data as ShutdownResponse;
        LogNotice("Shutdown of AVC Successful + " + resp.statusCode);
      }
    }

    /// <summary>
    /// Called when the AVC sends an asynchronous event
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">event args</param>
    [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
    void OnEventMessage(object sender, XMLEventArgs e)
    {

      if (e.data is VideoSystemStateEvent)
      {
        VideoSystemStateEvent ev = (VideoSystemStateEvent)e.data;

        LogDebug("Video System Event " + ev.systemState.ToString());

        // When the video system is started (by the SPARKX21 backend) ...
        if ( ev.systemState == AVC.XML.VideoSystemState.TYPE.STARTED )
        {
          // now that we know the video system has been started,
          // we can safely initialize our UI and Sample App
          InitializeApplication();
        }

        //alert the sample application to the change
        if (SystemStateChanged != null)
        {
          SystemStateChanged(ev.systemState, ev.reason);
        }
      }
      else if (e.data is VideoCallStateEvent)
      {
        //alert to change in session
        VideoCallStateEvent ev = (VideoCallStateEvent)e.data;

        LogDebug("VideoCallStateEvent: " + ev.reason);

        m_SessionInfo.TxStreamInfo = new VideoStreamInfo(ev.txMedia, true);
        m_SessionInfo.RxStreamInfo = new VideoStreamInfo(ev.rxMedia, false);
        m_SessionInfo.TxCallState = ev.txState;
        m_SessionInfo.RxCallState = ev.rxState;
        m_SessionInfo.ConnectionID = ev.connectionId;

        if (m_SessionInfo.IsCallActive())
        {
          //also propagate the dratavia profile to align the local video settings with
          //the video sink
          m_VideoProfileMgr.SelectPreferredTxProfile(m_SessionInfo.TxStreamInfo);
        }

        if (VideoSessionInfoChanged != null)
        {
          VideoSessionInfoChanged(m_SessionInfo);
        }
      }
      else if (e.data is GenericErrorResponse)
      {
        GenericErrorResponse ev = (GenericErrorResponse)e.data;

        LogError(String.Format("OnEventMessage( GenericErrorResponse: {0} )", ev.reason));
      }  
      else if (e.data is MuteStateEvent)
      {
        LogDebug("Video Muted Event");

        MuteStateEvent ev = (MuteStateEvent)e.data;
        if (ev.videoMutedSpecified)
        {
          m_SessionInfo.TxStreamInfo.SetMuted(ev.videoMuted);

          if (ev.connectionId < 0)
          {
            LogWarn("OnEventMessage() : MuteStateEvent received from AVC without Connection Id - Valid only for Adaptor wide Mute");
          }

          if (this.MuteStateChanged != null)
          {
            this.MuteStateChanged(ev.connectionId, ev.sessionId, ev.videoMuted);
          }
        }
      }
      else if (e.data is SessionRemoteMuteEvent)
      {
        LogDebug("Remote Video Muted Event");

        SessionRemoteMuteEvent ev = (SessionRemoteMuteEvent)e.data;

        if (ev.videoMutedSpecified)
        {
          if (ev.connectionId < 0)
          {
            LogWarn("OnEventMessage() : SessionRemoteMuteEvent received from AVC without Connection Id");
          }

          m_SessionInfo.RxStreamInfo.SetMuted(ev.videoMuted);
          if (this.RemoteMuteStateChanged != null)
          {
            this.RemoteMuteStateChanged(ev.connectionId, ev.sessionId, ev.videoMuted);
          }
        }
      }

      else if (e.data is AspectRatioChangedEvent)
      {
        LogDebug("AspectRatioChangedEvent");
        AspectRatioChangedEvent ev = (AspectRatioChangedEvent)e.data;

        //ensure a new aspect ratio
        if (!curRatio.Equals(ev.ratio))
        {
          //let the UI application resize it's display window correctly
          if (AspectRatioChanged != null)
          {
            //assume width/height dictate aspect ratio
            AspectRatioChanged(ev.ratio.width, ev.ratio.height);
            curRatio = ev.ratio;
          }
        }
      }
      else if (e.data is VideoFinalStatisticsEvent)
      {
        VideoFinalStatisticsEvent ev = (VideoFinalStatisticsEvent)e.data;

        if (FinalStatisticsEvent != null)
        {
          FinalStatisticsEvent(ev.activeCamera, ev.rxStats, ev.txStats);
        }
      }
      else if (e.data is VideoCameraStateEvent)
      {
        LogDebug("VideoCameraStateEvent");
        VideoCameraStateEvent ev = (VideoCameraStateEvent)e.data;

        m_VideoConfiguration.SelectedCamera = ev.camera;

        //propogate to the UI
        if (CameraStateChanged != null)
        {
          bool bActive = true;

          if (ev.camera == AVC.Config.VideoConfiguration.NO_CAMERA_STRING)
          {
            bActive = false;
          }

          CameraStateChanged(bActive, ev.camera);
        }
      }
      else if (e.data is VideoCameraInfoChangedEvent)
      {
        VideoCameraInfoChangedEvent ev = (VideoCameraInfoChangedEvent)e.data;
        m_VideoConfiguration.CameraList = ev.cameraList;
        m_VideoConfiguration.SelectedCamera = ev.selectedCamera;

        LogDebug("Camera Info Changed " + e.data.GetType().ToString() + " : " + m_VideoConfiguration.SelectedCamera);

        if (OptionsChanged != null)
        {
          LogDebug("OptionsChanged - Camera Info Changed");
          OptionsChanged(AVCInterface.OPTION_TYPES.CLIENT_VIDEO_OPTIONS);
        }
      }

      // Check to see if this UI won or lost control
      else if (e.data is UIControlEvent)
      {
        UIControlEvent ev = (UIControlEvent)e.data;

        bool bPrevPrimary = m_bPrimaryUI;
        m_bPrimaryUI = (ev.clientId == m_EventManager.GetClientId());
        LogDebug("Change in Primary UI Control id " + ev.clientId);

        if (m_bPrimaryUI != bPrevPrimary)
        {
          LogNotice("Client change in Primary UI Control - " + m_bPrimaryUI);

          if (m_VideoConfiguration.EnableStandAloneMode && m_bPrimaryUI) 
          {
            ProcessUIControlUpdated(m_bPrimaryUI, ev.videoSystemActive);
          }
          // Update the U/I with events
          else
          {
            if (this.AVCConnectionStateChanged != null)
            {
              AVCConnectionStateChanged(true, m_bPrimaryUI);
            }
          }
        }
      }
    }

    /// <summary>
    /// Called when the AVC sends a status message
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">event args</param>
    void OnStatusMessage(object sender, XMLEventArgs e)
    {
      if (e.data is GetVideoStatisticsResponse)
      {
        GetVideoStatisticsResponse resp = (GetVideoStatisticsResponse)e.data;

        if (NewStatisticsEvent != null)
        {
          NewStatisticsEvent(resp.activeCamera, resp.rxStats, resp.txStats);
        }
      }
      else if (e.data is GetAVCStatusResponse)
      {
        GetAVCStatusResponse response = e.data as GetAVCStatusResponse;

        if (this.AVCStatusEvent != null)
        {
          this.AVCStatusEvent(response);
        }
      }
    }

    /// <summary>
    /// Called when the AVC provides a log record to forward to the client
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">event args</param>
    void OnLoggerMessage(object sender, XMLEventArgs e)
    {
      // Received when the client has registered a logging request...
      if (e.data is RegisterLoggerResponse)
      {
        RegisterLoggerResponse response = (RegisterLoggerResponse)e.data;

        // If the client registration fails, then presumably we did not receive a logging update from the AVC.
        // Failing to register is OK.  This just means that the client will rely on the AVC for setting the new
        // log level instead of preceding the menu internal logging functionality.
        if (response.statusCode != 0)
        {
          LogError("RegisterLoggerResponse Indicates logger registration failed");
        }
      }

      // This UI has registered with the AVC for logging events.  
      // Upon receiving a logging event from the AVC, the UI should extract the
      // updated changes from the SetLoggerComponentSettingsRequest
      else if (e.data is SetLoggerComponentSettingsRequest)
      {
        LogDebug("SetLoggerComponentSettingsRequest Received");

        // get logging parameters from the event
        SetLoggerComponentSettingsRequest request = (SetLoggerComponentSettingsRequest)e.data;

        // check if loggerSettings have been set (1 or more components)
        if (request.loggerSettings != null)
        {
          // Process: Update the client registered log components to the level requested by the AVC
          
          // Check each of the components if this client name corresponds to component...
          foreach (LoggerSettings settings in request.loggerSettings)
          {
            if (settings.componentName.Equals("AVC::ClientPanel"))
            {
              LogDebug("SetLoggerComponentSettingsRequest Updating Client: {0}", new object[] {settings.componentName} );

              // Set the client logging log level
              Logger<etAVCLogCat>.LogFileInstance.LogLevel = (onexcui.Log.LEVEL)Enum.Parse(typeof(onexcui.Log.LEVEL), settings.selectedLogLevel.ToString());

              // Set this log level in the option page
              Options.LogLevel = Logger<etAVCLogCat>.LogFileInstance.LogLevel;

              // Change the active log categories representing log (verbosity setting)
              List<etAVCLogCat> logCats = new List<etAVCLogCat>();
              if (settings.selectedLogCategories != null)
              {
                foreach (string logCat in settings.selectedLogCategories)
                {
                  logCats.Add((etAVCLogCat)Enum.Parse(typeof(etAVCLogCat), logCat));
                }
              }

              // Track and change the selected log categories
              Options.SelectedLogCategories = logCats;

              // Now save selected values to config file
              Options.SaveClientData();
            }
          }
        }
      }
    }

    /// <summary>
    /// Called when the AVC sends a configuration message
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">event args</param>
    void OnConfigurationMessage(object sender, XMLEventArgs e)
    {

      try
      {
        // Options retrieved from AVC upon setting or request
        if (e.data is GetVideoClientOptionsResponse || e.data is SetVideoClientOptionsRequest)
        {
          LogDebug("Options Response " + e.data.GetType().ToString());

          VideoClientOptions options = null;
          if (e.data is GetVideoClientOptionsResponse)
          {
            GetVideoClientOptionsResponse resp = (GetVideoClientOptionsResponse)e.data;
            options = resp.clientOptions;
          }
          else if (e.data is SetVideoClientOptionsRequest)
          {
            SetVideoClientOptionsRequest req = (SetVideoClientOptionsRequest)e.data;
            options = req.clientOptions;
          }
          else
            return; // no additional actions here

          if (options != null)
          {
            //save them to configure the client
            LogDebug("Saving valid options");
            m_VideoConfiguration.CameraList = options.cameraList;
            m_VideoConfiguration.PreferredCamera = options.preferredCamera;

            m_VideoConfiguration.VideoInterface =
              IPAddress.Parse(options.videoInterfaceIP);

            if (!Object.Equals(m_VideoConfiguration.OverrideVideoInterface, IPAddress.None))
            {
              m_VideoConfiguration.OverrideVideoInterface =
                IPAddress.Parse(options.videoInterfaceIP);
            }

            m_VideoConfiguration.AVCListenIP =
             IPAddress.Parse(options.avcOptions.avcIPAddress);

            m_VideoConfiguration.AVCListenPort =
              options.avcOptions.avcListenPort;

            if (OptionsChanged != null)
            {
              LogDebug("OptionsChanged - Set/GetVideoClientOptions");

              //alert the sample application the options have changed
              OptionsChanged(AVCInterface.OPTION_TYPES.CLIENT_VIDEO_OPTIONS);
            }
          }
          else
          {
            LogError(e.data.ToString() + " - Unable to retireve options");
          }
        }
        // These options are specifically a result of a request to change the parameters...
        else if (e.data is SetVideoClientOptionsResponse)
        {
          SetVideoClientOptionsResponse resp = (SetVideoClientOptionsResponse)e.data;

          // Retrieve camera info each time a SetVideoClientOptionsResponse is received.
          // It is deemed that camera settings could have changed. 
          if (resp.statusCode == 0)
          {
            GetCameraInfo();  // Different from below, it will call "OptionChanged" if the list is different.
          }
        }
        // These options are specifically a result of a request to change the parameters...
        else if (e.data is GetVideoCameraInfoResponse)
        {
          GetVideoCameraInfoResponse resp = (GetVideoCameraInfoResponse)e.data;
          // Check for any errors
          if (resp.statusCode == 0)
          {
            m_VideoConfiguration.CameraList = resp.cameraList;
            m_VideoConfiguration.SelectedCamera = resp.selectedCamera;
          }
          else
          {
            LogError("GetVideoCameraInfoResponse: " + resp.reason);
          }

          LogDebug("Camera Response " + e.data.GetType().ToString() + " : " + m_VideoConfiguration.SelectedCamera);

          if (OptionsChanged != null)
          {
            LogDebug("OptionsChanged - Camera Response");

            OptionsChanged(AVCInterface.OPTION_TYPES.CLIENT_VIDEO_OPTIONS);
          }
        }
        else if (e.data is GetMediaCapabilitiesResponse)
        {
          GetMediaCapabilitiesResponse resp = e.data as GetMediaCapabilitiesResponse;
          LogDebug("Received " + e.data.GetType().ToString());

          // Check the format list for nulls
          MediaFormat[] formats = resp.mediaFormats;
          if (formats == null)
          {
            formats = new MediaFormat[0];  // Empty it
          }

          int nLen = formats.Length;

          m_FullMediaFormats.Clear();
          for (int a = 0; a < nLen; a++)
          {
            m_FullMediaFormats.Add(formats[a]);
          }

          if (OptionsChanged != null)
          {
            LogDebug("OptionsChanged GetMediaCapabilitiesResponse");

            OptionsChanged(AVCInterface.OPTION_TYPES.RX_CAPABILITIES);
          }
        }
        else if (e.data is ConfigurationUpdatedEvent)
        {
          LogDebug("Received " + e.data.GetType().ToString());

          // We're expecting this event when an update has been made to the configuration file whether
          // due to client or some other action.  We are only interested in changes to the (Spark)
          // options that are controlled by this client.  The UI client should refresh its
          // parameter list.

          ConfigurationUpdatedEvent resp = (ConfigurationUpdatedEvent)e.data;

          // Request the Spark configuration settings of the updated type
          GetSettingsRequest request = new GetSettingsRequest();
          request.data = m_VideoConfiguration.GetSparkConfigurationNames(resp.type);
          SendRequest(request);

          // Note:  Refer below to OnConfigurationMessage response to GetSettingsRequest,
          // GetSettingsResponse
        }
        else if (e.data is GetSettingsResponse)
        {
          LogDebug("Received " + e.data.GetType().ToString());

          // The client receives updated configuration list from the AVC...

          GetSettingsResponse resp = (GetSettingsResponse)e.data;

          Parameter[] updatedList = resp.data;

          // Copy the list of updated parameters into the client configuration
          ProcessUpdatedSettingsReceived(updatedList);
        }

        else if (e.data is GetLoggingDetailsResponse)
        {
          GetLoggingDetailsResponse resp = (GetLoggingDetailsResponse)e.data;
          if (resp.statusCode == 0)
          {
            Options.AVCLogFile = resp.logFile;
            Options.AVCLogLevel = AVC.Utils.Utils.ConvertXMLToLogLevel(resp.logLevel);
          }
        }

        // Response to SetLoggingDetailsRequest
        else if (e.data is SetLoggingDetailsResponse)
        {
          SetLoggingDetailsResponse resp = (SetLoggingDetailsResponse)e.data;
          if (resp.statusCode != 0)
          {
            LogError("Unable to set AVC logging details");
          }
        }

        else if (e.data is GetNativeWindowSizeResponse)
        {
          LogDebug("Received " + e.data.GetType().ToString());

          GetNativeWindowSizeResponse resp = (GetNativeWindowSizeResponse)e.data;

          if (NativeWindowSizeChanged != null && resp.statusCode == 0 && resp.windowSize != null)
          {
            NativeWindowSizeChanged(resp.windowSize.width, resp.windowSize.height);
          }
        }
        else if (e.data is SetSelectedCameraResponse)
        {
          SetSelectedCameraResponse resp = (SetSelectedCameraResponse)e.data;
          if (resp.statusCode == 0)
          {         
             	LogDebug("Selected Camera changed successfully");
          }
          else
          {
            LogError("Unable to change selected camera");
          }
        }


      }
      catch (Exception e1)
      {
        LogException(e1);
      }
    }

    #region private methods

    /// <summary>
    /// Internal method that sends a 'Session Media Action Request' to the AVC
    /// </summary>
    /// <param name="nConnectionId">Connection Id assigned by UI to session</param>
    /// <param name="nConferenceId">Conference Id to identify the specific conference</param>
    /// <param name="action">The In-Call Media action to perform (Start, Stop, Mute,...)</param>
    void SendSessionMediaActionRequest(int nConnectionId, int nConferenceId, MediaAction.TYPE action)
    {
      // Alert if no valid connection id was supplied to this method as it is difficult for the AVC
      // to determine the action originated on the correct connection id... as it is often reliant
      // upon the client sending this value.  Therefore alert only for now...
      if (nConnectionId < 0)
      {
        LogWarn("SendSessionMediaActionRequest(Action=" + action.ToString() + ") No Valid Connection Id Specified");
      }

      SessionMediaActionRequest request = new SessionMediaActionRequest();
      request.connectionId = nConnectionId;
      request.conferenceId = nConferenceId;
      request.action = action;
      request.mediaType = new MediaType.TYPE[1];
      request.mediaType[0] = MediaType.TYPE.VIDEO;
      SendRequest(request);
    }

    void ProcessUIControlUpdated( bool isPrimary, bool bVideoSystemActive)
    {
      // Inform client (status/display) of change in primary control
      if (AVCConnectionStateChanged != null)
      {
        AVCConnectionStateChanged(true, isPrimary);
      }

      // if this instance has primary UI control
      if (isPrimary)
      {
        // if the video sub-system is active, then simulate event propagate to UI
        if (bVideoSystemActive)
        {
          LogDebug("UI Control granted for active video system");

          // Simulate a video systems start event so that the UI in turn triggers retrieval of set parameters
          VideoSystemStateEvent resp = new VideoSystemStateEvent();
          resp.systemState = VideoSystemState.TYPE.STARTED;
          resp.reason = "UI control modified with Video system Started";

          XMLEventArgs args = new XMLEventArgs(resp, null, XMLEventArgs.TYPE.EVENT);
          OnEventMessage(this, args);
        }
        // else need to trigger MC startup
        else
        {
          LogDebug("UI Control granted - need to initialize video system");

          //initialize the video engine
          InitializeVideoRequest requestInit = new InitializeVideoRequest();
          requestInit.localWindow = m_LocalWindow;
          requestInit.remoteWindow = m_RemoteWindow;
          SendRequest(requestInit);

          // Start a timer in case the video system fails to start...
          m_VidSysStartTimer.Start();
        }
      }
    }

    /// <summary>
    /// Process the newly updated videoset 
    /// </summary>
    /// <param name="newSettings"></param>
    void ProcessUpdatedSettingsReceived(Parameter[] newSettings)
    {
      try
      {
      if (newSettings != null)
      {
        for (int i = 0; i < newSettings.Length; i++)
        {
          // Capture each of the new values
          var newValue = newSettings[i].value;

          // Copy the new value to the local array
          if (newValue.boolValueSpecified)
          {
            this.Options.SetConfigurationSetting(newSettings[i].name, newValue.boolValue);
          }
          else if (newValue.intValueSpecified)
          {
            this.Options.SetConfigurationSetting(newSettings[i].name, newValue.intValue);
          }
          else if (newValue.stringValue != null)
          {
            this.Options.SetConfigurationSetting(newSettings[i].name, newValue.stringValue);
          }
        }

        // Broadcast the general option change as a result
        if (OptionsChanged != null)
        {
          LogDebug("OptionsChanged ProcessUpdatedSettingsReceived");
          OptionsChanged(AVCInterface.OPTION_TYPES.SPARK_VIDEO_OPTIONS);
        }
        }
      }
      catch (Exception e1)
      {
        LogException(e1);
      }
    }

    /// <summary>
    /// Start the AVC application
    /// </summary>
    /// <returns>true if started, false otherwise</returns>
    /// 
    // Just to be safe, this must be synchronized so that all external calls to start the AVC
    // will block if there is an in-progress attempt ...
    [MethodImpl(MethodImplOptions.Synchronized)]
    public bool StartAVC()
    {
      LogDebugH("StartAVC() Lock Aquired");

      try
      {
        m_bKeepAliveAVC = true;

        // If an instance of the AVC connector is already running (regardless of multiple CUC clients), it will not restart.
        // If an instance is not already running, it will start and service/control client requests.
        if (!this.IsAVCRunning())
        {
          if (m_VideoConfiguration.AVCExecutable != null && m_VideoConfiguration.AVCExecutable.Trim().Length > 0)
          {
            using (Process avcApp = new Process())
            {
              avcApp.StartInfo.FileName = m_VideoConfiguration.AVCExecutable;
              avcApp.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

              avcApp.Start();
            }
          }
          else
          {
            m_AVCExecState.Set(AVCExecutionState.STATE.UNKNOWN);
            LogError("Unable to find AVC.exe");
            LogDebugH("StartAVC() Lock Releasing");
            return false;
          }
        }

        m_AVCExecState.Set(AVCExecutionState.STATE.STARTING);
        LogDebugH("StartAVC() Lock Releasing");

        return true;
      }
      catch (Exception e)
      {
        LogError("StartAVC " + e.Message);
        m_AVCExecState.Set(AVCExecutionState.STATE.UNKNOWN);
        LogDebugH("StartAVC() Lock Releasing");
        return false;
      }
    }

    
    /// <summary>
    /// Method to shut down/terminate any running AVC and MC systems when unresponsive
    /// If successful, the AVC will be re-initialized.
    /// If not successful, the Client Application should give up and restart or report failure
    /// </summary>
    /// <returns>false when this method thinks it cannot possibly succeed</returns>
    private bool TerminateRunningAVC()
    {
      bool bAllFalse = false;

      // Start a timer to detect MC termination
      m_AVCMCTermTimer.Start();

      bAllFalse |= AVC.Utils.Utils.KillProcess(AVCClientVideoConfiguration.sAVC_EXEC_BASE, this.OnAVCMCTermination);
      bAllFalse |= AVC.Utils.Utils.KillProcess("mcsys", this.OnAVCMCTermination);

      return bAllFalse;
    }

    // public for VideoConflMgr usage
    public bool IsAVCRunning()
    {
      try
      {
        // accomodate possible differences in capitalization
        string sAVCMonitor = AVCClientVideoConfiguration.sAVC_EXEC_BASE.ToLower();

        bool isRunning = AVC.Utils.Utils.IsProcessRunning(sAVCMonitor);
        if (!isRunning && m_VideoConfiguration.EnableAVCManualStart)
        {
          isRunning = AVC.Utils.Utils.IsProcessRunning(sAVCMonitor + ".vshost"); // VS Host
        }

        LogDebug("isAVCRunning Debug: " + isRunning);

        return isRunning;
      }
      catch (Exception e)
      {
        LogException(e);
        return true;
      }
    }

    #region AVC commands

    /// <summary>
    /// Requests the AVC transmit its current internal options
    /// </summary>
    void RetrieveClientOptions()
    {
      GetVideoClientOptionsRequest optionsReq = new GetVideoClientOptionsRequest();
      SendRequest(optionsReq);
    }

    // Retrieve the parameter list based on configuration file
    void RetrieveSparkOptions()
    {
      GetSettingsRequest request = new GetSettingsRequest();
      SendRequest(request);
    }

    /// <summary>
    /// Sets the internal AVC options to the set tracked by the AVC UI
    /// </summary>
    void SetSettings()
    {
      // Send the complete list of Parameters PLUS the last update applied...
      Parameter[] parms = m_VideoConfiguration.GetPendingConfigurationUpdates();

      // If there are entries, then send the list to the AVC
      if (parms != null && parms.Length > 0)
      {
        // Clear client-side flags
        m_VideoConfiguration.ClearPendingUpdates();

        // Configure request
        SetSettingsRequest request = new SetSettingsRequest();
        request.data = parms;

        // Send the set.... and Await response/event for media configuration changes
        SendRequest(request);
      }
    }

    /// <summary>
    /// Retrieves the set of available media devices the internal AVC has identified
    /// (i.e.:  SPARK has located/requested the AV Subsystem enumerate these devices)
    /// </summary>
    void GetCameraInfo()
    {
      GetVideoCameraInfoRequest cameraReq = new GetVideoCameraInfoRequest();
      SendRequest(cameraReq);
    }

    /// <summary>
    /// Sends the XML request to the AVC
    /// </summary>
    /// <param name="request">The object representing the request</param>
    void SendRequest(BaseRequest request)
    {
      if (m_EventManager != null)
      {
        m_EventManager.SendRequest(request);
      }
    }
    #endregion

    #endregion private methods

    #region call control

    /// <summary>
    /// Dials a phone number
    /// </summary>
    /// <param name="sNumber">number to dial</param>
    public void DialString(string sNumber)
    {
      CreateSessionRequest cal = new CreateSessionRequest();
      cal.remoteAddress = sNumber;
      cal.mediaType = "audio";

      SendRequest(cal);
    }

    /// <summary>
    /// Ends the active call
    /// </summary>
    public void Hangup()
    {
      if (m_SessionInfo != null && m_SessionInfo.ConnectionID != -1)
      {
        EndSessionRequest session = new EndSessionRequest();
        session.connectionId = m_SessionInfo.ConnectionID;
        SendRequest(session);
      }
    }

    #endregion
  }
}
