/*
 * Holds a client's video, QoS and logging settings. Most Spark settings live as boxed int, bool or
 * string values in a hashtable keyed by SparkConfig.etConfigParameter, and the rest sit in plain
 * fields. Getters read the table through GetConfigurationSetting and fall back to a built-in
 * default when a key is absent. Setters write through SetConfigurationSetting, which also marks
 * the key pending when it is added or its value changes; GetPendingConfigurationUpdates and
 * GetConfigParameters turn keys into XML.Parameter objects, and ClearPendingUpdates resets the
 * pending set. Values pushed in by name, for example by SettingUpdateRequired subscribers, are
 * stored without becoming pending, and the path helpers build installation, data, log and backup
 * folders ending in a backslash.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;    // File I/O
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Net;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Windows.Forms;         // Application object
using VELNOLIA.Core;
using AVC.Utils;

namespace VELNOLIA.Config
{
    /// <summary>
    /// Make sure to pass NO_CAMERA_STRING when the camera saved is not there.
    /// </summary>
    public class VideoConfiguration : AVCLogger, ICloneable
    {
        public static readonly string           DIRECTION_SENDRECV = "sendrecv";
        /// <summary>
        /// Sentinel that m_sSelectedCamera starts with; it is compared as plain text, so any code
        /// reading SelectedCamera must test against this exact value.
        /// </summary>
        public static readonly string           NO_CAMERA_STRING = "NONE";
        public static readonly string           AUTO_CAMERA_STRING = "AUTO";

        // Setting groups
        public const string                     sSETTINGS_ALL = "All";
        /// <summary>
        /// These three group names and sSETTINGS_ALL are the only values GetSparkConfigurationNames
        /// recognises. It compares them with string ==, which is exact and case-sensitive, so
        /// "network" would get null back.
        /// </summary>
        public const string                     sSETTINGS_NETWORK = "NetworkInfo";
        public const string                     sSETTINGS_MEDIA = "Media";
        public const string                     sSETTINGS_VIDEO = "Video";

        public const string                     sVIDLIB_EXEC_BASE = "mcsys";

        // Constants
        protected static readonly string        REGKEY_AVCCLIENT = "AVCClient";
        protected static readonly string        REGKEY_AVC = "AVC";
        protected static readonly string        REGKEY_BASE = @"Software\Galdevia\Galdevia pelriNex Communicator\";

        // Locations
        protected static readonly string        LOG_FILE_EXTENSION = ".txt";

        // Config Key names
        protected const string                  sAVC_LISTEN_PORT_KEY        = "AVCListenPort";

        protected const string                  sLOG_LEVEL_KEY = "LogLevel";
        protected const string                  sLOG_SELECTED_CATEGORIES_KEY = "SelectedCategories";
        
        protected const char                    cLOG_SELECTED_CATEGORIES_SEP = ',';

        // Storage
        protected int                           m_nMaxLogFileSize = 10;
        /// <summary>
        /// Keys are SparkConfig.etConfigParameter values and values are boxed int, bool or string;
        /// enum-typed settings are stored as their int codes. SetConfigurationSetting never stores
        /// null or eCONFIG_UNDEFINED, which lets getters read a null lookup as "not set". The
        /// constructor replaces this table with a Hashtable.Synchronized wrapper.
        /// </summary>
        protected Hashtable                     m_configData = new Hashtable();

        // Network configs
        protected const string                  sMAX_LOGFILE_SIZE_KEY = "MaxLogSize";

        // Application configuration items
        protected string                        m_sSelectedCamera = NO_CAMERA_STRING;       // If no camera, then NONE
        protected string                        m_sPreferredCamera = AUTO_CAMERA_STRING;    // If the user has override, then user's setting, otherwise AUTO
        
        protected const int                     nAVC_LISTEN_PORT = 10001;

        /// <summary>
        /// Starts at 10001 and changes only through the AVCListenPort setter, which applies no
        /// range check.
        /// </summary>
        private int                             m_nAVCListenPort = nAVC_LISTEN_PORT;

        // Local member variables
        private string                          m_sLogFileName = "";            // Log file name
        /// <summary>
        /// Default log level used until LogLevel is set; Clone does not copy it, so a clone always
        /// starts back at ERROR.
        /// </summary>
        private onexcui.Log.LEVEL               m_eLogLevel = onexcui.Log.LEVEL.ERROR;  // Log level

        // Product name used for the log file name
        protected string                        m_sProductName = Application.ProductName;

        // ***** Redefine these Log file settings for each client application *****
        // All AVC applications
        public const string                     AVC_LOG_COMPONENT_NAME = "AVC::Core";

        // AVC Client UI
        public const string                     AVC_CLIENTPANEL_LOG_COMPONENT_NAME = "AVC::ClientPanel";
        
        // AVC Log category selection list
        private List<etAVCLogCat>               m_SelectedLogCategories = new List<etAVCLogCat>();

        // define the UDP port low and range values
        protected const int                     nLOW_UDP = 6000;
        protected const int                     nUDP_RANGE = 10;
        protected const int                     nVIDEO_PRIORITY = 0;

        // Defaults configs to enable/disable video and QoS and to control the calling behavior.
        protected const bool                    bENABLE_VIDEO_AUTOSTART = true;
        protected const bool                    bENABLE_VIDEO_STOP_WITH_AUTO_RESUME = false;
        protected const bool                    bENABLE_VIDEO = true;
        protected const bool                    bENABLE_QOS = true;
        protected const bool                    bENABLE_DYNAMIC_BW = true;
        protected const bool                    bFLICKER_REDUCTION = false;
        /// <summary>
        /// Returned by PowerFreq when no value is stored; the stored form is the enum's int code, 1
        /// for this value.
        /// </summary>
        protected const VideoPowerFreq          nVIDEO_POWER_FREQ = VideoPowerFreq.FREQ_50HZ;
        protected const VideoCPUPriority        nVIDEO_CPU_PRIORITY = VideoCPUPriority.FAVOR_VIDEO;
        
        protected const int                     nVIDEO_8021PQ = 8;
        protected const int                     nVIDEO_DSCP   = 26;
        protected const int                     nMAX_LOGFILE_SIZE = 10; // Meg, default setting

        protected const int                     nAVC_PORT = 10001;
        /// <summary>
        /// AVC_IP seeds m_AVCListenIP in the constructor. VIDEO_IP (IPAddress.None) seeds both
        /// video interface fields and acts as a "no interface" marker that VerifyInterface never
        /// matches.
        /// </summary>
        protected readonly IPAddress            AVC_IP = IPAddress.Loopback;
        public readonly IPAddress               VIDEO_IP = IPAddress.None;
        private IPAddress                       m_AVCListenIP;          // Linstener IP address

        protected IPAddress                     m_VideoInterface;       // Video traffic IP address
        protected string                        m_sAVCVersion;          // AVC Assembly version
        protected string                        m_sVideoLibraryVersion; // Video Library version
        protected bool                          m_bDisableScreenSaver;	// blank screen saver running during Spark call

        /// <summary>
        /// Starts as IPAddress.None like m_VideoInterface, but is kept and set separately, so the
        /// two can differ.
        /// </summary>
        protected IPAddress                     m_OverrideVideoInterface;   // For the sniffer, so that the IP address can be overridden

        #region Local Settings Update

        // local setting update callback type definitions
        public delegate void LocalSettingUpdateRequired(string[] names);

        // event route table for local setting callbacks. 
        //    Used to register for data values can be altered in the local settings manager.
        private LocalSettingUpdateRequired ch;
        /// <summary>
        /// Add and remove are marked Synchronized, so subscriptions from different threads lock on
        /// this instance. Handlers receive the names from GetSparkConfigurationNames(sSETTINGS_ALL)
        /// when RestoreSparkData runs.
        /// </summary>
        public event LocalSettingUpdateRequired SettingUpdateRequired
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ch += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ch -= value;
            }
        }

        // Check for the registered event routes - true if one is registered, false if not
        protected bool RestoreSparkData()
        {
            // Check if the event route table exists
            if (ch != null)
            {
                // event route table exists, fire the known event route so data will be restored
                ch(GetSparkConfigurationNames(sSETTINGS_ALL));

                // Every handler got the full name list: 6 network, 4 media and 21 video names, 31
                // in all. Returning true tells the caller that at least one subscriber was asked
                // to restore data.
                return true;
            }
            // No subscriber was registered, so nothing was asked for and the stored settings stay
            // as they are.
            return false;
        }
        #endregion
        
        /// <summary>
        /// Constructor
        /// </summary>
        public VideoConfiguration() : base(etAVCLogCat.GENERAL_CORE)
        {
            // if there are multiple processes of this product running, add a number to the end of the product name
            // this is to deal with Console apps
            m_sProductName = Application.ProductName;
            // CountRunningProcesses is given the bare product name before any suffix is added. A
            // reported count above one gives this instance a numbered name, which then feeds
            // GetLogFileName so parallel instances write different log files.
            int procCount = Utils.Utils.CountRunningProcesses(m_sProductName);
            if (procCount>1)
            {
                // A count of 3 for product "App" becomes 2 and yields "App2", so the log file
                // becomes "App2.txt"; a count of 1 or 0 leaves the name unchanged.
                procCount--;
                m_sProductName += procCount.ToString();
            
            }
            // Listening starts on loopback, and both video interface fields start at
            // IPAddress.None until a caller assigns a real address.
            m_AVCListenIP = AVC_IP;
            m_VideoInterface = VIDEO_IP;
            m_OverrideVideoInterface = VIDEO_IP;

            // Both tables are wrapped before InitializeDefaults runs, so overrides that load
            // defaults already write through the synchronized wrappers.
            m_configData = Hashtable.Synchronized(m_configData);
            m_pendingUpdates = Hashtable.Synchronized(m_pendingUpdates);

            // This virtual call runs before any derived constructor body. An override therefore
            // must not rely on fields that a subclass constructor sets.
            InitializeDefaults();
        }

        public void ValidateSparkOptions() {
        }

        /// <summary>
        /// Takes the admin value and lowers it to the user's when the user set one; 0 from
        /// UserSessionMaxBitRate means unset. For example, an admin value of 1920 with a user value
        /// of 512 gives 512, a user value of 2048 still gives 1920, and a user value of 0 gives
        /// 1920.
        /// </summary>
        public int GetSessionMaxBitRate() {
            int value = SessionMaxBitRate;
            // if the user set a lower value, use that instead.
            if (UserSessionMaxBitRate != 0) {
                // Math.Min lets the user lower the rate but never raise it above
                // SessionMaxBitRate.
                value = Math.Min(value, UserSessionMaxBitRate);
            }
            return value;
        }
        #region Clonable interface
        /// <summary>
        /// The copy is always of type VideoConfiguration, whatever the runtime type of this
        /// instance. The constructor runs first, repeating the process count and
        /// InitializeDefaults, and then the initializer overwrites the listed fields.
        /// </summary>
        public Object Clone()
        {
            // Only the fields named here are copied. The log file name, log level, log categories,
            // both version strings and the event subscribers keep the new object's defaults.
            // Hashtable.Clone is shallow, which is enough here because the stored values are boxed
            // primitives and strings.
            return new VideoConfiguration
                       {
                           m_configData = m_configData.Clone() as Hashtable,
                           m_nMaxLogFileSize = m_nMaxLogFileSize,
                           m_sSelectedCamera = m_sSelectedCamera,
                           m_sPreferredCamera = m_sPreferredCamera,
                           m_bDisableScreenSaver = m_bDisableScreenSaver,
                           m_AVCListenIP = m_AVCListenIP,
                           m_nAVCListenPort = m_nAVCListenPort,
                           m_VideoInterface = m_VideoInterface,
                           m_OverrideVideoInterface = m_OverrideVideoInterface,
                           m_pendingUpdates = (Hashtable)m_pendingUpdates.Clone(),
                           m_sProductName = m_sProductName
                       };
        }
        #endregion

        #region Configurations

        /// <summary>
        /// May carry the numeric suffix the constructor appended when other instances were running.
        /// </summary>
        public string ProductName
        {
            get
            {
                return m_sProductName;
            }
        }

        #region AVC Configurations - non-Spark
        // AVC Configuration parameters - Not part of Spark configs

        /// <summary>
        /// AVC IP configuration. Get & Set
        /// </summary>
        public IPAddress AVCListenIP
        {
            // Starts as loopback; the setter stores whatever it is given, including null.
            get
            {
                return m_AVCListenIP;
            }
            set
            {
                m_AVCListenIP = value;
            }
        }

        /// <summary>
        /// AVC Port configuration. Get & Set
        /// </summary>
        public int AVCListenPort
        {
            get
            {
                return m_nAVCListenPort;
            }
            set
            {
                m_nAVCListenPort = value;
            }
        }

        /// <summary>
        /// Used by the ToNetLine to configure the interface to be used for tracking Video data for bandwidth estimation (QoS).
        /// </summary>
        public IPAddress VideoInterface
        {
            // Starts as IPAddress.None and is stored as given, with no check that the address
            // belongs to this machine; VerifyInterface exists for that check.
            get
            {
                return m_VideoInterface;
            }
            set
            {
                m_VideoInterface = value;
            }
        }

        /// <summary>
        /// Kept separately from VideoInterface so a caller can pin one address without losing the
        /// other; it starts as IPAddress.None.
        /// </summary>
        public IPAddress OverrideVideoInterface
        {
            get
            {
                return m_OverrideVideoInterface;
            }
            set
            {
                m_OverrideVideoInterface = value;
            }
        }

        /// <summary>
        /// This config returns the camera that will be selected when the application is launched. Allows user to
        /// customize launch camera as part of the UI
        /// </summary>
        public string SelectedCamera
        {
            get
            {
                return m_sSelectedCamera;
            }
            set
            {
                m_sSelectedCamera = value;
            }
        }

        /// <summary>
        /// This config returns the user's camera choice
        /// </summary>
        public string PreferredCamera
        {
            get
            {
                return m_sPreferredCamera;
            }
            set
            {
                m_sPreferredCamera = value;
            }
        }

        /// <summary>
        /// This config controls the size of the log file
        /// </summary>
        public int MaxLogFileSize
        {
            // Starts at 10, matching nMAX_LOGFILE_SIZE, and is copied by Clone; the setter applies
            // no bounds.
            get
            {
                return m_nMaxLogFileSize;
            }
            set
            {
                m_nMaxLogFileSize = value;
            }
        }

        /// <summary>
        /// The version of the AVC Assembly
        /// </summary>
        public string AVCVersion
        {
            get
            {
                return m_sAVCVersion;
            }
            set
            {
                m_sAVCVersion = value;
            }
        }
       
        /// <summary>
        /// Returns the version number of the Video library
        /// </summary>
        public string VideoLibraryVersion
        {
            get
            {
                return m_sVideoLibraryVersion;
            }
            set
            {
                m_sVideoLibraryVersion = value;
            }
        }

        /// <summary>
        /// Returns the Log filename
        /// </summary>
        public string LogFileName
        {
            get
            {
                return m_sLogFileName;
            }
            set
            {
                m_sLogFileName = value;
            }
        }

        /// <summary>
        /// Returns the Log Level
        /// </summary>
        public onexcui.Log.LEVEL LogLevel
        {
            get
            {
                return m_eLogLevel;
            }
            set
            {
                m_eLogLevel = value;
            }
        }

        /// <summary>
        /// Returns the selected log categories from the filter
        /// </summary>
        public List<etAVCLogCat> SelectedLogCategories
        {
            get
            {
                return m_SelectedLogCategories;
            }
            // The list is stored by reference and also handed to the shared Logger, so later edits
            // to the same list object change logging filters everywhere.
            set
            {
                m_SelectedLogCategories = value;
                // This assignment is process-wide, not per instance, so the last configuration to
                // set categories decides logging filters for all of them.
                onexcui.Log.Logger<etAVCLogCat>.SelectedLogCategories = m_SelectedLogCategories;
            }
        }

        public bool DisableScreenSaver
        {
            get
            {
                return m_bDisableScreenSaver;
            }
            set
            {
                m_bDisableScreenSaver = value;
            }
        }

        // Virtual IP address from ToNetLine
        public IPAddress VirtualIPAddress
        {
            // The value is held as a string under eCONFIG_VIRTUAL_IP_ADDRESS. When it is missing,
            // cannot be cast to string or cannot be parsed, IPAddress.None is returned instead of
            // an exception.
            get
            {
                IPAddress virtip;
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIRTUAL_IP_ADDRESS);
                if (readValue == null) {
                    return IPAddress.None;
                }
                try {
                    virtip = IPAddress.Parse((string)readValue);
                }
                catch (Exception exc) {
                    // something happed while reading the spark config value. ignore it.
                    LogException(exc);
                    // The failure is only logged, so callers cannot tell an unparsable value from
                    // one that was never set.
                    return IPAddress.None;
                }

                return virtip;
            }
            set
            {
                // The address is stored as text so it can travel as a string parameter; value must
                // not be null, because ToString is called on it.
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIRTUAL_IP_ADDRESS, (object)value.ToString(), updateRequired);
            }
        }

        #endregion

        // Protect Setting to ensure valid configration updates
        #region AVC Configurations - Spark

        public virtual bool EnableVideo
        {
            // Same pattern for every Spark getter below: a null lookup means never stored and
            // returns the class default, otherwise the boxed value is cast. A value stored by name
            // with another type, such as the string "true", makes the cast throw
            // InvalidCastException.
            get
            {
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_VIDEO);
                if (readValue == null)
                {
                    return bENABLE_VIDEO;
                }
                return (bool)readValue;
            }
            set
            {
                // Setters pass updateRequired = true, so a real change is queued for
                // GetPendingConfigurationUpdates; writing the value already stored queues nothing.
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_VIDEO, (object)value, updateRequired);
            }
        }

        /// <summary>
        /// Falls back to the same bENABLE_VIDEO default as EnableVideo but is stored under its own
        /// key, so the two can differ.
        /// </summary>
        public virtual bool UserEnableVideo
        {
            get
            {
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_VIDEO);
                if (readValue == null)
                {
                    return bENABLE_VIDEO;
                }
                return (bool)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_VIDEO, (object)value, updateRequired);
            }
        }

        public virtual int UserMaxFrameRate
        {
            get
            {
                // -1 means not configured; the int overload of SetConfigurationSetting also drops
                // -1, so assigning -1 leaves any earlier value in place instead of clearing it.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_MAX_FRAME_RATE);
                if (readValue == null)
                {
                    return -1;
                }
                return (int)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_MAX_FRAME_RATE, value, updateRequired);
            }
        }

        public virtual int UserSessionMaxBitRate
        {
            get
            {
                // 0 means the user set no limit, and GetSessionMaxBitRate then ignores this value.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_USER_SESSION_MAX_BIT_RATE);
                if (readValue == null)
                {
                    return 0;
                }
                return (int)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_USER_SESSION_MAX_BIT_RATE, value, updateRequired);
            }
        }

        public virtual int SessionMaxBitRate
        {
            get
            {
                // Falls back to SESSION_MAXBITRATE_DEFAULTS.MAXIMUM (1920) when nothing is stored.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_SESSION_MAX_BIT_RATE);
                if (readValue == null)
                {
                    return (int)SESSION_MAXBITRATE_DEFAULTS.MAXIMUM;
                }
                return (int)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_SESSION_MAX_BIT_RATE, value, updateRequired);
            }
        }

        public virtual int VideoRTPPortLow
        {
            get
            {
                // -1 marks an unset port; RetreiveQosInfo and SaveQosData use the same convention.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW);
                if (readValue == null)
                {
                    return -1;
                }
                return (int)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW, value, updateRequired);
            }
        }

        public virtual int VideoRTPPortRange
        {
            get
            {
                // The range is stored as a count added to the low port, not as the high port
                // itself; see RetreiveQosInfo.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE);
                if (readValue == null)
                {
                    return -1;
                }
                return (int)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE, value, updateRequired);
            }
        }

        /// <summary>
        /// Used to enable setting DSCP on the video network traffic.
        /// </summary>
        public int DSCPForVideo
        {
            get
            {
                // -1 means no DSCP value has been stored; a stored value is returned as given,
                // without range checks.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_DSCP_FOR_VIDEO);
                if (readValue == null)
                {
                    return -1;
                }
                return (int)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_DSCP_FOR_VIDEO, value, updateRequired);
            }
        }

        /// <summary>
        /// Used to enable setting layer 2 or 802.1q/p tagged value on the network traffic.
        /// </summary>
        public int Layer2PriorityForVideo
        {
            get
            {
                // -1 means no 802.1p tag has been stored; like DSCP, only positive values arrive
                // through SaveQosData.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO);
                if (readValue == null)
                {
                    return -1;
                }
                return (int)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO, value, updateRequired);
            }
        }
        /// <summary>
        /// Builds a video QoSInfo from four stored settings and uses -1 for each one that is
        /// missing, the same default the matching properties return.
        /// </summary>
        public QoSInfo RetreiveQosInfo()
        {
            QoSInfo info = new QoSInfo(XML.MediaType.TYPE.VIDEO);
            object readValue = this.GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_DSCP_FOR_VIDEO);
            info.DSCP = (readValue == null ? -1 : (int)readValue);

            readValue = this.GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO);
            info.Tag8021p = (readValue == null ? -1 : (int)readValue);

            readValue = this.GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW);
            info.UDPPortLow = (readValue == null ? -1 : (int)readValue);

            readValue = this.GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE);
            // The high port is low plus range: a low port of 6000 and a range of 10 give 6010.
            // When the range is missing the high port is -1 regardless of the low port.
            info.UDPPortHigh = (readValue == null ? -1 : info.UDPPortLow + (int)readValue);
            return info;
        }

        /// <summary>
        /// Delegates to SaveQosData, so the positive-value filtering there applies to values coming
        /// from a QoSInfo as well.
        /// </summary>
        public void SaveQosInfo(QoSInfo info)
        {
            SaveQosData(info.StoredQoSData);
        }

        public bool EnableQoS
        {
            get
            {
                // Defaults to bENABLE_QOS (true) when nothing is stored; this key belongs to the
                // network group reported by GetSparkConfigurationNames.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_QOS);
                if (readValue == null)
                {
                    return bENABLE_QOS;
                }
                return (bool)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_QOS, (object)value, updateRequired);
            }
        }

        /// <summary>
        /// Dynamically, with call progresses, we update Media diirections on streams, which requires new H245 message type.
        /// This configuration allows turn-off dynamic bandwidth updates by not sending Direction attribute while
        /// sending these updated.
        /// </summary>
        public bool EnableDynamicBandwidth
        {
            get
            {
                // Defaults to bENABLE_DYNAMIC_BW (true) when nothing is stored.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_DYNAMIC_BW);
                if (readValue == null)
                {
                    return bENABLE_DYNAMIC_BW;
                }
                return (bool)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_DYNAMIC_BW, (object)value, updateRequired);
            }
        }

        public bool FlickerReduction
        {
            get
            {
                // Defaults to bFLICKER_REDUCTION (false) when nothing is stored.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_FLICKER_REDUCTION);
                if (readValue == null)
                {
                    return bFLICKER_REDUCTION;
                }
                return (bool)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_FLICKER_REDUCTION, (object)value, updateRequired);
            }
        }

        public VideoPowerFreq PowerFreq
        {
            get
            {
                // The enum is stored as its int code (1 for 50 Hz, 2 for 60 Hz), so
                // ConfigToParameter emits it as an integer parameter.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_POWER_FREQUENCY);
                if (readValue == null)
                {
                    return nVIDEO_POWER_FREQ;
                }
                // Enum.ToObject does not validate, so a stored 7 comes back as an undefined
                // VideoPowerFreq value instead of throwing; the other enum getters behave the same
                // way.
                return (VideoPowerFreq)Enum.ToObject(typeof(VideoPowerFreq), (int)readValue);
            }
            set
            {
                bool updateRequired = true;
                // Casting to int picks the int overload, which would drop a value of -1; no enum
                // here has that code.
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_POWER_FREQUENCY, (int)value, updateRequired);
            }
        }

        public VideoCPUPriority CPUPriority
        {
            get
            {
                // Defaults to FAVOR_VIDEO (3) when nothing is stored.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_CPU_PRIORITY);
                if (readValue == null)
                {
                    return nVIDEO_CPU_PRIORITY;
                }
                return (VideoCPUPriority)Enum.ToObject(typeof(VideoCPUPriority), (int)readValue);
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_CPU_PRIORITY, (int)value, updateRequired);
            }
        }

        public VideoPerformanceMode VideoPerformancePreference
        {
            get
            {
                // Falls back to MOTION, not to UNDEFINED, when nothing is stored.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PERFORMANCE_MODE);
                if (readValue == null)
                {
                    return VideoPerformanceMode.MOTION;
                }
                return (VideoPerformanceMode)Enum.ToObject(typeof(VideoPerformanceMode), (int)readValue);
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PERFORMANCE_MODE, (int)value, updateRequired);
            }
        }

        /// <summary>
        /// Used to enable/disable AutoStart of video on Bridge.
        /// </summary>
        public bool EnableVideoAutoStart
        {
            get
            {
                // Defaults to bENABLE_VIDEO_AUTOSTART (true) when nothing is stored.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_AUTO_START);
                if (readValue == null)
                {
                    return bENABLE_VIDEO_AUTOSTART;
                }
                return (bool)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_AUTO_START, (object)value, updateRequired);
            }
        }

        // Picture-In-Picture window size ratios and offset (in pixels)
        public const float PIP_WINDOW_SMALL_RATIO = 0.15f;
        /// <summary>
        /// Window sizes as fractions of the main video area, and a fixed pixel margin from the
        /// chosen corner.
        /// </summary>
        public const float PIP_WINDOW_MEDIUM_RATIO = 0.25f;
        public const float PIP_WINDOW_LARGE_RATIO = 0.5f;
        public const int PIP_WINDOW_OFFSET = 10;

        /// <summary>
        /// Fallbacks returned by the four PIP getters below when their keys are absent.
        /// </summary>
        protected const PIP_WINDOW_LOC nPIPLOCATION = PIP_WINDOW_LOC.BOTTOM_RIGHT;
        protected const PIP_WINDOW_MOBILITY nPIPMOBILITY = PIP_WINDOW_MOBILITY.SNAP_TO_CORNERS;
        protected const PIP_WINDOW_SIZE nPIPSIZE = PIP_WINDOW_SIZE.MEDIUM;
        protected const PIP_WINDOW_VISIBILITY nPIPVISIBILITY = PIP_WINDOW_VISIBILITY.SHOW;

        /// <summary>
        /// Gets/Sets the Picture-In-Picture window size
        /// </summary>
        public PIP_WINDOW_SIZE PIPWindowSize
        {
            get
            {
                // Stored as the enum's int code, so MEDIUM is kept as 2.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_WINDOW_SIZE);
                if (readValue == null)
                {
                    return nPIPSIZE;
                }
                return (PIP_WINDOW_SIZE)Enum.ToObject(typeof(PIP_WINDOW_SIZE), (int)readValue);
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_WINDOW_SIZE, (int)value, updateRequired);
            }
        }

        /// <summary>
        /// Gets/Sets the Picture-In-Picture window location
        /// </summary>
        public PIP_WINDOW_LOC PIPWindowLocation
        {
            get
            {
                // Stored as the enum's int code; BOTTOM_RIGHT (1) is the fallback.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_LOCATION);
                if (readValue == null)
                {
                    return nPIPLOCATION;
                }
                return (PIP_WINDOW_LOC)Enum.ToObject(typeof(PIP_WINDOW_LOC), (int)readValue);
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_LOCATION, (int)value, updateRequired);
            }
        }

        /// <summary>
        /// Gets/Sets the Picture-In-Picture window mobility
        /// </summary>
        public PIP_WINDOW_MOBILITY PIPWindowMobility
        {
            get
            {
                // Stored as the enum's int code; SNAP_TO_CORNERS (1) is the fallback.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_MOBILITY);
                if (readValue == null)
                {
                    return nPIPMOBILITY;
                }
                return (PIP_WINDOW_MOBILITY)Enum.ToObject(typeof(PIP_WINDOW_MOBILITY), (int)readValue);
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_MOBILITY, (int)value, updateRequired);
            }
        }

        /// <summary>
        /// Gets/Sets the Picture-In-Picture window visibility
        /// </summary>
        public PIP_WINDOW_VISIBILITY PIPWindowVisibility
        {
            get
            {
                // Stored as the enum's int code; SHOW (1) is the fallback.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_VISIBILITY);
                if (readValue == null)
                {
                    return nPIPVISIBILITY;
                }
                return (PIP_WINDOW_VISIBILITY)Enum.ToObject(typeof(PIP_WINDOW_VISIBILITY), (int)readValue);
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_VISIBILITY, (int)value, updateRequired);
            }
        }

        public virtual bool OptimizeRxCapabilities
        {
            get
            {
                // Missing means false here, unlike the codec flags below, which default to true.
                object readValue = 
                    GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_OPTIMIZE_RX_CAPABILITIES);
                return (readValue == null ? false : (bool)readValue);
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_OPTIMIZE_RX_CAPABILITIES, (object)value, updateRequired);
            }
        }

        public virtual bool OptimizeConfParticipantMode
        {
            get
            {
                // Missing means false, the same as OptimizeRxCapabilities.
                object readValue = 
                    GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_OPTIMIZE_CONF_PARTICIPANT_MODE);
                return (readValue == null ? false : (bool)readValue);
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_OPTIMIZE_CONF_PARTICIPANT_MODE, (object)value, updateRequired);
            }
        }

        #region CODEC Configurations

        public virtual bool EnableH261
        {
            get
            {
                // Each codec flag defaults to true, so a codec stays enabled until a false value
                // is stored.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H261);
                if (readValue == null)
                {
                    return true;
                }
                return (bool)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H261, (object)value, updateRequired);
            }
        }

        public virtual bool EnableH263
        {
            get
            {
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H263);
                if (readValue == null)
                {
                    return true;
                }
                return (bool)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H263, (object)value, updateRequired);
            }
        }

        public virtual bool EnableH263_1998
        {
            get
            {
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H2631998);
                if (readValue == null)
                {
                    return true;
                }
                return (bool)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H2631998, (object)value, updateRequired);
            }
        }

        public virtual bool EnableH264
        {
            get
            {
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H264);
                if (readValue == null)
                {
                    return true;
                }
                return (bool)readValue;
            }
            set
            {
                bool updateRequired = true;
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H264, (object)value, updateRequired);
            }
        }

        public virtual H261VideoResolutions EnableH261Format
        {
            get
            {
                // The resolution set is held as the text from the resolution object's ToString,
                // and a missing value becomes an empty string before it is handed to the
                // constructor.
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H261_FORMAT);
                string setting = "";
                if (readValue != null) {
                    setting = (string) readValue;
                }
                return new H261VideoResolutions(setting);
            }
            set
            {
                bool updateRequired = true;
                // A null resolution object leaves setting as null, and SetConfigurationSetting
                // ignores null values, so assigning null keeps the previous stored value.
                string setting = null;
                if (value != null)
                {
                    setting = value.ToString();
                }
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H261_FORMAT, (object)setting, updateRequired);
            }
        }

        public virtual H263VideoResolutions EnableH263Format
        {
            get
            {
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H263_FORMAT);
                string setting = "";
                if (readValue != null) {
                    setting = (string)readValue;
                }
                // Same round trip as H261: a missing value reaches the constructor as an empty
                // string.
                return new H263VideoResolutions(setting);
            }
            set
            {
                bool updateRequired = true;
                string setting = null;
                if (value != null) {
                    setting = value.ToString();
                }
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H263_FORMAT, (object)setting, updateRequired);
            }
        }

        public virtual H2631998VideoResolutions EnableH2631998Format
        {
            get
            {
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H2631998_FORMAT);
                string setting = "";
                if (readValue != null) {
                    setting = (string)readValue;
                }
                return new H2631998VideoResolutions(setting);
            }
            set
            {
                bool updateRequired = true;
                // Unlike the other three format setters, this one starts from an empty string, so
                // assigning null stores "" and replaces the previous value.
                string setting = "";
                if (value != null) {
                    setting = value.ToString();
                }
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H2631998_FORMAT, (object)setting, updateRequired);
            }
        }

        public virtual H264VideoResolutions EnableH264Format
        {
            get
            {
                object readValue = GetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H264_FORMAT);
                string setting = "";
                if (readValue != null) {
                    setting = (string)readValue;
                }
                // Same round trip as the other formats: stored text in, resolution object out,
                // with "" when nothing is stored.
                return new H264VideoResolutions(setting);
            }
            set
            {
                bool updateRequired = true;
                string setting = null;
                if (value != null) {
                    setting = value.ToString();
                }
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H264_FORMAT, (object)setting, updateRequired);
            }
        }
        #endregion

        #endregion
        #endregion
        #region Delta Update Information

        /// <summary>
        /// Keys are the settings changed since the last ClearPendingUpdates; the stored value is
        /// only a marker, because callers read the keys. The constructor wraps it with
        /// Hashtable.Synchronized.
        /// </summary>
        private Hashtable m_pendingUpdates = new Hashtable();

        /// <summary>
        /// Each pending key is emitted with its current value, not the value it had when it was
        /// marked. Three changes to one key before a read produce a single parameter holding the
        /// latest value.
        /// </summary>
        public virtual XML.Parameter[] GetPendingConfigurationUpdates()
        {
            XML.Parameter[] updates = new XML.Parameter[m_pendingUpdates.Count];
            int index = 0;
            foreach (SparkConfig.etConfigParameter config in m_pendingUpdates.Keys)
            {
                // Pending keys enter the table only after a non-null value is stored under them,
                // so ConfigToParameter always finds a value here.
                updates[index] = ConfigToParameter(config, GetConfigurationSetting(config));
                ++index;
            }
            
            return updates;
        }

        /// <summary>
        /// Emits every stored setting, not only the changed ones; keys that were never set are
        /// absent and are not replaced by defaults.
        /// </summary>
        public XML.Parameter[] GetConfigParameters()
        {
            XML.Parameter[] configItems = new XML.Parameter[m_configData.Count];
            int index = 0;
            foreach (SparkConfig.etConfigParameter config in m_configData.Keys)
            {
                configItems[index] = ConfigToParameter(config, GetConfigurationSetting(config));
                ++index;
            }

            return configItems;
        }

        /// <summary>
        /// Maps one setting to an XML.Parameter whose name comes from SparkConfig and whose value
        /// is typed by the runtime type of what GetConfigurationSetting returns now.
        /// </summary>
        private XML.Parameter ConfigToParameter(SparkConfig.etConfigParameter eConfig, object value)
        {
            XML.Parameter parameter = new XML.Parameter();
            parameter.name = SparkConfig.GetParamNameFromParamEnum(eConfig);
            // The caller must only pass keys that hold a value; a null here would make GetType
            // below throw NullReferenceException.
            object readValue = GetConfigurationSetting(eConfig);
            parameter.value = new XML.Value();

            Type tInt = System.Type.GetType("System.Int32");
            Type tString = System.Type.GetType("System.String");
            Type tBool = System.Type.GetType("System.Boolean");

            // Types are compared exactly, so an Int64 or an enum object would match none of the
            // branches and leave the value empty. Enum settings avoid this because their setters
            // store int codes.
            Type t = readValue.GetType();
            if (Object.Equals(t, tInt))
            {
                parameter.value.intValueSpecified = true;
                parameter.value.intValue = (int)readValue;
            }
            else if (Object.Equals(t, tBool))
            {
                parameter.value.boolValueSpecified = true;
                parameter.value.boolValue = (bool)readValue;
            }
            else if (Object.Equals(t, tString))
            {
                // Strings have no Specified flag; a null stringValue simply leaves the element
                // out.
                parameter.value.stringValue = (readValue as string);
            }

            return parameter;
        }

        /// <summary>
        /// Call this once the pending updates have been handled; otherwise the same keys are
        /// reported again on the next read.
        /// </summary>
        public virtual void ClearPendingUpdates()
        {
            m_pendingUpdates.Clear();
        }

        /// <summary>
        /// Only positive fields are stored, so a 0 in any field keeps whatever was saved before,
        /// and every stored value is queued as pending.
        /// </summary>
        public void SaveQosData(XML.QosData data)
        {
            bool updateRequired = true;            
            // 0 cannot be saved through this path, even where 0 would be a legal DSCP or priority
            // value.
            if (data.dscp > 0)
            {
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_DSCP_FOR_VIDEO, data.dscp, updateRequired);
            }
            if (data.tag8021p > 0)
            {
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO, data.tag8021p, updateRequired);
            }
            if (data.portLow > 0)
            {
                SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW, data.portLow, updateRequired);

                // The range is derived only when a low port is also being stored. A high port
                // below the low port leaves the old range in place.
                if (data.portLow <= data.portHigh)
                {
                    // portLow 6000 and portHigh 6010 store a range of 10, which RetreiveQosInfo
                    // turns back into 6010. Equal ports store 0, and because 0 is not -1 the int
                    // overload still records it.
                    SetConfigurationSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE, (data.portHigh - data.portLow), updateRequired);
                }
            }
        }
        #endregion

        /// <summary>
        /// The base body is empty, so subclasses that need to persist settings must override it.
        /// </summary>
        public virtual void SaveClientData()
        {
            // Save the configuration in the registry for the client
        }

        #region Common Utility subroutines
        /// <summary>
        /// Called from the constructor, so it sees a fully initialized base object but not a fully
        /// initialized subclass.
        /// </summary>
        protected virtual void InitializeDefaults()
        {
            // load in the defaults for configuration settings
        }

        /// <summary>
        /// Sets up the correct log name
        /// </summary>
        public virtual string GetLogFileName()
        {
            // For product "App2" this gives "App2.txt"; only the name is built here, and the
            // folder comes from GetLogPath.
            string result = m_sProductName + LOG_FILE_EXTENSION;
            return result;
        }

        public string GetUserApplicationDataPath()
        {
            // user account info
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        public string GetInstallationPath()
        {
            // The installation path only gets a trailing backslash added; MachineData.InstallPath
            // must not be null, or EndsWith in FormatPath throws.
            string path = MachineData.InstallPath;

            FormatPath(ref path);

            return path;
        }

        /// <summary>
        /// Joins the user's roaming application-data folder with a per-product extension so the
        /// parts meet at exactly one backslash.
        /// </summary>
        public string GetDataPath()
        {
            // get user account info.
            string path = GetUserApplicationDataPath();

            // get post install creation data path.
            string extPath = MachineData.DataPathExtension;

            // check if last section has "\\"
            FormatPath(ref path);
            // Removing the extension's leading backslash and adding a trailing one keeps the join
            // from doubling or dropping separators.
            FormatPathExtension(ref extPath);

            // Base "C:\Roaming" and extension "\App\Data" become "C:\Roaming\" plus "App\Data\",
            // giving "C:\Roaming\App\Data\".
            return path + extPath;

        }

        public string GetLogPath()
        {
            // get the data path
            string path = GetDataPath();

            // get the local log path
            string extPath = MachineData.LogPathExtension;

            // check if last section has "\\"
            FormatPath(ref path);
            // GetDataPath already ends in a backslash, so the FormatPath call above changes
            // nothing here; only the extension is normalized.
            FormatPathExtension(ref extPath);

            return path + extPath;
        }

        public string GetLogBackupPath()
        {
            // get the log path
            string path = GetLogPath();

            // get the backup log extension
            string extPath = MachineData.LogPathBackupExtension;

            // check if last section has "\\"
            FormatPath(ref path);
            // The log folder already ends in a backslash, so the backup folder is always nested
            // inside it.
            FormatPathExtension(ref extPath);

            return path + extPath;

        }

        /// <summary>
        /// Adds one trailing backslash when it is missing and leaves a path that already has one
        /// unchanged. A null path throws, because EndsWith is called on it.
        /// </summary>
        public void FormatPath(ref string path)
        {
            if (!path.EndsWith(@"\"))
            {
                path = path + @"\";
            }
        }

        /// <summary>
        /// Prepares a relative piece for appending. "\Logs" becomes "Logs\", while "\\Logs" only
        /// loses its first backslash and becomes "\Logs\".
        /// </summary>
        public void FormatPathExtension(ref string path)
        {
            if (path.StartsWith(@"\"))
            {
                // Only the first character is removed; a second leading backslash survives.
                path = path.Remove(0, 1);
            }
            
            FormatPath(ref path);
        }

        #region Spark configurations (Spark to AVC)
        
        /// <summary>
        /// Used to identify which parameter names are up for an update in the local settings, so data can be read from the stored address.
        /// </summary>
        private static string[] m_sparkNetworkInfoConfigNames = null;
        /// <summary>
        /// Network group: the QoS switch, the two priority tags, the RTP port pair and the virtual
        /// address. These six names lead the list from GetSparkConfigurationNames(sSETTINGS_ALL).
        /// </summary>
        private static SparkConfig.etConfigParameter[] m_sparkNetworkInfoConfigValues = {
                   SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_QOS,
            SparkConfig.etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO,
              SparkConfig.etConfigParameter.eCONFIG_DSCP_FOR_VIDEO,
           SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW,
         SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE,       
                   SparkConfig.etConfigParameter.eCONFIG_VIRTUAL_IP_ADDRESS,    
        };

        /// <summary>
        /// Media group: four bit-rate keys, which come second in the combined list.
        /// </summary>
        private static string[] m_sparkMediaConfigNames = null;
        private static SparkConfig.etConfigParameter[] m_sparkMediaConfigValues = {
          SparkConfig.etConfigParameter.eCONFIG_USER_SESSION_MAX_BIT_RATE,
            SparkConfig.etConfigParameter.eCONFIG_SESSION_MAX_BIT_RATE,
      SparkConfig.etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_AUDIO,
      SparkConfig.etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_VIDEO,
        };

        private static string[] m_sparkVideoConfigNames = null;
        /// <summary>
        /// Video group: 21 keys covering enablement, CPU priority, PIP layout, codec flags and
        /// formats, performance mode and frame rate. Only keys listed in one of these three arrays
        /// are announced through SettingUpdateRequired.
        /// </summary>
        private static SparkConfig.etConfigParameter[] m_sparkVideoConfigValues = {
                  SparkConfig.etConfigParameter.eCONFIG_ENABLE_VIDEO,
             SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_VIDEO,
           SparkConfig.etConfigParameter.eCONFIG_VIDEO_CPU_PRIORITY,
              SparkConfig.etConfigParameter.eCONFIG_VIDEO_AUTO_START,
     SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_DYNAMIC_BW,           
         SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_LOCATION,
      SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_WINDOW_SIZE,
       SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_MOBILITY,
     SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_VISIBILITY,
           SparkConfig.etConfigParameter.eCONFIG_ENABLE_H264_FORMAT,
       SparkConfig.etConfigParameter.eCONFIG_ENABLE_H2631998_FORMAT,
         SparkConfig.etConfigParameter.eCONFIG_ENABLE_H263_FORMAT,
         SparkConfig.etConfigParameter.eCONFIG_ENABLE_H261_FORMAT,
              SparkConfig.etConfigParameter.eCONFIG_ENABLE_H264,
          SparkConfig.etConfigParameter.eCONFIG_ENABLE_H2631998,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_H263,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_H261,
   SparkConfig.etConfigParameter.eCONFIG_VIDEO_PERFORMANCE_MODE,
 SparkConfig.etConfigParameter.eCONFIG_VIDEO_OPTIMIZE_RX_CAPABILITIES,
 SparkConfig.etConfigParameter.eCONFIG_VIDEO_OPTIMIZE_CONF_PARTICIPANT_MODE,
                SparkConfig.etConfigParameter.eCONFIG_VIDEO_MAX_FRAME_RATE
        };


        /// <summary>
        /// Each group's names are resolved once through SparkConfig and cached in static fields
        /// shared by all instances. The array returned for a single group is that shared cache, so
        /// a caller that writes into it changes every later result.
        /// </summary>
        public string[] GetSparkConfigurationNames(string sType)
        {
            
            // "All" builds a fresh array from network, then media, then video names, so with the
            // current lists entries 0 to 5 are network, 6 to 9 media and 10 to 30 video.
            if (sType == sSETTINGS_ALL) {
                string[] networkInfoConfigs = GetSparkConfigurationNames(sSETTINGS_NETWORK);
                string[] mediaConfigs = GetSparkConfigurationNames(sSETTINGS_MEDIA);
                string[] videoConfigs = GetSparkConfigurationNames(sSETTINGS_VIDEO);

                int totalCount = 0;
                if (networkInfoConfigs != null) {
                    totalCount += networkInfoConfigs.Length;
                
                }

                if (mediaConfigs != null) {
                    totalCount += mediaConfigs.Length;
                }

                if (videoConfigs != null) {
                    totalCount += videoConfigs.Length;
                }

                // The null checks let the combined list skip any group that returns null, and null
                // is returned only when the combined count is zero.
                if (totalCount > 0) {
                    string[] allConfigs = new string[totalCount];
                    int pos = 0;
                    if (networkInfoConfigs != null) {
                        networkInfoConfigs.CopyTo(allConfigs, 0);
                        pos = networkInfoConfigs.Length;
                    }

                    if (mediaConfigs != null) {
                        mediaConfigs.CopyTo(allConfigs, pos);
                        pos += mediaConfigs.Length;
                    }

                    if (videoConfigs != null) {
                        videoConfigs.CopyTo(allConfigs, pos);
                        pos += videoConfigs.Length;
                    }
                    return allConfigs;
                }
                return null;

            } else if (sType == sSETTINGS_NETWORK) {
                // The cache is filled on first request; two threads arriving together may both
                // build it, which gives the same contents either way.
                if (m_sparkNetworkInfoConfigNames == null) {
                    m_sparkNetworkInfoConfigNames = new string[m_sparkNetworkInfoConfigValues.Length];

                    // convert the enumeration into the string table for whole values listing.
                    for (int idx = 0; idx < m_sparkNetworkInfoConfigValues.Length; idx++) {
                        m_sparkNetworkInfoConfigNames[idx] = SparkConfig.GetParamNameFromParamEnum(m_sparkNetworkInfoConfigValues[idx]);
                    }
                }
                return m_sparkNetworkInfoConfigNames;
            } else if (sType == sSETTINGS_MEDIA) {
                if (m_sparkMediaConfigNames == null) {
                    m_sparkMediaConfigNames = new string[m_sparkMediaConfigValues.Length];

                    // convert the enumeration into the string table for whole values listing.
                    for (int idx = 0; idx < m_sparkMediaConfigValues.Length; idx++) {
                        m_sparkMediaConfigNames[idx] = SparkConfig.GetParamNameFromParamEnum(m_sparkMediaConfigValues[idx]);
                    }
                }
                return m_sparkMediaConfigNames;
            } else if (sType == sSETTINGS_VIDEO) {
                if (m_sparkVideoConfigNames == null) {
                    m_sparkVideoConfigNames = new string[m_sparkVideoConfigValues.Length];

                    // convert the enumeration into the string table for whole values listing.
                    for (int idx = 0; idx < m_sparkVideoConfigValues.Length; idx++) {
                        m_sparkVideoConfigNames[idx] = SparkConfig.GetParamNameFromParamEnum(m_sparkVideoConfigValues[idx]);
                    }
                }
                return m_sparkVideoConfigNames;
            }

            // Any unrecognised group name, including null, yields null instead of an empty array.
            return null;
        }

        /// <summary>
        /// Entry point for values pushed in by name, for example by SettingUpdateRequired handlers.
        /// It stores without marking pending, so reloaded settings are not reported back as
        /// changes.
        /// </summary>
        public void SetConfigurationSetting(string sName, Object value)
        {
            // False here keeps restored values out of m_pendingUpdates; property setters pass
            // true.
            bool updateRequired = false;
            SparkConfig.etConfigParameter paramEnum = SparkConfig.GetParamEnumFromParamName(sName);
            SetConfigurationSetting(paramEnum, value, updateRequired);
        }

        /// <summary>
        /// -1 is the "not set" marker used by the int properties, so it is never stored and an
        /// existing value is kept.
        /// </summary>
        protected void SetConfigurationSetting(SparkConfig.etConfigParameter eParamEnum, int value, bool updateRequired)
        {
            // Because of this early return, a stored int setting cannot be cleared through this
            // path.
            if (value == -1) {
                return; // probably not set, so just return.
            }
            SetConfigurationSetting(eParamEnum, (object)value, updateRequired);
        }

        /// <summary>
        /// Stores a value and queues the key when something actually changed. Equality uses the
        /// stored object's Equals, so a boxed 5 replacing a boxed 5 queues nothing, while a boxed
        /// int 1 replacing bool true counts as a change.
        /// </summary>
        protected void SetConfigurationSetting(SparkConfig.etConfigParameter eParamEnum, object value, bool updateRequired)
        {
            // Undefined keys and null values are dropped without any log entry, which is how null
            // format strings and failed name lookups end up ignored.
            if (eParamEnum != SparkConfig.etConfigParameter.eCONFIG_UNDEFINED && value != null)
            {
                if (m_configData.ContainsKey(eParamEnum))
                {
                    try {
                        // The stored value is non-null by the rule above, so Equals has a valid
                        // target; only an exception thrown by Equals itself reaches the catch.
                        if (!m_configData[eParamEnum].Equals(value))
                        {
                            m_configData[eParamEnum] = value;
                        }
                        else {
                            // Clearing the local flag only prevents a new pending entry; a key
                            // already pending from an earlier change stays pending.
                            updateRequired = false;
                        }
                    }
                    catch (Exception exc) {
                        // When the comparison throws, the value is treated as changed: it is
                        // written, and the key is queued if updateRequired is still true.
                        this.LogWarn("Exception verifying if " + eParamEnum.ToString() + " configuration value has changed");
                        LogException(exc);
                        // hash code calculation of the value failed - assign value and update.
                        m_configData[eParamEnum] = value;
                    }
                }
                else {
                    // A first write always counts as a change, so with updateRequired true a new
                    // key is queued even if it equals the getter's default.
                    m_configData.Add(eParamEnum, value);
                }
                // ContainsKey prevents a duplicate-key exception from Add; a key changed many
                // times is listed only once.
                if (updateRequired && !m_pendingUpdates.ContainsKey(eParamEnum)) {
                    m_pendingUpdates.Add(eParamEnum, true);
                }
            }
        }

        /// <summary>
        /// Returns the raw boxed value or null. Each property getter turns null into its own
        /// default, so callers of this method must do the same.
        /// </summary>
        protected object GetConfigurationSetting(SparkConfig.etConfigParameter eParamEnum)
        {
            // A Hashtable indexer returns null for a missing key instead of throwing, which is
            // what lets getters detect "not set".
            object foundValue = m_configData[eParamEnum];
            if (foundValue == null) {
                // The second lookup reads the same table again, and passing null to
                // SetConfigurationSetting stores nothing, so a missing key still returns null.
                foundValue = m_configData[eParamEnum];
                
                // restore the value into settings so it can be pulled back in from the spark registries.
                SetConfigurationSetting(eParamEnum, foundValue, true);
            }
            return foundValue;
        }

        /// <summary>
        /// Returns null for every key; the real defaults live in the property getters.
        /// </summary>
        public object GetDefaultConfigurationSetting(SparkConfig.etConfigParameter eParamEnum)
        {
            return null;
        }
        #endregion
        #endregion
        #region Utilities

        /// <summary>
        /// Returns true only when ipAddress equals one of the addresses DNS resolves for the local
        /// host name. IPAddress.None, an unlisted address or an empty address list give false, and
        /// DNS errors from Dns.GetHostEntry propagate to the caller.
        /// </summary>
        public bool VerifyInterface(IPAddress ipAddress)
        {
            // The host's own name is resolved through DNS, so the answer depends on what the
            // resolver returns for this machine, not on a scan of local adapters.
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            foreach(IPAddress ipaddr in host.AddressList)
            {
                // This test does not depend on the loop variable, so IPAddress.None never matches,
                // even when no address is listed.
                if (!Object.Equals(ipAddress, IPAddress.None))
                {
                    if (Object.Equals(ipaddr, ipAddress))
                    {
                        // strict sniffer - only look at one interface.
                        return true;
                    }                    
                }
            }
            // Reached when nothing matched, including when the host reports no addresses.
            return false;
        }

        #endregion

        #region ENUM definitions

        /// <summary>
        /// Values are in kbps; MAXIMUM (1920) is what SessionMaxBitRate returns when nothing is
        /// stored.
        /// </summary>
        public enum SESSION_MAXBITRATE_DEFAULTS
        {
            MAX_AUDIO = 64,         // In kbps, rounded down
            MINIMUM = 128,          // In kbps - minimum value that can be configured by the user.
            MAXIMUM = 1920,         // In Kbps - maximum value that can be configured either by the Admin. or User.
        }

        /// <summary>
        /// This and the enums below are stored as their int codes through the property setters, so
        /// renumbering a member changes how already stored settings are read back.
        /// </summary>
        public enum VideoPerformanceMode
        {
            UNDEFINED=0,
            SHARPNESS=1,
            MOTION=2
        };

        //  "PowerFrequency" These config entries were defined by Spark, so use that name for it.
        public enum VideoPowerFreq
        {
            /// <summary>
            /// A stored 0 reads back as UNDEFINED; the getter falls back to FREQ_50HZ only when
            /// nothing is stored.
            /// </summary>
            UNDEFINED = 0,
            FREQ_50HZ =1,
            FREQ_60HZ =2
        }

        public enum VideoCPUPriority
        {
            /// <summary>
            /// FAVOR_VIDEO (3) is the getter's fallback when nothing is stored.
            /// </summary>
            UNDEFINED = 0,
            FAVOR_OTHERS = 1,
            FAVOR_BALANCED = 2,
            FAVOR_VIDEO = 3
        }

        public enum PIP_WINDOW_SIZE
        {
            /// <summary>
            /// MEDIUM (2) is the getter's fallback; it maps to the PIP_WINDOW_MEDIUM_RATIO constant
            /// of 0.25.
            /// </summary>
            UNDEFINED = 0,
            SMALL = 1,
            MEDIUM = 2,
            LARGE = 3
        }

        public enum PIP_WINDOW_LOC
        {
            /// <summary>
            /// BOTTOM_RIGHT (1) is the fallback location when nothing is stored.
            /// </summary>
            UNDEFINED = 0,
            BOTTOM_RIGHT = 1,
            BOTTOM_LEFT = 2,
            TOP_RIGHT = 3,
            TOP_LEFT = 4
        }

        public enum PIP_WINDOW_MOBILITY
        {
            /// <summary>
            /// SNAP_TO_CORNERS (1) is the fallback mobility when nothing is stored.
            /// </summary>
            UNDEFINED = 0,
            SNAP_TO_CORNERS = 1,
            DRAG_AND_DROP = 2
        }

        public enum PIP_WINDOW_VISIBILITY
        {
            /// <summary>
            /// SHOW (1) is the fallback visibility when nothing is stored.
            /// </summary>
            UNDEFINED = 0,
            SHOW = 1,
            HIDE = 2,
            SEPARATE=3
        }
        #endregion

    }

    // Normal configuration items range 0-1% of the window size. To provide some offset range, use 10 pixel offset data as a default.
    //
    // Example: LowerRight corner, small window 15% of the size, and offset of 10
    //    Lower position co-ordinate = 85%
    //    Right position co-ordinate = 85%
	//    Bottom co-ordinates = 10 pixels less than 100%
	//    Right co-ordinates  = 10 pixels less than 100%
}
