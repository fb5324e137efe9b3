using System;
using System.Collections.Generic;
using System.Timers;
using System.Net;

#region MCSYS Namespaces
using MCSYSLib;
using System.Runtime.InteropServices;
using System.Diagnostics;
#endregion

using VELNOLIA.Config;
using VELNOLIA.Core;
using VELNOLIA.XML;


namespace VELNOLIA.Dratavia
{
    /// <summary>
    /// Manages communications with the dratavia MCSYS.EXE executible
    /// </summary>
    /// 
    /// This class does the following:
    /// 
    ///    1) Start up MCSYS.EXE and make sure that it doesn't conflict with other running process
    ///    2) Set up DirectX VideoWindows for displaying local and remote Video
    ///    3) Register and receive callbacks from MCSYS for events like video resolution changes.
    ///    4) Sets up and manages Video Channels
    ///    5) Set up and Manages control of the Dratavia Video Settings
	public partial class DrataviaVideo : VELNOLIALogger
    {

        #region Structures & Enums
        /// <summary>
        /// Underlying values of Polcom bool values in .Net Speak
        /// </summary>
        private enum MC_DEFINE_VALUES
        {
            MC_FALSE = 0,
            MC_TRUE = 1,

            // Max number of retries when negotiating with Dratavia
            MAX_MC_INT_RETRIES = 4,

            // Bitrate returned from Dratavia must be divided by 10
            MC_BITRATE_CONVERSION = 10,

            // Time between retries
            MCINIT_RETRY_WAIT = 1 * 1000, // 1 second

            // Time many times not operational error is thrown by Dratavia SDK 
            MC_DESKTOP_ACCESS_WAIT = 1500,

            // Time to wait for the MCSYS EXE to terminate
            MCINIT_TERMINATE_TIMEOUT = 10 * 1000, // 10 seconds
        };

        /// <summary>
        /// Values returned by MCSYS.DLL related to Init & Shutdown
        /// </summary>
        /// 
        /// Look up MC.SystemStateChanged Event (DrataviaMedia.idl) for details
        /// 
        public enum MC_INIT_RETURN_CODES
        {
            MC_SUCCESS = 0,
            MC_STARTING,
            MC_SHUTDOWN,
            MC_SHUTDOWN_FAILURE,
            MC_FAILURE,
            MC_FAIL_NO_RETRY,
            MC_UNKNOWN,
        };
        
        private enum PROCESS_RUNNING_STATE
        {
            PROCESS_RUNNING = 0,
            PROCESS_TERMINATING,
            PROCESS_TERMINATED,
            PROCESS_NOT_RUNNING
        };

        /// <summary>
        /// Overall video system events
        /// </summary>
        public enum VIDEO_EVENT
        {
            SYSTEM_FAIL = 0,
            SYSTEM_OK = 1,
        };

        // The type of events that can be deligated back to the VELNOLIA App

        /// <summary>
        /// Delegate for when a new camera device is detected
        /// </summary>
        /// <param name="sCameraName"></param>
        public delegate void CameraChangeNotification(string sCameraName);
        /// <summary>
        /// Delegate for when the mute state changes
        /// </summary>
        /// <param name="bMuted"></param>
        public delegate void MuteStateChangeNotification(bool bMuted);
        /// <summary>
        /// Delegate for when the system state changes
        /// </summary>
        /// <param name="eventType"></param>
        public delegate void SystemStateNotification(MC_INIT_RETURN_CODES eventType);

        /// <summary>
        /// Delegate for when the network connection changes
        /// </summary>
        /// <param name="ip"></param>
        public delegate void NetworkConnectionChanged(IPAddress ip);
        
	    #endregion

        #region public properties
        /// <summary>
        /// Pointer to TX Stream
        /// </summary>
        public TxVideoStream TxStream
        {
            get { return m_TxStream; }
        }

        /// <summary>
        /// Pointer to RX Stream
        /// </summary>
        public RxVideoStream RxStream
        {
            get { return m_RxStream; }
        }

        /// <summary>
        /// Name of active camera
        /// </summary>
        public string ActiveCameraName
        {
            get { return m_sActiveCameraName; }
        }

        /// <summary>
        /// Gets/Sets the CPU Priority value
        /// </summary>
        public VideoConfiguration.VideoCPUPriority CPUPriority
        {
            get
            {
                VideoConfiguration.VideoCPUPriority priority = VideoConfiguration.VideoCPUPriority.UNDEFINED;
                string sVal = GetProperty(MC_GENERAL_CPU_USAGE);

                switch (sVal)
                {
                    case "0":
                        priority = VideoConfiguration.VideoCPUPriority.FAVOR_OTHERS;
                        break;

                    case "1":
                        priority = VideoConfiguration.VideoCPUPriority.FAVOR_BALANCED;
                        break;

                    case "2":
                        priority = VideoConfiguration.VideoCPUPriority.FAVOR_VIDEO;
                        break;

                    default:
                        priority = VideoConfiguration.VideoCPUPriority.UNDEFINED;
                        break;
                }

                LogDebug("GetCPUPriority " + priority.ToString());

                return priority;
            }
            set
            {
                LogNotice("Setting CPU Priority\t" + value.ToString());

                string sValue;
                switch (value)
                {
                    case VideoConfiguration.VideoCPUPriority.FAVOR_OTHERS:
                        sValue = "0";
                        break;

                    case VideoConfiguration.VideoCPUPriority.FAVOR_BALANCED:
                        sValue = "1";
                        break;

                    case VideoConfiguration.VideoCPUPriority.FAVOR_VIDEO:
                        sValue = "2";
                        break;

                    default:
                        sValue = "1"; // default to balanced
                        break;
                }

                LogDebug("SetCPUPriority " + sValue);
                SetProperty(MC_GENERAL_CPU_USAGE, sValue);
            }
        }

        /// <summary>
        /// Sets / Gets and manages Dynamic Bandwidth Property
        /// </summary>
        public bool EnableDynamicBW
        {
            get { string sVal = GetProperty(MC_H323_USE_DYNAMIC_BANDWIDTH); return GetMCBool(sVal); }
            set {
                LogNotice("Enabling Dynamic Bandwidth");
                SetProperty(MC_H323_USE_DYNAMIC_BANDWIDTH, GetMCBoolString(value));
            }
        }
        
        /// <summary>
        /// Sets / Gets the VGA People Video Property
        /// </summary>
        public bool EnableVGAPeople
        {
            get { string sVal = GetProperty(MC_GENERAL_VGA_PEOPLE); return GetMCBool(sVal); }
            set { 
                LogNotice("Setting VGA People Video = " + value.ToString());
                SetProperty(MC_GENERAL_VGA_PEOPLE, GetMCBoolString(value));
            }
        }

        /// <summary>
        /// Sets / Gets the VGA People Video 30fps Property
        /// </summary>
        public bool EnableVGAPeople30fps
        {
            get {
                string sVal = GetProperty(MC_GENERAL_VGA_PEOPLE_30FPS);
                return GetMCBool(sVal);
            }
            set {
                LogNotice("Setting VGA People Video = " + value.ToString());
                SetProperty(MC_GENERAL_VGA_PEOPLE_30FPS, GetMCBoolString(value));
                // So these settings are disconnected! LAME!
                m_CapabilityManager.ProfileManager.ApplyH264VGAFrameRateRestriction(!value);
            }
        }

        /// <summary>
        /// Provides the Dratavia version as a string
        /// </summary>
        public string VersionString
        {
            get
            {
                try
                {
                    return m_McManager.GetProperty(MC_GENERAL_VERSION_ID);
                }
                catch { return null; }
            }
        }

        /// <summary>
        /// Allows the application to force the use of the default video renderer for the local preview window.
        /// </summary>
        public bool UseDefaultVideoRendererNear
        {
            get
            {
                string sVal = GetProperty(MC_GENERAL_USE_DEFAULT_VIDEO_RENDERER_NEAR);
                return GetMCBool(sVal);
            }
            set
            {
                LogNotice("Setting Use Default Video Renderer Near = " + value.ToString());
                SetProperty(MC_GENERAL_USE_DEFAULT_VIDEO_RENDERER_NEAR, GetMCBoolString(value));
            }
        }

        /// <summary>
        /// Enable fixed Video/Audio and Data Ports
        /// </summary>
        public bool EnableFixedPorts
        {
            get
            {
                string sVal = GetProperty(MC_NETWORK_USE_FIXED_PORT_DATA);
                if (sVal.ToLower() != MC_PORTS_MANUAL.ToLower()) { return false; }
                else { return true; }
            }

            set
            {
                LogNotice("Setting Enable Fixed ports = " + value.ToString());
                string sVal = (value == true) ? MC_PORTS_MANUAL : MC_PORTS_OFF;
                SetProperty(MC_NETWORK_USE_FIXED_PORT_DATA, sVal);
            }
        }

        public QoSInfo VideoQoSInfo
        {
            get
            {
                try
                {
                    QoSInfo info = new QoSInfo(MediaType.TYPE.VIDEO);
                    info.UDPPortLow = Int32.Parse(GetProperty(MC_NETWORK_UDPSTART));
                    info.UDPPortHigh = Int32.Parse(GetProperty(MC_NETWORK_UDPEND));

                    return info;
                }
                catch (Exception ex)
                {
                    LogException(ex);
                    return null;
                }
            }
            set
            {
                LogNotice("Setting QoSInfo\n\t" + value.DumpInfo());
                
                SetProperty(MC_H323_USE_DIFFSERV, MC_FALSE);
                SetProperty(MC_H323_USE_IP_PRECEDENCE, MC_FALSE);

                if (value.UDPPortHigh > 0 && value.UDPPortLow > 0)
                {
                    SetProperty(MC_NETWORK_UDPSTART, value.UDPPortLow.ToString());
                    SetProperty(MC_NETWORK_UDPEND, value.UDPPortHigh.ToString());
                    EnableFixedPorts = true;
                }
            }
        }

        /// <summary>
        /// Power Frequency Configuration
        /// </summary>
        public VideoConfiguration.VideoPowerFreq PowerFreq
        {
                get
                {
                    VideoConfiguration.VideoPowerFreq pFreq = VideoConfiguration.VideoPowerFreq.UNDEFINED;

                    bool bFreq50 = GetMCBool(GetProperty(MC_GENERAL_POWER_FREQUENCY50));
                    bool bFreq60 = GetMCBool(GetProperty(MC_GENERAL_POWER_FREQUENCY60));

                    if (bFreq50) pFreq = VideoConfiguration.VideoPowerFreq.FREQ_50HZ;
                    else if (bFreq60) pFreq = VideoConfiguration.VideoPowerFreq.FREQ_60HZ;

                    if (bFreq50 && bFreq60)
                        pFreq = VideoConfiguration.VideoPowerFreq.UNDEFINED;

                    LogDebug("GetPowerFreq " + pFreq.ToString());

                    return pFreq;
                }
                set
                {
                    LogDebug("SetPowerFreq: " + value.ToString());

                    switch (value)
                    {
                        case VideoConfiguration.VideoPowerFreq.FREQ_50HZ:
                            SetProperty(MC_GENERAL_POWER_FREQUENCY50, MC_TRUE);
                            SetProperty(MC_GENERAL_POWER_FREQUENCY60, MC_FALSE);
                            break;

                        case VideoConfiguration.VideoPowerFreq.FREQ_60HZ:
                            SetProperty(MC_GENERAL_POWER_FREQUENCY60, MC_TRUE);
                            SetProperty(MC_GENERAL_POWER_FREQUENCY50, MC_FALSE);
                            break;
                    }
                }
            }
        // Utility to make dealing with cast C# casting easier
        private string GetMCBoolString(bool bValue)
        {
            if (bValue == true) return MC_TRUE;
            return MC_FALSE;
        }
        private bool GetMCBool(string sMCVal)
        {
            if (sMCVal.ToUpper() == MC_TRUE) return true;
            return false;
        }

        #endregion

        #region Public Notifications
        /// <summary>
        /// Notification that the active camera has changed
        /// </summary>
        public event CameraChangeNotification ActiveCameraChanged
        {
            add { ActiveCameraChangedEvent += value; }
            remove { ActiveCameraChangedEvent -= value; }
        }
        /// <summary>
        /// Notification that a camera has been connected
        /// </summary>
        public event CameraChangeNotification CameraConnected
        {
            add { CameraConnectedEvent += value; }
            remove { CameraConnectedEvent -= value; }
        }
        /// <summary>
        /// Notification that a camera has been disconnected
        /// </summary>
        public event CameraChangeNotification CameraDisconnected
        {
            add { CameraDisconnectedEvent += value; }
            remove { CameraDisconnectedEvent -= value; }
        }
        /// <summary>
        /// Notification that the system state has changed
        /// </summary>
        public event SystemStateNotification SystemStateEvent
        {
            add { SystemStateMCEvent += value; }
            remove { SystemStateMCEvent -= value; }
        }
        /// <summary>
        /// Notification that the network interface has changed
        /// </summary>
        public event NetworkConnectionChanged NetworkConenctionChangedEvent
        {
            add { NetworkConnectionChangedEvent += value; }
            remove { NetworkConnectionChangedEvent -= value; }
        }
        #endregion

        /// <summary>
        /// This constuctor pre-initializes the MCSYS objects.
        /// </summary>
        public DrataviaVideo() : base(etVELNOLIALogCat.DRATAVIA)
        {
            m_MCSYSKillWaitTimer = new System.Timers.Timer();
            m_MCSYSRetryInitTimer = new System.Timers.Timer();

            m_MCSYSRetryInitTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            m_MCSYSKillWaitTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);

            m_sActiveCameraName = VideoConfiguration.NO_CAMERA_STRING;
            m_sSelectedCameraName = "";

            m_ActiveNetworkConnection = IPAddress.None;

            m_CapabilityManager = new DrataviaCapabilityManager();
        }

        /// <summary>
        /// Destroys the MCSYS Objects if they have not been cleared manually
        /// </summary>
        ~DrataviaVideo()
        {
            if (m_bShutdownCalled == false)
            {
                Shutdown(false);
            }
        }

        #region Data Fields

        // Time to wait for the MCSYS EXE to shut down (milliseconds)
        private const int nMCSHUTDOWN_TIMEOUT = 20000;

        // Dratavia bool values
        private const string MC_FALSE = "FALSE";
        private const string MC_TRUE = "TRUE";

        // Dratavia property names
        private const string MC_H323_USE_DYNAMIC_BANDWIDTH = "H323_USE_DYNAMIC_BANDWIDTH";
        private const string MC_H323_USE_DIFFSERV = "H323_USE_DIFFSERV";
        private const string MC_H323_USE_IP_PRECEDENCE = "H323_USE_IP_PRECEDENCE";
        private const string MC_H323_DIFFERV_VIDEO_DATA = "H323_DIFFERV_VIDEO_DATA";
        private const string MC_H323_IP_PRECEDENCE_VIDEO_DATA = "H323_IP_PRECEDENCE_VIDEO_DATA";
        private const string MC_NETWORK_MC_VPN_IP_ADDRESS = "NETWORK_MC_VPN_IP_ADDRESS";
        private const string MC_NETWORK_USE_FIXED_PORT_DATA = "NETWORK_USE_FIXED_PORT_DATA";
        private const string MC_NETWORK_UDPSTART = "NETWORK_UDPSTART";
        private const string MC_NETWORK_UDPEND = "NETWORK_UDPEND";
        private const string MC_GENERAL_CPU_USAGE = "GENERAL_CPU_USAGE";
        private const string MC_GENERAL_POWER_FREQUENCY50 = "GENERAL_POWER_FREQUENCY50";
        private const string MC_GENERAL_POWER_FREQUENCY60 = "GENERAL_POWER_FREQUENCY60";
        private const string MC_GENERAL_INVERT_VIDEO = "GENERAL_INVERT_VIDEO";
        private const string MC_GENERAL_VGA_PEOPLE = "GENERAL_ENABLE_VGA_PEOPLE_ENCODING";
        private const string MC_GENERAL_VGA_PEOPLE_30FPS = "GENERAL_ENABLE_VGA_PEOPLE_ENCODING_30FPS";
        private const string MC_GENERAL_VERSION_ID = "GENERAL_VERSION_ID";
        private const string MC_GENERAL_USE_DEFAULT_VIDEO_RENDERER_NEAR = "GENERAL_USE_DEFAULT_VIDEO_RENDERER_NEAR";

        // Fixed port property values
        private const string MC_PORTS_OFF = "off";
        private const string MC_PORTS_MANUAL = "manual";

        // Locks access to the Dratavia SDK - DLL not reentrant
        private static object m_oSetPropertyLock = new object();
        // Property that we are waiting for...
        private static string m_sSetPropertyName = "";

        // Main access to the MCSYS environment
        private McManagerClass m_McManager = null;
        
        // Accesses the Manager as a peripheral device
        private McPeripheralManager m_PerManager = null;
        
        // Manages multiple streams
        private McStreams m_Streams = null;
        
        /// <summary>
        /// Read/Write access to the TX stream
        /// </summary>
        private TxVideoStream m_TxStream = new TxVideoStream();
        /// <summary>
        /// Read/write access to the RX stream
        /// </summary>
        private RxVideoStream m_RxStream = new RxVideoStream();
        /// <summary>
        /// Manages access to capabilities
        /// </summary>
        private DrataviaCapabilityManager m_CapabilityManager;

        /// <summary>
        /// Delays shutdown/initialization until MCSYS process is killed off
        /// </summary>
        private static System.Timers.Timer m_MCSYSKillWaitTimer;
        /// <summary>
        /// Waits until retarting after initilziation fails
        /// </summary>
        private static System.Timers.Timer m_MCSYSRetryInitTimer;
        /// <summary>
        /// Max number of retries while initializing
        /// </summary>
        private int m_nMaxInitRetries;

        /// <summary>
        /// Information about the video window for local preview
        /// </summary>
        private VideoWindow m_LocalWindow;
        /// <summary>
        /// Information about the video window for the remote video
        /// </summary>
        private VideoWindow m_RemoteWindow;

        /// <summary>
        /// Pointer to the MCSYS process
        /// </summary>
        private Process m_MCSYSProcess;
        /// <summary>
        /// Tracks whether this is a safe shutdown
        /// </summary>
        private bool m_bShutdownCalled;

        /// <summary>
        /// Provides the current active network connection
        /// </summary>
        private IPAddress m_ActiveNetworkConnection;

        // Local Tracking of camera state
        /// <summary>
        /// Name of active camera
        /// </summary>
        private string m_sActiveCameraName;
        /// <summary>
        /// Name of the selected camera
        /// </summary>
        private string m_sSelectedCameraName;

        // Callback notifications
        private CameraChangeNotification ActiveCameraChangedEvent;
        private CameraChangeNotification CameraConnectedEvent;
        private CameraChangeNotification CameraDisconnectedEvent;
        private SystemStateNotification SystemStateMCEvent;
        private NetworkConnectionChanged NetworkConnectionChangedEvent;
	    #endregion

        #region Public Methods
        /// <summary>
        /// This method intializes the entire video object including the videostream object
        /// </summary>
        /// <param name="hLocalVideoWindow"></param>
        /// <param name="hRemoteVideoWindow"></param>
        /// <returns></returns>
        /// 
        /// Overall initialization process:
        ///     Look for other MCSYS EXE - shut it down
        ///     Initialize MCSYS.DLL in async mode (so that the dratavia can complete init w/o server)
        ///     Initialize Capabilities: Pre-Selected, supported
        ///     Set global Dratavia Configuration
        ///     Set local and remote video windows
        ///     Initialize Video Channels
        public void Initialize(VideoWindow localWindow, VideoWindow remoteWindow)
        {
            m_bShutdownCalled = false;

            LogDebug("Initialize Windows (" + localWindow.handle + ":" + remoteWindow.handle + ")");

            // Notify UI that we're starting
            if (SystemStateMCEvent != null)
                SystemStateMCEvent(MC_INIT_RETURN_CODES.MC_STARTING);

            m_LocalWindow = localWindow;
            m_RemoteWindow = remoteWindow;

            // (Relevant) We should return right after the notification above
            // Note that the system will fire an event when the device is acutally initialized
            // see OnMCSYSStateChanged
            InitializeVideo();
        }

        /// <summary>
        /// Provides pointer to capability manager
        /// </summary>
        /// <returns></returns>
        public ICapabilityManager GetCapabilityManager()
        {
            return m_CapabilityManager;
        }

        /// <summary>
        /// Configures both the Rx and Tx encode / decode capabilities
        /// </summary>
        /// <param name="restrictions"></param>
        public void ApplyVideoProfiles(Dictionary<CodecType.TYPE, SupportedVideoResolutions> restrictions, uint nRxProfiles, uint nTxProfiles)
        {
            m_CapabilityManager.SetCapabilityRestrictions(restrictions);
            m_CapabilityManager.SetSupportedProfiles(nRxProfiles, nTxProfiles);
        }

        // There is a bit of trickiness that we use for getting the local preview window configured:
        // When the remote channel window is configured, the preview window will be include in the render
        // When the preview window is configured, it will be write the remote video as well!
        // This means that to get everything to work correctly, we configure the local window first.
        private bool InitLocalVideo()
        {
            try
            {
                IVvChannels pLocalChannels = m_McManager.LocalChannels;

                // Local Video       
                if (GetChannelInterface(ref pLocalChannels, ref m_TxStream.m_VideoChannel, VV_CHANNEL_TYPE.VV_CHANNEL_TYPE_VIDEO) == false)
                {
                    LogError("InitLocalVideo - Unable to get LocalVideoWindow");
                }

                LogDebug("Local Window: " + m_LocalWindow.handle);

                if (m_TxStream.InitializeVideo(m_LocalWindow) == false) return false;

                IVvChannels pRemoteChannels = m_McManager.RemoteChannels;

                // Remote Video
                if (GetChannelInterface(ref pRemoteChannels, ref m_RxStream.m_VideoChannel, VV_CHANNEL_TYPE.VV_CHANNEL_TYPE_VIDEO) == false)
                {
                    LogError("InitLocalVideo - Unable to get RemoteVideoWindow");
                }

                LogDebug("Remote Window: " + m_RemoteWindow.handle);

                if (m_RxStream.InitializeVideo(m_RemoteWindow) == false) return false;

                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
                Shutdown(true);
                return false;
            }
        }
        /// <summary>
        /// Gets the currently configured network interface
        /// </summary>
        /// <returns></returns>
        public IPAddress GetActiveNetworkConnection()
        {
            String strConnName, strIp;
            int nSpeed;
            VV_NETWORK_CONN_STATE eConnState;
            IPAddress ip;

            try
            {
                ip = null;
                if (m_McManager != null)
                {
                    m_McManager.Network.GetActiveConnectionInfo(out strConnName, out strIp, out nSpeed, out eConnState);

                    if (eConnState == VV_NETWORK_CONN_STATE.VV_NETWORK_CONN_ACTIVE)
                    {
                        ip = IPAddress.Parse(strIp);
                        LogDebug("GetActiveNet" + ip.ToString());
                    }
                }

                return ip;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }

        }


        /// <summary>
        /// Checks to see if the cached active network connection is valid
        /// </summary>
        /// <returns></returns>
        public bool IsActiveNetworkConnectionValid()
        {
            try
            {
                IPAddress addr = GetActiveNetworkConnection();
                if (addr == null) return false;

                MCConnectionInfo info = GetMCConnection(m_ActiveNetworkConnection);
                if (info == null) return false;

                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Sets the active network connection
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public bool SetNetworkConnection(IPAddress ipAddress)
        {
            try
            {
                LogNotice("SetNetworkConnection " + ipAddress.ToString());
                
                if (ipAddress != null)
                {
                    IPAddress ip = GetActiveNetworkConnection();
                    if (ip != null && ip.Equals(ipAddress))
                    {
                        m_ActiveNetworkConnection = ipAddress;
                        return true;
                    }

                    MCConnectionInfo mcInfo = GetMCConnection(ipAddress);
                    if (mcInfo != null)
                    {
                        m_McManager.Network.SelectConnection(mcInfo.Name);
                        m_ActiveNetworkConnection = mcInfo.IP;
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }

        private MCConnectionInfo GetMCConnection(IPAddress ipAddress)
        {
            try
            {
                List<MCConnectionInfo> list = GetAvailableNetworkInterfaces();
                foreach (MCConnectionInfo item in list)
                {
                    if (item.IP.Equals(ipAddress))
                    {
                        return item;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                LogException(e);
                return null;
            }
        }

        private MCConnectionInfo GetMCConnection(string sName)
        {
            try
            {
                List<MCConnectionInfo> list = GetAvailableNetworkInterfaces();
                foreach (MCConnectionInfo item in list)
                {
                    if (item.Name.Equals(sName))
                    {
                        return item;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                LogException(e);
                return null;
            }
        }

        private List<MCConnectionInfo> GetAvailableNetworkInterfaces()
        {
            try
            {
                List<MCConnectionInfo> list = new List<MCConnectionInfo>();

                if (m_McManager != null)
                {
                    object vConnec = m_McManager.Network.GetConnectionsInfo();
                    if (vConnec != null)
                    {
                        object[,] varConnections = (object[,])vConnec;
                        int nCount = varConnections.GetLength(0);
                        int nElement = varConnections.GetLength(1);

                        for (int i = 0; i < nCount; i++)
                        {
                            try
                            {
                                bool bActive = ((int)varConnections[i, 3] == 1 ? true : false);
                                if (bActive)
                                {
                                    MCConnectionInfo info = new MCConnectionInfo();
                                    info.Name = varConnections[i, 0].ToString();
                                    info.IP = IPAddress.Parse(varConnections[i, 1].ToString());

                                    list.Add(info);
                                }
                            }
                            catch
                            {
                                continue;
                            }
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null; 
            }
        }

        #endregion

        #region MCSYS Initialization

        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            if (source == m_MCSYSKillWaitTimer)
            {
                LogError("Failed to kill Media Companion application");
                m_MCSYSProcess = null;
                m_MCSYSKillWaitTimer.Stop();

                Shutdown(false);
                return;
            }
            else if (source == m_MCSYSRetryInitTimer)
            {
                LogDebug("Retrying initialization after timeout");
                m_MCSYSRetryInitTimer.Stop();

                if (m_nMaxInitRetries > (int)MC_DEFINE_VALUES.MAX_MC_INT_RETRIES)
                {
                    LogError("Shutting down - max retires exhausted");
                    Shutdown(false);
                }
                else if (InitializeVideo() == MC_INIT_RETURN_CODES.MC_SUCCESS)
                {
                    m_MCSYSKillWaitTimer.Stop();
                }
            }
        }

        private object oMCInitLock = new object();

        private MC_INIT_RETURN_CODES InitializeVideo()
        {
            lock (oMCInitLock)
            {
                MC_INIT_RETURN_CODES returnCode = MC_INIT_RETURN_CODES.MC_FAILURE;

                // Terminate Existing MCSYSlib process
                if (PrepareMCSYS(true) == true)
                {
                    LogDebug("InitializeVideo MCSYS.EXE terminated - starting reinit timer");
                    // Kick off reinti process
                    m_MCSYSKillWaitTimer.Interval = (int)MC_DEFINE_VALUES.MCINIT_TERMINATE_TIMEOUT;
                    m_MCSYSKillWaitTimer.Start();
                    returnCode = MC_INIT_RETURN_CODES.MC_SHUTDOWN_FAILURE;
                }
                // No Process - Try Intializing
                else
                {
                    m_MCSYSKillWaitTimer.Stop();

                    if (InitializeMC() == MC_INIT_RETURN_CODES.MC_SUCCESS)
                    {
                        m_MCSYSRetryInitTimer.Stop();
                        m_MCSYSKillWaitTimer.Stop();

                        returnCode = MC_INIT_RETURN_CODES.MC_SUCCESS;
                    }
                    else
                    {
                        m_nMaxInitRetries++;
                        if (m_nMaxInitRetries > (int)MC_DEFINE_VALUES.MAX_MC_INT_RETRIES)
                        {
                            m_MCSYSRetryInitTimer.Stop();
                            m_MCSYSKillWaitTimer.Stop();
                            returnCode = MC_INIT_RETURN_CODES.MC_FAIL_NO_RETRY;
                        }
                        else
                        {
                            m_MCSYSRetryInitTimer.Interval = (int)MC_DEFINE_VALUES.MCINIT_RETRY_WAIT;
                            m_MCSYSRetryInitTimer.Start();
                            // Return code will indicate that we have an error
                        }
                    }
                }

                return returnCode;
            }
        }
        /// <summary>
        /// Looks to see if the MCSYS EXE is already running.  kills it.
        /// </summary>
        /// <returns></returns>
        private bool PrepareMCSYS(bool bNotifyOnClose)
        {
            try
            {
                Process[] pProcesses = Process.GetProcessesByName("mcsys");

                // Look for the MCSYS.exe process
                if (pProcesses != null && pProcesses.Length > 0)
                {
                    LogDebug("Found Process " + pProcesses[0].ProcessName);

                    m_MCSYSProcess = pProcesses[0];
                    for (int i = 1; i < pProcesses.Length; i++) pProcesses[i].Dispose();
                    if (bNotifyOnClose == true && m_MCSYSProcess.HasExited == false)
                    {
                        m_MCSYSProcess.EnableRaisingEvents = true;
                        m_MCSYSProcess.Exited += new EventHandler(OnMCSYSExited);
                    }

                    LogDebug("PrepareMCSYS: Start waiting for MC to shutdown");
                    if (m_MCSYSProcess.WaitForExit(nMCSHUTDOWN_TIMEOUT) == false)
                    {
                        LogError("PrepareMCSYS: MC Shutdown Timed Out: Killing");
                        m_MCSYSProcess.Kill();
                    }
                    LogDebug("PrepareMCSYS: MC shutdown completed");

                    return true;
                }
            }
            catch (Exception ex) { LogException(ex); Shutdown(false); return true; }

            return false;
        }
        #endregion

        #region MCSYS Utilities
       

        /// <summary>
        /// Returns Dratavia channel interface for video or content
        /// </summary>
        /// <param name="pChannels"></param>
        /// <param name="IChannel"></param>
        /// <param name="nType"></param>
        /// <returns></returns>
        private bool GetChannelInterface(ref IVvChannels pChannels, ref McChannel IChannel, VV_CHANNEL_TYPE nType)
        {
            try
            {
                if (pChannels.Count > 0)
                {
                    foreach (McChannel VideoChannel in pChannels)
                    {
                        if (VideoChannel.Type == nType)
                        {
                            IChannel = VideoChannel;
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogException(ex);
                Shutdown(true);
                return false;
            }
        }

        /// <summary>
        /// Set a string value for a property - blocks
        /// </summary>
        /// <param name="sName"></param>
        /// <param name="sValue"></param>
        /// <returns></returns>
        private bool SetProperty(string sName, string sValue)
        {
            try
            {
                lock (m_oSetPropertyLock)
                {
                    bool bSetPropertyResult = false;
                    if (m_McManager != null)
                    {
                        if (GetProperty(sName).ToLower() != sValue.ToLower())
                        {
                            m_McManager.SetProperty(sName, sValue);
                            m_sSetPropertyName = sName; // Wait for property changed notification
                            bSetPropertyResult = System.Threading.Monitor.Wait(m_oSetPropertyLock, nSET_PROPERTY_TIMEOUT);
                            if (!bSetPropertyResult)
                            {
                                LogError("Unable to set property " + sName + " within timeout");
                            }
                        }
                        else
                        {
                            LogNotice("Property already set " + sName + "[" + sValue + "]");
                        }
                    }

                    return bSetPropertyResult;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }
        private int nSET_PROPERTY_TIMEOUT = 2000; // milliseconds

        /// <summary>
        /// Gets a generic Dratavia Property
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        private string GetProperty(string sName)
        {
            try
            {
                String sValue = "";
                if (m_McManager != null)
                {
                    sValue = m_McManager.GetProperty(sName);
                }
                return sValue;
            }
            catch (Exception ex) { LogException(ex); return ""; }
        }
        #endregion

        #region Camera Notifications

        /// <summary>
        /// Checks whether a camera is active
        /// </summary>
        /// <returns></returns>
        public bool IsCameraSelected()
        {
            if (ActiveCameraName != VideoConfiguration.NO_CAMERA_STRING)
            {
                return true;
            }

            return false;
        }
        private bool IsVaderSelected()
        {
            try
            {
                if (m_PerManager != null && m_PerManager.IsVaderSelected != 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex) { LogException(ex); return false; }
        }

        public string GetSelectedCamera()
        {
            string sCameraName = VideoConfiguration.NO_CAMERA_STRING;
            try
            {
                if (m_PerManager != null)
                {
                    if (IsVaderSelected() == true)
                    {
                        LogError("Via Video II camera not supported");
                        sCameraName = VideoConfiguration.NO_CAMERA_STRING;
                    }
                    else
                    {
                        sCameraName = m_PerManager.GetSelectedDevice(VV_AV_DEVICE_TYPE.VV_AV_DEVICE_TYPE_VIDEO_LOCAL);
                    }
                }

                LogDebug("Camera selected is " + sCameraName);
                return sCameraName;
            }
            catch (Exception ex) { LogException(ex); return sCameraName; }
        }

        public string GetActiveCamera()
        {
            string sCameraName = VideoConfiguration.NO_CAMERA_STRING;
            try
            {
                if (m_PerManager != null)
                {
                    if (IsVaderSelected() == true)
                    {
                        sCameraName = VideoConfiguration.NO_CAMERA_STRING;
                    }
                    else
                    {
                        sCameraName = m_PerManager.GetActiveDevice(VV_AV_DEVICE_TYPE.VV_AV_DEVICE_TYPE_VIDEO_LOCAL);
                    }
                }

                LogDebug("Camera detected is " + sCameraName);
                return sCameraName;
            }
            catch (Exception ex) { LogException(ex); return sCameraName; }
        }

        /// <summary>
        /// Return array of Camera Names as known by MCSYS
        /// </summary>
        /// <returns></returns>
        public List<string> GetCameraList()
        {
            List<string> sCameraNames = new List<string>();
            try
            {
                if (m_PerManager != null && IsVaderSelected() == false)
                {
                    Object oCameraNames;
                    oCameraNames = m_PerManager.GetLocalDevices(VV_AV_DEVICE_TYPE.VV_AV_DEVICE_TYPE_VIDEO_LOCAL);
                    sCameraNames.AddRange((String[])oCameraNames);
                }
                return sCameraNames;
            }
            catch (Exception ex) { LogException(ex); return sCameraNames; }
        }

        /// <summary>
        /// Set the camera to specific device.  Mark it as selected
        /// Such device must be part of local device list
        /// </summary>
        /// <param name="sCameraName"></param>
        /// <returns></returns>
        public bool SetSelectedCamera(string sCameraName)
        {
            try
            {
                if (m_PerManager != null)
                {
                    if (IsVaderSelected() == true)
                    {
                        LogError("Via Video II camera not supported");
                        return false;
                    }

                    if (GetCameraList().Contains(sCameraName))
                    {
                        bool bChangeSelected = false;

                        // If the user is trying to set the same camera there is a danger
                        // of fighting with MCSYS.EXE if it is in the middle of changing the camera.
                        // The events should happen soon, so ignore the call if we're anywhere near the right state
                        if (m_sSelectedCameraName != sCameraName) bChangeSelected = true;
                        else if (m_sActiveCameraName != sCameraName && sCameraName != VideoConfiguration.AUTO_CAMERA_STRING)
                            bChangeSelected = true;

                        if (bChangeSelected == true)
                        {
                            m_PerManager.SelectDevice(VV_AV_DEVICE_TYPE.VV_AV_DEVICE_TYPE_VIDEO_LOCAL, sCameraName);
                            LogNotice("Selected Camera set " + sCameraName);
                            m_sSelectedCameraName = sCameraName;
                        }
                        return true;
                    }
                }
            }
            catch (Exception ex) { LogException(ex); }
            return false;
        }

        #endregion

        #region Event Handling

        // MCSYS Event Handlers
        private void OnLocalVideoChannel_StateChanged(VV_CHANNEL_STATE eChanState)
        {
            switch (eChanState)
            {
                case VV_CHANNEL_STATE.VV_CHANNEL_CLOSED:
                    LogDebug("Local Channel State VV_CHANNEL_CLOSED");
                    break;
                case VV_CHANNEL_STATE.VV_CHANNEL_OPENING:
                    LogDebug("Local Channel State VV_CHANNEL_OPENING");
                    break;

                case VV_CHANNEL_STATE.VV_CHANNEL_OPENED:
                    LogDebug("Local Channel State VV_CHANNEL_OPENED");
                    break;

                case VV_CHANNEL_STATE.VV_CHANNEL_CLOSING:
                    LogDebug("Local Channel State VV_CHANNEL_CLOSING");
                    break;
            }
            return;
        }
        private void OnLocalVideoChannel_IsActiveChanged(int bActive)
        {
            return;
        }
        private void OnRemoteVideoChannel_StateChanged(VV_CHANNEL_STATE eChanState)
        {
            switch (eChanState)
            {
                case VV_CHANNEL_STATE.VV_CHANNEL_CLOSED:
                    LogNotice("Remote Channel State VV_CHANNEL_CLOSED");
                    break;
                case VV_CHANNEL_STATE.VV_CHANNEL_OPENING:
                    LogNotice("Remote Channel State VV_CHANNEL_OPENING");
                    break;

                case VV_CHANNEL_STATE.VV_CHANNEL_OPENED:
                    LogNotice("Remote Channel State VV_CHANNEL_OPENED");
                    break;

                case VV_CHANNEL_STATE.VV_CHANNEL_CLOSING:
                    LogNotice("Remote Channel State VV_CHANNEL_CLOSING");
                    break;
            }
            return;
        }
        private void OnRemoteVideoChannel_IsActiveChanged(int bActive)
        {
            return;
        }
        private void OnMcManager_SystemStateChanged(VV_SYSTEM_STATE eState)
        {
            try
            {
                if (eState == VV_SYSTEM_STATE.VV_SYS_STARTED)
                {
                    LogDebug("SystemStateChanged - VV_SYS_STARTED");

                    // Notify UI that we're running
                    if (SystemStateMCEvent != null)
                        SystemStateMCEvent(MC_INIT_RETURN_CODES.MC_SUCCESS);

                }
                else if (eState == VV_SYSTEM_STATE.VV_SYS_FAILED_STOPPED)
                {
                    LogDebug("SystemStateChanged - VV_SYS_FAILED_STOPPED");

                    // Notify UI that there is a problem
                    if (SystemStateMCEvent != null)
                        SystemStateMCEvent(MC_INIT_RETURN_CODES.MC_FAILURE);

                }
                else
                {
                    LogDebug("SystemStateChanged - " + eState.ToString());
                }

            }
            catch (Exception ex) { LogException(ex); Shutdown(true); }
        }
        private void OnMcManager_PropertyChanged(string bstrName, string bstrValue)
        {
            LogDebug("Property Changed " + bstrName);

            // Setting the property generates a notification -
            // Ignore all of these unless we're specifically waiting for a notification here.
            lock (m_oSetPropertyLock)
            {
                if (m_sSetPropertyName == bstrName)
                {
                    System.Threading.Monitor.Pulse(m_oSetPropertyLock);
                }
            }
        }

        private void OnMcManager_CameraShutterPositionChanged(int bOpened) { return; }
        private void OnMcManager_CameraCalibrationStateChanged(VV_CAM_CALIBRATE_STATE eState) { return; }
        private void OnMCSYSExited(object sender, EventArgs e)
        {
            ((Process)sender).Dispose();
            m_MCSYSProcess = null;
            InitializeVideo();
        }

        private void OnPerManager_ActiveDeviceChanged(VV_AV_DEVICE_TYPE eType, string bstrName)
        {
            if (eType == VV_AV_DEVICE_TYPE.VV_AV_DEVICE_TYPE_VIDEO_LOCAL)
            {
                m_sActiveCameraName = bstrName;
                if (ActiveCameraChangedEvent != null)
                    ActiveCameraChangedEvent(m_sActiveCameraName);
            }
        }
        private void OnPerManager_IsVaderStartedChanged(int bStarted)
        {
            if (bStarted == 1)
            {
                LogError("Via Video II camera not supported");
                m_sActiveCameraName = VideoConfiguration.NO_CAMERA_STRING;
            }
        }
        private void OnPerManager_LocalDevicesChanged(VV_AV_DEVICE_TYPE eType, string bstrName, int bAdded)
        {
            if (eType == VV_AV_DEVICE_TYPE.VV_AV_DEVICE_TYPE_VIDEO_LOCAL)
            {
                if (bAdded == 1)
                {
                    LogDebug("MC Camera Changed to: " + bstrName);
                    if (CameraConnectedEvent != null)
                        CameraConnectedEvent(bstrName);
                }
                else
                {
                    LogDebug("MC Camera Removed: " + bstrName);
                    if (CameraDisconnectedEvent != null)
                        CameraDisconnectedEvent(bstrName);
                }
            }
        }
        private void OnNetwork_ActiveConnectionChanged(String bstrName)
        {
            LogNotice("MC Active Network Connection changed to: " + bstrName);

            MCConnectionInfo info = GetMCConnection(bstrName);
            if (info != null)
            {
                // Double Checks
                if (!info.IP.Equals(m_ActiveNetworkConnection))
                {
                    LogError("OnNetwork_ActiveConnectionChanged: current active video interface  " + info.IP.ToString() + " does not match configured address " + m_ActiveNetworkConnection);
                }

                if (NetworkConnectionChangedEvent != null)
                    NetworkConnectionChangedEvent(info.IP);
            }
            else
                LogError("OnNetwork_ActiveConnectionChanged: Unable to find interface  " + bstrName);
        }
        #endregion
	}
}
