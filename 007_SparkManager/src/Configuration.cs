/*
 * Keeps one shared cache of the calling engine's settings and exposes each setting as a typed
 * property that raises PropertyChanged. Values arrive as GetSettingsResponse messages through
 * APIInterface.MessageReceived and are written to the cache without being marked as pending edits.
 * Property setters write the same cache but also record the value that was there before, in
 * pendingUpdates. CommitTransaction sends the current value of every pending key with
 * RequestSetSettings and finishes when a SetSettingsResponse arrives, while RollBackTransaction
 * writes the recorded values back. Initialize must run once after the engine API is up: it
 * requests the All parameter group, and the first response decides IsInitialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Threading;

namespace SparkManager
{
    /// <summary>
    /// Singleton settings cache that logs through the inherited APILogger methods. The constructor
    /// is protected, so code outside the class and its subclasses reaches it only through Instance.
    /// Request building, response parsing and cache access are all virtual, so a subclass can
    /// replace one step and keep the transaction flow. All state lives in the instance fields
    /// below, and the two dictionaries are accessed under syncRoot.
    /// </summary>
    public class Configuration : APILogger, INotifyPropertyChanged
    {
        #region Private Members

        /// <summary>
        /// Category names compared with string.Equals in GetConfigParams. A category comes from
        /// Initialize (always All) or from the type field of a ConfigurationUpdatedEvent.
        /// GetConfigParams maps only some of these names to a parameter group; for any other name
        /// RequestSettings sends nothing.
        /// </summary>
        private const string ConfigMedia = "Media";
        private const string ConfigAudio = "Audio";
        private const string ConfigVideo = "Video";
        private const string ConfigUserInterface = "UserInterface";
        private const string ConfigEndpointInfo = "EndpointInfo";
        private const string ConfigNetworkInfo = "NetworkInfo";
        /// <summary>
        /// Selects allParams, the union of every group, which Initialize uses for the initial load.
        /// </summary>
        private const string ConfigAll = "All";
        /// <summary>
        /// Selects only the three SIP credential parameters in userCredentialConfigParams.
        /// </summary>
        private const string ConfigUserCredentials = "DataUserCredentials";
        private const string ConfigDialPlan = "DialPlan";

        /// <summary>
        /// Integer encoding of the three-state VideoLicensed property in the cache. 1 reads back as
        /// true, 0 as false, and -1 or any other stored integer as null.
        /// </summary>
        private const int VIDEO_LICENSED = 1;
        private const int VIDEO_NOT_LICENSED = 0;
        private const int VIDEO_UNSET_LICENSE = -1;

        /// <summary>
        /// Each static array lists the engine parameters fetched together for one category. The
        /// constructor concatenates them all into allParams for the initial All request, so a
        /// parameter that appears in no array is never loaded at startup and its property keeps
        /// returning the getter's fallback.
        /// </summary>
        private static readonly SparkConfig.etConfigParameter[] userCredentialConfigParams = { 
            SparkConfig.etConfigParameter.eCONFIG_SIP_USER_ID, 
            SparkConfig.etConfigParameter.eCONFIG_SIP_USER_ACCOUNT,
            SparkConfig.etConfigParameter.eCONFIG_SIP_USER_PASSWORD };

        /// <summary>
        /// Fetched on its own when a NetworkInfo category refresh arrives, and otherwise as part of
        /// All.
        /// </summary>
        private static readonly SparkConfig.etConfigParameter[] networkInfoConfigParams = { 
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_QOS,
            SparkConfig.etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO,
            SparkConfig.etConfigParameter.eCONFIG_DSCP_FOR_VIDEO,            
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE,
            SparkConfig.etConfigParameter.eCONFIG_VIRTUAL_IP_ADDRESS,
            SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_INTEFACE,
            SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORTS,
            SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_LOW,
            SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_RANGE,
        };

        /// <summary>
        /// The group that GetConfigParams returns for the Media category.
        /// </summary>
        private static readonly SparkConfig.etConfigParameter[] mediaConfigParams = { 
            SparkConfig.etConfigParameter.eCONFIG_USER_SESSION_MAX_BIT_RATE,
            SparkConfig.etConfigParameter.eCONFIG_SESSION_MAX_BIT_RATE,
        };

        /// <summary>
        /// The group that GetConfigParams returns for the Video category; it includes the license
        /// flag read by VideoLicensed.
        /// </summary>
        private static readonly SparkConfig.etConfigParameter[] videoConfigParams = { 
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_LICENSED,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_VIDEO,
            SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_VIDEO,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_CPU_PRIORITY,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_AUTO_START,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_DYNAMIC_BW,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_LOCATION,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_WINDOW_SIZE,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_MOBILITY,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_VISIBILITY,            
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_H264,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_H2631998,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_H263,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_H261,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_PERFORMANCE_MODE,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_MAX_FRAME_RATE,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_PREFERRED_CAMERA,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_PROFILE,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_PROFILE_IOP,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_LEVEL,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_MAX_BIT_RATE,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_SQCIFMPI,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_QCIFMPI,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CIFMPI,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CI_F4_MPI,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_FLICKER_REDUCTION,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_DENOISING,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_FRAME_UP_SCALE,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_INTERPOLATE_SCALING,
        };

        /// <summary>
        /// GetConfigParams has no branch that returns this array by itself, so these audio values
        /// load only as part of the All request.
        /// </summary>
        private static readonly SparkConfig.etConfigParameter[] audioConfigParams = { 
            SparkConfig.etConfigParameter.eCONFIG_TRANSMIT_GAIN,
            SparkConfig.etConfigParameter.eCONFIG_RECEIVE_GAIN,
            SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_TYPE,
            SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_PLAYOUT_DELAY,
            SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_LOW_WATER_MARK,
            SparkConfig.etConfigParameter.eCONFIG_AEC_MODE,
            SparkConfig.etConfigParameter.eCONFIG_AGC_MODE,
            SparkConfig.etConfigParameter.eCONFIG_AGC_COMFORT_LEVEL,
            SparkConfig.etConfigParameter.eCONFIG_AGC_RECOVERY_SPEED,
            SparkConfig.etConfigParameter.eCONFIG_AGC_ATTACK_SPEED,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_COMFORT_NOISE,
        };

        /// <summary>
        /// Like the audio group, this dial plan group is fetched only through the All request.
        /// </summary>
        private static readonly SparkConfig.etConfigParameter[] dialplanConfigParams = { 
            SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_OUTSIDE_LINE_ACCESS_CODE,
            SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_COUNTRY_CODE,
            SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_LONG_DISTANCE_ACCESS_CODE,
            SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_INTERNATIONAL_ACCESS_CODE,
            SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_INTERNAL_EXTENS_NUMB_LENGTH,
            SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH_LIST,
            SparkConfig.etConfigParameter.eCONFIG_CONFIRM_DIAL_STRING_ENABLED,
            SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_AREA_CODE,
            SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_CALL_PREFIX,
            SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_PBX_PREFIX,
            SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_EXTENSION_LENGTH_LIST,
        };

        /// <summary>
        /// Also fetched only through All; it mixes the login, presence, messaging and
        /// license-override parameters that AreRequiredLoginSettingsConfigured and
        /// IsVideoLicenseOverrideExpired read.
        /// </summary>
        private static readonly SparkConfig.etConfigParameter[] userInterfaceConfigParams = { 
            SparkConfig.etConfigParameter.eCONFIG_MICROSOFT_OUTLOOK_CONTACTS,
            SparkConfig.etConfigParameter.eCONFIG_LOTUS_NOTES_CONTACTS,
            SparkConfig.etConfigParameter.eCONFIG_GALDEVIA_SEARCH_DIRECTORY,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_IE,
            SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_IE,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_FIREFOX,
            SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_FIREFOX,
            SparkConfig.etConfigParameter.eCONFIG_LANGUAGE_FONT,
            SparkConfig.etConfigParameter.eCONFIG_BLOCK_EMERGENCY_CALL,
            SparkConfig.etConfigParameter.eCONFIG_USE_OWN_EXT_FOR_EMERGENCY_CALL,
            SparkConfig.etConfigParameter.eCONFIG_EMERGENCY_PHONE_NUMBER,
            SparkConfig.etConfigParameter.eCONFIG_EMERGENCY_NUMBER,
            SparkConfig.etConfigParameter.eCONFIG_SIP_MODE,
            SparkConfig.etConfigParameter.eCONFIG_SIP_DOMAIN,
            SparkConfig.etConfigParameter.eCONFIG_DISCOVER_GALDEVIA_ENVIRONMENT,
            SparkConfig.etConfigParameter.eCONFIG_FAILBACK_POLICY,
            SparkConfig.etConfigParameter.eCONFIG_SIP_REG_PROXY_POLICY,
            SparkConfig.etConfigParameter.eCONFIG_SIP_SIGNAL_TRANSPORT_TYPE,
            SparkConfig.etConfigParameter.eCONFIG_SIP_PROXY_SERVER_LIST,
            SparkConfig.etConfigParameter.eCONFIG_SIP_CONTROLLER_LIST,
            SparkConfig.etConfigParameter.eCONFIG_ALTERNATE_GK_ADDRESS_LIST,
            SparkConfig.etConfigParameter.eCONFIG_LOGIN_MODE,
            SparkConfig.etConfigParameter.eCONFIG_TELECOMMUTE_NUMBER,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_PELRINEX_PORTAL,
            SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_PELRINEX_PORTAL,
            SparkConfig.etConfigParameter.eCONFIG_PELRINEX_PORTAL_USER_NAME,
            SparkConfig.etConfigParameter.eCONFIG_PELRINEX_PORTAL_PASSWORD,
            SparkConfig.etConfigParameter.eCONFIG_PELRINEX_PORTAL_URL,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_PRESENCE,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_VIDEO_LICENSE_OVERRIDE,
            SparkConfig.etConfigParameter.eCONFIG_VIDEO_LICENSE_OVERRIDE_EXPIRY_DATE,
            SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_ENABLED,
            SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_SERVER_ADDRESS,
            SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_USER_NAME,
            SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_PASSWORD,
            SparkConfig.etConfigParameter.eCONFIG_MESSAGING_APP_PHONE_NUMBER,
            SparkConfig.etConfigParameter.eCONFIG_PRESENCE_SERVER_IN_USE,
            SparkConfig.etConfigParameter.eCONFIG_PRESENCE_SERVER_LIST,
            SparkConfig.etConfigParameter.eCONFIG_ENABLE_PRESENCE,
        };

        /// <summary>
        /// Values the PIP getters return while the cache has no entry for the matching parameter,
        /// for example before initialization completes.
        /// </summary>
        protected const PIPWindowLocation defaultPIPLocation = PIPWindowLocation.BottomRight;
        protected const PIPWindowMobility defaultPIPMobility = PIPWindowMobility.SnapToCorners;
        protected const PIPWindowSize defaultPIPSize = PIPWindowSize.Medium;
        protected const PIPWindowVisibility defaultPIPVisibility = PIPWindowVisibility.Show;

        /// <summary>
        /// Cache from parameter enum to boxed value: a bool, an int or a string, depending on which
        /// value field the engine filled or which type a setter stored. Null is never stored,
        /// because SetConfigSetting ignores null values.
        /// </summary>
        protected Dictionary<SparkConfig.etConfigParameter, object> configData;
        /// <summary>
        /// Maps each locally edited parameter to the value it held before its first edit since the
        /// last commit or rollback. The value is null when the key was absent from configData.
        /// GetPendingParams takes its keys from here, and RollBackTransaction takes its values.
        /// </summary>
        protected Dictionary<SparkConfig.etConfigParameter, object> pendingUpdates;
        /// <summary>
        /// Guards configData and pendingUpdates, which the engine message thread and caller
        /// threads both use.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Set only by ProcessGetSettingsResponse, after the first response comes back successful
        /// with no per-parameter failures; once true it is never reset.
        /// </summary>
        protected bool isInitialized;
        /// <summary>
        /// True from Initialize until the first GetSettingsResponse is processed. InitializeAndWait
        /// checks it to decide whether to block.
        /// </summary>
        protected bool isInitializeInProgress;
        /// <summary>
        /// Set by BeginTransaction and cleared by a rollback, by an empty commit or by the
        /// SetSettingsResponse that finishes a commit.
        /// </summary>
        protected bool isTransactionInProgress;
        /// <summary>
        /// True between a commit that sent data and its SetSettingsResponse. While it is set, a
        /// second commit or a rollback is refused.
        /// </summary>
        protected bool isCommitInProgress;

        /// <summary>
        /// Built once in the constructor, in the order of the group arrays. GetConfigParams
        /// converts it to an array of names for the All category.
        /// </summary>
        protected List<SparkConfig.etConfigParameter> allParams = new List<SparkConfig.etConfigParameter>();

        /// <summary>
        /// Static field initializers run in textual order, so the group arrays above already exist
        /// when this constructor calls AddRange on them. If this line were moved above them,
        /// AddRange would receive null and type initialization would fail.
        /// </summary>
        private static readonly Configuration instance = new Configuration();
        /// <summary>
        /// Auto-reset, so each Set releases exactly one InitializeAndWait caller. InitializeAndWait
        /// clears it before asking, so a Set left by an earlier Initialize does not release it.
        /// </summary>
        private AutoResetEvent initializeAutoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Signalled by the SetSettingsResponse handler to release a caller blocked in
        /// CommitTransactionAndWait.
        /// </summary>
        private AutoResetEvent commitAutoResetEvent = new AutoResetEvent(false);

        #endregion Private Members

        #region Public Events

        /// <summary>
        /// Raised by OnPropertyChanged from every setter, and only for names that TypeDescriptor
        /// finds on this object.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public delegate void SettingsUpdatedEvent();
        public delegate void SettingsCommittedEvent(ConfigurationEventArgs e);
        public delegate void SettingsInitializedEvent(ConfigurationEventArgs e);

        /// <summary>
        /// Event fires after the Spark model has received the latest dynamic configuration 
        /// data, post application launch.  SparkModel sets the initial values for all atributes
        /// by calling Initialize(), and this event is not raised.
        /// </summary>
        public event SettingsUpdatedEvent SettingsUpdated;

        /// <summary>
        /// Event fires when a response is received from Engine in response to the 
        /// SaveSettings API call.
        /// </summary>
        public event SettingsCommittedEvent SettingsCommitted;

        /// <summary>
        /// Event fires when the Configuration is initialized by calling the Initialize API
        /// </summary>
        public event SettingsInitializedEvent SettingsInitialized;

        #endregion Public Events

        #region Constructor

        /// <summary>
        /// Runs once, for the static instance. It fills the empty caches and the combined parameter
        /// list, then subscribes to engine messages, so the handler sees every response from the
        /// moment the type is first used.
        /// </summary>
        protected Configuration() : base(etSparkManagerLogCat.GENERAL)
        {
            configData = new Dictionary<SparkConfig.etConfigParameter, object>();
            pendingUpdates = new Dictionary<SparkConfig.etConfigParameter, object>();

            allParams.AddRange(userCredentialConfigParams);
            allParams.AddRange(networkInfoConfigParams);
            allParams.AddRange(mediaConfigParams);
            allParams.AddRange(videoConfigParams);
            allParams.AddRange(audioConfigParams);
            allParams.AddRange(dialplanConfigParams);
            allParams.AddRange(userInterfaceConfigParams);

            // This subscription is the only route by which GetSettingsResponse,
            // SetSettingsResponse and ConfigurationUpdatedEvent messages reach the cache and
            // complete the waits.
            APIInterface.MessageReceived += APIInterface_MessageReceived;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The shared object created by the static initializer. All callers in the process see the
        /// same cache, flags and pending edits.
        /// </summary>
        public static Configuration Instance
        {
            get { return instance; }
        }

        public bool IsInitialized
        {
            get { return isInitialized; }
        }

        /// <summary>
        /// True only when both the EnablePelriNexPortal and UserEnablePelriNexPortal flags are set. An
        /// unset flag reads as false, so before initialization this is always false.
        /// </summary>
        public bool UsingPelriNexPortal
        {
            get { return EnablePelriNexPortal && UserEnablePelriNexPortal; }
        }

        /// <summary>
        /// Same pairing as UsingPelriNexPortal, applied to the two web-dial IE flags.
        /// </summary>
        public bool UsingWebDialIE
        {
            get { return EnableWebDialIE && UserEnableWebDialIE; }
        }

        public bool IsTransactionInProgress
        {
            get { return isTransactionInProgress; }
        }

        /// <summary>
        /// Returns the SIP account with every occurrence of "@" plus SipDomain removed. For
        /// example, account "ext100@sipdomain" with SipDomain "sipdomain" gives "ext100"; an
        /// account without that suffix is returned unchanged, and an unset account gives "".
        /// </summary>
        public string UserAccount
        {
            get
            {
                string account = SipUserAccount;
                string domainSuffix = string.Format("@{0}", SipDomain);
                if (account.Contains(domainSuffix))
                {
                    account = account.Replace(domainSuffix, "");
                }

                return account;
            }
        }

        /// <summary>
        /// String getters fall back to "" when the cache has no entry. They call ToString, so they
        /// work whichever value type the engine sent.
        /// </summary>
        public string SipUserId
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_USER_ID);
                return (null != setting) ? setting.ToString() : "";
            }
            set
            {
                // Every setter passes true for updateReqd, so an edit is recorded in
                // pendingUpdates even when no transaction has begun. PropertyChanged is raised
                // even if the value was equal and nothing was recorded.
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_USER_ID, value, true);
                OnPropertyChanged("SipUserId");
            }
        }

        public string SipUserPassword
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_USER_PASSWORD);
                return (null != setting) ? setting.ToString() : "";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_USER_PASSWORD, value, true);
                OnPropertyChanged("SipUserPassword");
            }
        }

        public string SipUserAccount
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_USER_ACCOUNT);
                return (null != setting) ? setting.ToString() : "";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_USER_ACCOUNT, value, true);
                OnPropertyChanged("SipUserAccount");
            }
        }

        public bool VideoEnableQOS
        {
            get
            {
                // Bool getters read a missing entry as false. An entry that the engine sent as an
                // int or a string would make the (bool) cast throw, so this parameter must arrive
                // with its bool value field set.
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_QOS);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_QOS, value, true);
                OnPropertyChanged("VideoEnableQOS");
            }
        }

        public int Layer2PriorityForVideo
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO);
                // Int getters cast the boxed value directly, so the engine must send this
                // parameter with its int value field set. When the entry is missing, this group
                // returns -1.
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO, value, true);
                OnPropertyChanged("Layer2PriorityForVideo");
            }
        }

        public int DscpForVideo
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DSCP_FOR_VIDEO);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DSCP_FOR_VIDEO, value, true);
                OnPropertyChanged("DscpForVideo");
            }
        }

        public int VideoRtpPortLow
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW, value, true);
                OnPropertyChanged("VideoRtpPortLow");
            }
        }

        public int VideoRtpPortRange
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE, value, true);
                OnPropertyChanged("VideoRtpPortRange");
            }
        }

        public IPAddress VirtualIPAddress
        {
            get
            {
                // Starts as IPAddress.None and keeps it when the entry is missing. TryParse writes
                // its out argument even on failure, so the failed-parse branch sets None again.
                IPAddress address = IPAddress.None;
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIRTUAL_IP_ADDRESS);
                if (null != setting && false == IPAddress.TryParse(setting.ToString(), out address))
                {
                    address = IPAddress.None;
                }

                return address;
            }
            set
            {
                // Stored as the address's text form, so CreateParameter sends it in the string
                // value field, and the getter has to parse it back.
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIRTUAL_IP_ADDRESS, value.ToString(), true);
                OnPropertyChanged("VirtualIPAddress");
            }
        }

        public int UserSessionMaxBitRate
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_SESSION_MAX_BIT_RATE);
                // Unlike the network and codec integers, which fall back to -1, this and the audio
                // integers fall back to 0 when unset.
                return (null != setting) ? (int)setting : 0;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_SESSION_MAX_BIT_RATE, value, true);
                OnPropertyChanged("UserSessionMaxBitRate");
            }
        }

        public int SessionMaxBitRate
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SESSION_MAX_BIT_RATE);
                // Falls back to 1920 rather than 0 or -1 while the engine has not supplied the
                // value.
                return (null != setting) ? (int)setting : 1920;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SESSION_MAX_BIT_RATE, value, true);
                OnPropertyChanged("SessionMaxBitRate");
            }
        }

        public bool? VideoLicensed
        {
            // Reads the stored integer and maps it through the three constants. For example,
            // stored 1 gives true, 0 gives false, and a missing entry keeps VIDEO_UNSET_LICENSE
            // and gives null; an unexpected value such as 2 also gives null.
            get
            {
                int licensed = VIDEO_UNSET_LICENSE;
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_LICENSED);
                if (null != setting)
                {
                    licensed = (int)setting;
                }

                switch (licensed)
                {
                    case VIDEO_LICENSED:
                        return true;
                    case VIDEO_NOT_LICENSED:
                        return false;
                    default:
                        return null;
                }
            }
            set
            {
                // The reverse mapping: true stores 1, false stores 0 and null stores -1, always as
                // an int, so the commit sends it in the int value field.
                int licensed = VIDEO_UNSET_LICENSE;
                if (value.HasValue)
                {
                    licensed = value.Value ? VIDEO_LICENSED : VIDEO_NOT_LICENSED;
                }

                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_LICENSED, licensed, true);
                OnPropertyChanged("VideoLicensed");
            }
        }

        public bool EnableVideo
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_VIDEO);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_VIDEO, value, true);
                OnPropertyChanged("EnableVideo");
            }
        }

        public bool UserEnableVideo
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_VIDEO);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_VIDEO, value, true);
                OnPropertyChanged("UserEnableVideo");
            }
        }

        public bool EnableVideoLicenseOverride
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_VIDEO_LICENSE_OVERRIDE);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_VIDEO_LICENSE_OVERRIDE, value, true);
                OnPropertyChanged("EnableVideoLicenseOverride");
            }
        }

        /// <summary>
        /// Treats the override as expired unless the expiry string is three dash-separated
        /// integers, read as year, month and day, and that day's midnight is not earlier than the
        /// current local time.
        /// </summary>
        public bool IsVideoLicenseOverrideExpired
        {
            get
            {
                bool expired = true;
                // The current date parts act as defaults for the DateTime built below when the
                // expiry string does not split into three parts.
                DateTime now = DateTime.Now;
                string[] dateParts = VideoLicenseOverrideExpiryDate.Split(new char[] { '-' });
                int year = now.Year;
                int month = now.Month;
                int day = now.Day;
                // The && chain stops at the first part that fails to parse, and later parts keep
                // their defaults. parsed is false in that case, so expired stays true whatever
                // date is built.
                bool parsed = dateParts.Length == 3 &&
                              int.TryParse(dateParts[0], out year) &&
                              int.TryParse(dateParts[1], out month) &&
                              int.TryParse(dateParts[2], out day);
                // The constructed date has a time of midnight, while now includes the time of day.
                // The comparison below is therefore false at any moment after midnight on the
                // expiry day itself.
                DateTime expiryDate = new DateTime(year, month, day);
                // Both conditions are needed: a failed parse alone keeps the result expired even
                // when the default date parts would compare as later than now.
                if (parsed && expiryDate >= now)
                {
                    expired = false;
                }

                return expired;
            }
        }

        public string VideoLicenseOverrideExpiryDate
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_LICENSE_OVERRIDE_EXPIRY_DATE);
                return (null != setting) ? setting.ToString() : "";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_LICENSE_OVERRIDE_EXPIRY_DATE, value, true);
                OnPropertyChanged("VideoLicenseOverrideExpiryDate");
            }
        }

        public VideoCPUPriority VideoCPUPriority
        {
            get
            {
                // Enum getters convert the stored int with Enum.ToObject, which does not check
                // that the number is a defined member, so an unknown engine value comes back as an
                // unnamed enum value. A missing entry gives the default chosen here.
                VideoCPUPriority priority = SparkManager.VideoCPUPriority.Balanced;
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_CPU_PRIORITY);
                if (null != setting)
                {
                    priority = (VideoCPUPriority)Enum.ToObject(typeof(VideoCPUPriority), (int)setting);
                }

                return priority;
            }
            set
            {
                // Enum setters store the underlying int, not the enum, so the cache type matches
                // what the engine sends and CreateParameter uses the int value field.
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_CPU_PRIORITY, (int)value, true);
                OnPropertyChanged("VideoCPUPriority");
            }
        }

        public bool VideoAutoStart
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_AUTO_START);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_AUTO_START, value, true);
                OnPropertyChanged("VideoAutoStart");
            }
        }

        public bool VideoEnableDynamicBW
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_DYNAMIC_BW);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_DYNAMIC_BW, value, true);
                OnPropertyChanged("VideoEnableDynamicBW");
            }
        }

        public PIPWindowLocation VideoPIPLocation
        {
            get
            {
                // Starts from the class-level PIP default, which is kept when the engine has not
                // supplied a location.
                PIPWindowLocation location = defaultPIPLocation;
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_LOCATION);
                if (null != setting)
                {
                    location = (PIPWindowLocation)Enum.ToObject(typeof(PIPWindowLocation), (int)setting);
                }

                return location;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_LOCATION, (int)value, true);
                OnPropertyChanged("VideoPIPLocation");
            }
        }

        public PIPWindowSize VideoPIPWindowSize
        {
            get
            {
                PIPWindowSize size = defaultPIPSize;
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_WINDOW_SIZE);
                if (null != setting)
                {
                    size = (PIPWindowSize)Enum.ToObject(typeof(PIPWindowSize), (int)setting);
                }

                return size;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_WINDOW_SIZE, (int)value, true);
                OnPropertyChanged("VideoPIPWindowSize");
            }
        }

        public PIPWindowMobility VideoPIPMobility
        {
            get
            {
                PIPWindowMobility mobility = defaultPIPMobility;
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_MOBILITY);
                if (null != setting)
                {
                    mobility = (PIPWindowMobility)Enum.ToObject(typeof(PIPWindowMobility), (int)setting);
                }

                return mobility;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_MOBILITY, (int)value, true);
                OnPropertyChanged("VideoPIPMobility");
            }
        }

        public PIPWindowVisibility VideoPIPVisibility
        {
            get
            {
                PIPWindowVisibility visibility = defaultPIPVisibility;
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_VISIBILITY);
                if (null != setting)
                {
                    visibility = (PIPWindowVisibility)Enum.ToObject(typeof(PIPWindowVisibility), (int)setting);
                }

                return visibility;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_VISIBILITY, (int)value, true);
                OnPropertyChanged("VideoPIPVisibility");
            }
        }

        public bool VideoEnableFlickerReduction
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_FLICKER_REDUCTION);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_FLICKER_REDUCTION, value, true);
                OnPropertyChanged("VideoEnableFlickerReduction");
            }
        }

        public bool VideoEnableDenoising
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_DENOISING);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_DENOISING, value, true);
                OnPropertyChanged("VideoEnableDenoising");
            }
        }

        public bool VideoEnableFrameUpScale
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_FRAME_UP_SCALE);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_FRAME_UP_SCALE, value, true);
                OnPropertyChanged("VideoEnableFrameUpScale");
            }
        }

        public bool VideoEnableInterpolateScaling
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_INTERPOLATE_SCALING);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_INTERPOLATE_SCALING, value, true);
                OnPropertyChanged("VideoEnableInterpolateScaling");
            }
        }

        public bool EnableH264
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H264);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H264, value, true);
                OnPropertyChanged("EnableH264");
            }
        }

        public bool EnableH2631998
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H2631998);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H2631998, value, true);
                OnPropertyChanged("EnableH2631998");
            }
        }

        public bool EnableH263
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H263);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H263, value, true);
                OnPropertyChanged("EnableH263");
            }
        }

        public bool EnableH261
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H261);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_H261, value, true);
                OnPropertyChanged("EnableH261");
            }
        }

        public VideoPerformanceMode VideoPerformanceMode
        {
            get
            {
                // Motion is the value returned when the performance mode has not been loaded.
                VideoPerformanceMode mode = SparkManager.VideoPerformanceMode.Motion;
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PERFORMANCE_MODE);
                if (null != setting)
                {
                    mode = (VideoPerformanceMode)Enum.ToObject(typeof(VideoPerformanceMode), (int)setting);
                }

                return mode;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PERFORMANCE_MODE, (int)value, true);
                OnPropertyChanged("VideoPerformanceMode");
            }
        }

        public int VideoMaxFrameRate
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_MAX_FRAME_RATE);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_MAX_FRAME_RATE, value, true);
                OnPropertyChanged("VideoMaxFrameRate");
            }
        }

        public string VideoPreferredCamera
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PREFERRED_CAMERA);
                return (null != setting) ? setting.ToString() : "";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_PREFERRED_CAMERA, value, true);
                OnPropertyChanged("VideoPreferredCamera");
            }
        }

        public int VideoH264Profile
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_PROFILE);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_PROFILE, value, true);
                OnPropertyChanged("VideoH264Profile");
            }
        }

        public int VideoH264ProfileIOP
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_PROFILE_IOP);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_PROFILE_IOP, value, true);
                OnPropertyChanged("VideoH264ProfileIOP");
            }
        }

        public int VideoH264Level
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_LEVEL);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_LEVEL, value, true);
                OnPropertyChanged("VideoH264Level");
            }
        }

        public int VideoH263MaxBitRate
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_MAX_BIT_RATE);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_MAX_BIT_RATE, value, true);
                OnPropertyChanged("VideoH263MaxBitRate");
            }
        }

        public int VideoH263SQCIFMPI
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_SQCIFMPI);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_SQCIFMPI, value, true);
                OnPropertyChanged("VideoH263SQCIFMPI");
            }
        }

        public int VideoH263QCIFMPI
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_QCIFMPI);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_QCIFMPI, value, true);
                OnPropertyChanged("VideoH263QCIFMPI");
            }
        }

        public int VideoH263CIFMPI
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CIFMPI);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CIFMPI, value, true);
                OnPropertyChanged("VideoH263CIFMPI");
            }
        }

        public int VideoH2634CIFMPI
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CI_F4_MPI);
                return (null != setting) ? (int)setting : -1;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CI_F4_MPI, value, true);
                OnPropertyChanged("VideoH2634CIFMPI");
            }
        }

        /// <summary>
        /// Gain is kept as text, so the setter stores the string as given and the commit sends it
        /// in the string value field.
        /// </summary>
        public string TransmitGain
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_TRANSMIT_GAIN);
                return (null != setting) ? setting.ToString() : "";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_TRANSMIT_GAIN, value, true);
                OnPropertyChanged("TransmitGain");
            }
        }

        public string ReceiveGain
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_RECEIVE_GAIN);
                return (null != setting) ? setting.ToString() : "";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_RECEIVE_GAIN, value, true);
                OnPropertyChanged("ReceiveGain");
            }
        }

        public JitterBufferType JitterBufferType
        {
            get
            {
                // JitterBufferType.None is the fallback while the buffer type is unset.
                JitterBufferType bufferType = SparkManager.JitterBufferType.None;
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_TYPE);
                if (null != setting)
                {
                    bufferType = (JitterBufferType)Enum.ToObject(typeof(JitterBufferType), (int)setting);
                }

                return bufferType;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_TYPE, (int)value, true);
                OnPropertyChanged("JitterBufferType");
            }
        }

        public int JitterBufferPlayoutDelay
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_PLAYOUT_DELAY);
                return (null != setting) ? (int)setting : 0;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_PLAYOUT_DELAY, value, true);
                OnPropertyChanged("JitterBufferPlayoutDelay");
            }
        }

        public int JitterBufferLowWaterMark
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_LOW_WATER_MARK);
                return (null != setting) ? (int)setting : 0;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_LOW_WATER_MARK, value, true);
                OnPropertyChanged("JitterBufferLowWaterMark");
            }
        }

        public int AECMode
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_AEC_MODE);
                return (null != setting) ? (int)setting : 0;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_AEC_MODE, value, true);
                OnPropertyChanged("AECMode");
            }
        }

        public AGCMode AGCMode
        {
            get
            {
                // AGCMode.None is returned when the engine has not supplied a mode.
                AGCMode mode = SparkManager.AGCMode.None;
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_AGC_MODE);
                if (null != setting)
                {
                    mode = (AGCMode)Enum.ToObject(typeof(AGCMode), (int)setting);
                }

                return mode;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_AGC_MODE, (int)value, true);
                OnPropertyChanged("AGCMode");
            }
        }

        public int AGCComfortLevel
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_AGC_COMFORT_LEVEL);
                return (null != setting) ? (int)setting : 0;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_AGC_COMFORT_LEVEL, value, true);
                OnPropertyChanged("AGCComfortLevel");
            }
        }

        public int AGCRecoverySpeed
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_AGC_RECOVERY_SPEED);
                return (null != setting) ? (int)setting : 0;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_AGC_RECOVERY_SPEED, value, true);
                OnPropertyChanged("AGCRecoverySpeed");
            }
        }

        public int AGCAttackSpeed
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_AGC_ATTACK_SPEED);
                return (null != setting) ? (int)setting : 0;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_AGC_ATTACK_SPEED, value, true);
                OnPropertyChanged("AGCAttackSpeed");
            }
        }

        public bool EnableComfortNoise
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_COMFORT_NOISE);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_COMFORT_NOISE, value, true);
                OnPropertyChanged("EnableComfortNoise");
            }
        }

        public string DialPlanOutsideLineAccessCode
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_OUTSIDE_LINE_ACCESS_CODE);
                // The dial plan string getters differ in their fallbacks: this one returns "9",
                // the country and long-distance codes return "1", and the international code
                // returns "011", whenever the cache lacks an entry.
                return (null != setting) ? setting.ToString() : "9";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_OUTSIDE_LINE_ACCESS_CODE, value, true);
                OnPropertyChanged("DialPlanOutsideLineAccessCode");
            }
        }

        public string DialPlanCountryCode
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_COUNTRY_CODE);
                return (null != setting) ? setting.ToString() : "1";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_COUNTRY_CODE, value, true);
                OnPropertyChanged("DialPlanCountryCode");
            }
        }

        public string DialPlanLongDistanceAccessCode
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_LONG_DISTANCE_ACCESS_CODE);
                return (null != setting) ? setting.ToString() : "1";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_LONG_DISTANCE_ACCESS_CODE, value, true);
                OnPropertyChanged("DialPlanLongDistanceAccessCode");
            }
        }

        public string DialPlanInternationalAccessCode
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_INTERNATIONAL_ACCESS_CODE);
                return (null != setting) ? setting.ToString() : "011";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_INTERNATIONAL_ACCESS_CODE, value, true);
                OnPropertyChanged("DialPlanInternationalAccessCode");
            }
        }

        public int DialPlanInternalExtensNumbLength
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_INTERNAL_EXTENS_NUMB_LENGTH);
                // Falls back to 5 when no extension length has been loaded.
                return (null != setting) ? (int)setting : 5;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_INTERNAL_EXTENS_NUMB_LENGTH, value, true);
                OnPropertyChanged("DialPlanInternalExtensNumbLength");
            }
        }

        public string DialPlanExtensionLengthList
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_EXTENSION_LENGTH_LIST);
                return (null != setting) ? setting.ToString() : "";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_EXTENSION_LENGTH_LIST, value, true);
                OnPropertyChanged("DialPlanExtensionLengthList");
            }
        }

        /// <summary>
        /// Read from the cache like the other flags; AreRequiredLoginSettingsConfigured takes the
        /// protocol as an argument instead of reading this value.
        /// </summary>
        public bool SipMode
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_MODE);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_MODE, value, true);
                OnPropertyChanged("SipMode");
            }
        }

        public string SipDomain
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_DOMAIN);
                return (null != setting) ? setting.ToString() : "";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_DOMAIN, value, true);
                OnPropertyChanged("SipDomain");
            }
        }

        public bool DiscoverGaldeviaEnvironment
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DISCOVER_GALDEVIA_ENVIRONMENT);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DISCOVER_GALDEVIA_ENVIRONMENT, value, true);
                OnPropertyChanged("DiscoverGaldeviaEnvironment");
            }
        }

        public string FailbackPolicy
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_FAILBACK_POLICY);
                return (null != setting) ? setting.ToString() : "";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_FAILBACK_POLICY, value, true);
                OnPropertyChanged("FailbackPolicy");
            }
        }

        public string SipRegProxyPolicy
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_REG_PROXY_POLICY);
                return (null != setting) ? setting.ToString() : "";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_REG_PROXY_POLICY, value, true);
                OnPropertyChanged("SipRegProxyPolicy");
            }
        }

        /// <summary>
        /// Held as a plain int. The parameterless GenerateSipControllerList casts it to
        /// etTransportType to choose the transport suffix.
        /// </summary>
        public int SipSignalTransportType
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_SIGNAL_TRANSPORT_TYPE);
                return (null != setting) ? (int)setting : 0;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_SIGNAL_TRANSPORT_TYPE, value, true);
                OnPropertyChanged("SipSignalTransportType");
            }
        }

        /// <summary>
        /// Comma-separated list that GenerateSipControllerList expands. For the eH323 protocol,
        /// AreRequiredLoginSettingsConfigured also requires it to be non-empty.
        /// </summary>
        public string SipProxyServerList
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_PROXY_SERVER_LIST);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_PROXY_SERVER_LIST, value, true);
                OnPropertyChanged("SipProxyServerList");
            }
        }

        /// <summary>
        /// AreRequiredLoginSettingsConfigured requires this value, together with SipDomain, for the
        /// eSIP protocol.
        /// </summary>
        public string SipControllerList
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_CONTROLLER_LIST);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_SIP_CONTROLLER_LIST, value, true);
                OnPropertyChanged("SipControllerList");
            }
        }

        public string AlternateGKAddressList
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ALTERNATE_GK_ADDRESS_LIST);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ALTERNATE_GK_ADDRESS_LIST, value, true);
                OnPropertyChanged("AlternateGKAddressList");
            }
        }

        /// <summary>
        /// Int-backed like the other integers here, but with 0 as the fallback.
        /// </summary>
        public int LoginMode
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_LOGIN_MODE);
                return (null != setting) ? (int)setting : 0;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_LOGIN_MODE, value, true);
                OnPropertyChanged("LoginMode");
            }
        }

        public string TelecommuteNumber
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_TELECOMMUTE_NUMBER);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_TELECOMMUTE_NUMBER, value, true);
                OnPropertyChanged("TelecommuteNumber");
            }
        }

        /// <summary>
        /// One of the two flags that UsingPelriNexPortal combines; the login check demands the portal
        /// fields only when both are set.
        /// </summary>
        public bool EnablePelriNexPortal
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_PELRINEX_PORTAL);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_PELRINEX_PORTAL, value, true);
                OnPropertyChanged("EnablePelriNexPortal");
            }
        }

        public bool UserEnablePelriNexPortal
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_PELRINEX_PORTAL);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_PELRINEX_PORTAL, value, true);
                OnPropertyChanged("UserEnablePelriNexPortal");
            }
        }

        public string PelriNexPortalUserName
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_PELRINEX_PORTAL_USER_NAME);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_PELRINEX_PORTAL_USER_NAME, value, true);
                OnPropertyChanged("PelriNexPortalUserName");
            }
        }

        /// <summary>
        /// Stored and sent in the cache as text, like every other string setting.
        /// </summary>
        public string PelriNexPortalPassword
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_PELRINEX_PORTAL_PASSWORD);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_PELRINEX_PORTAL_PASSWORD, value, true);
                OnPropertyChanged("PelriNexPortalPassword");
            }
        }

        public string PelriNexPortalURL
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_PELRINEX_PORTAL_URL);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_PELRINEX_PORTAL_URL, value, true);
                OnPropertyChanged("PelriNexPortalURL");
            }
        }

        public string UserOverrideInterface
        {
            get
            {
                return IPAddress.None.ToString();
            }
            set
            {
            }
        }

        /// <summary>
        /// Together with the port low and range values, this flag belongs to the network group, so
        /// a NetworkInfo refresh reloads all three.
        /// </summary>
        public bool UserOverridePorts
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORTS);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORTS, value, true);
                OnPropertyChanged("UserOverridePorts");
            }
        }

        public int UserOverridePortLow
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_LOW);
                return (null != setting) ? (int)setting : 0;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_LOW, value, true);
                OnPropertyChanged("UserOverridePortLow");
            }
        }

        public int UserOverridePortRange
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_RANGE);
                return (null != setting) ? (int)setting : 0;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_RANGE, value, true);
                OnPropertyChanged("UserOverridePortRange");
            }
        }

        public string DialPlanNationalPhoneNumbLengthList
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH_LIST);
                // Falls back to "10" when no national length list has been loaded.
                return (null != setting) ? setting.ToString() : "10";
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH_LIST, value, true);
                OnPropertyChanged("DialPlanNationalPhoneNumbLengthList");
            }
        }

        public bool ConfirmDialStringEnabled
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_CONFIRM_DIAL_STRING_ENABLED);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_CONFIRM_DIAL_STRING_ENABLED, value, true);
                OnPropertyChanged("ConfirmDialStringEnabled");
            }
        }

        public string DialPlanAreaCode
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_AREA_CODE);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_AREA_CODE, value, true);
                OnPropertyChanged("DialPlanAreaCode");
            }
        }

        public string DialPlanLocalCallPrefix
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_CALL_PREFIX);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_CALL_PREFIX, value, true);
                OnPropertyChanged("DialPlanLocalCallPrefix");
            }
        }

        public string DialPlanPBXPrefix
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_PBX_PREFIX);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_PBX_PREFIX, value, true);
                OnPropertyChanged("DialPlanPBXPrefix");
            }
        }

        /// <summary>
        /// The contact-source and web-dial flags below all use the bool getter pattern, so they
        /// read as false until the engine sends them.
        /// </summary>
        public bool MicrosoftOutlookContacts
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_MICROSOFT_OUTLOOK_CONTACTS);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_MICROSOFT_OUTLOOK_CONTACTS, value, true);
                OnPropertyChanged("MicrosoftOutlookContacts");
            }
        }

        public bool LotusNotesContacts
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_LOTUS_NOTES_CONTACTS);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_LOTUS_NOTES_CONTACTS, value, true);
                OnPropertyChanged("LotusNotesContacts");
            }
        }

        public bool GaldeviaSearchDirectory
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_GALDEVIA_SEARCH_DIRECTORY);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_GALDEVIA_SEARCH_DIRECTORY, value, true);
                OnPropertyChanged("GaldeviaSearchDirectory");
            }
        }

        public bool EnableWebDialIE
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_IE);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_IE, value, true);
                OnPropertyChanged("EnableWebDialIE");
            }
        }

        public bool UserEnableWebDialIE
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_IE);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_IE, value, true);
                OnPropertyChanged("UserEnableWebDialIE");
            }
        }

        public bool EnableWebDialFirefox
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_FIREFOX);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_FIREFOX, value, true);
                OnPropertyChanged("EnableWebDialFirefox");
            }
        }

        public bool UserEnableWebDialFirefox
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_FIREFOX);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_FIREFOX, value, true);
                OnPropertyChanged("UserEnableWebDialFirefox");
            }
        }

        public string LanguageFont
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_LANGUAGE_FONT);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_LANGUAGE_FONT, value, true);
                OnPropertyChanged("LanguageFont");
            }
        }

        public bool BlockEmergencyCall
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_BLOCK_EMERGENCY_CALL);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_BLOCK_EMERGENCY_CALL, value, true);
                OnPropertyChanged("BlockEmergencyCall");
            }
        }

        public bool UseOwnExtForEmergencyCall
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USE_OWN_EXT_FOR_EMERGENCY_CALL);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_USE_OWN_EXT_FOR_EMERGENCY_CALL, value, true);
                OnPropertyChanged("UseOwnExtForEmergencyCall");
            }
        }

        public string EmergencyPhoneNumber
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_EMERGENCY_PHONE_NUMBER);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_EMERGENCY_PHONE_NUMBER, value, true);
                OnPropertyChanged("EmergencyPhoneNumber");
            }
        }

        /// <summary>
        /// This one and EmergencyPhoneNumber are separate cache entries with separate parameters,
        /// though both are strings that default to empty.
        /// </summary>
        public string EmergencyNumber
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_EMERGENCY_NUMBER);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_EMERGENCY_NUMBER, value, true);
                OnPropertyChanged("EmergencyNumber");
            }
        }

        /// <summary>
        /// Messaging settings are part of the user-interface group, so they load only with All.
        /// </summary>
        public bool InstantMsgEnabled
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_ENABLED);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_ENABLED, value, true);
                OnPropertyChanged("InstantMsgEnabled");
            }
        }

        public string InstantMsgServerAddress
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_SERVER_ADDRESS);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_SERVER_ADDRESS, value, true);
                OnPropertyChanged("InstantMsgServerAddress");
            }
        }

        public string InstantMsgUserName
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_USER_NAME);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_USER_NAME, value, true);
                OnPropertyChanged("InstantMsgUserName");
            }
        }

        public string InstantMsgPassword
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_PASSWORD);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_PASSWORD, value, true);
                OnPropertyChanged("InstantMsgPassword");
            }
        }

        public string MessagingAppPhoneNumber
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_MESSAGING_APP_PHONE_NUMBER);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_MESSAGING_APP_PHONE_NUMBER, value, true);
                OnPropertyChanged("MessagingAppPhoneNumber");
            }
        }

        /// <summary>
        /// Read as text and defaulted to empty, like PresenceServerList below.
        /// </summary>
        public string PresenceServerInUse
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_PRESENCE_SERVER_IN_USE);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_PRESENCE_SERVER_IN_USE, value, true);
                OnPropertyChanged("PresenceServerInUse");
            }
        }

        public string PresenceServerList
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_PRESENCE_SERVER_LIST);
                return (null != setting) ? setting.ToString() : string.Empty;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_PRESENCE_SERVER_LIST, value, true);
                OnPropertyChanged("PresenceServerList");
            }
        }

        /// <summary>
        /// Its parameter appears in the user-interface group array, so it is loaded by the All
        /// request.
        /// </summary>
        public bool EnablePresence
        {
            get
            {
                object setting = GetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_PRESENCE);
                return (null != setting) && (bool)setting;
            }
            set
            {
                SetConfigSetting(SparkConfig.etConfigParameter.eCONFIG_ENABLE_PRESENCE, value, true);
                OnPropertyChanged("EnablePresence");
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Starts a group of edits. Because setters record pending edits even outside a
        /// transaction, any edits made since the last commit are rolled back here before the flag
        /// is set. That rollback is skipped while a commit is still in flight.
        /// </summary>
        public void BeginTransaction()
        {
            LogDebug("Spark Configuration transaction started.");
            // Non-empty pendingUpdates means edits were made outside a transaction or a previous
            // transaction was never committed. Either way those values are restored to what they
            // were before editing.
            if (pendingUpdates.Count > 0)
            {
                LogWarn("BeginTransaction called with pending updates, rolling back current changes.\n");
                RollBackTransaction();
            }

            isTransactionInProgress = true;
        }

        /// <summary>
        /// Commits only when a transaction is open and no commit is already in flight; otherwise it
        /// only logs a warning. When there is data to send, completion is reported later by the
        /// SetSettingsResponse handler, not here.
        /// </summary>
        public void CommitTransaction()
        {
            LogDebug("Commit Configuration transaction.");
            if (false == isTransactionInProgress)
            {
                LogWarn("CommitTransaction called without BeginTransaction");
            }
            else if (true == isCommitInProgress)
            {
                LogWarn("CommitTransaction already in progress");
            }
            else
            {
                // Set before SaveSettings so that a response handled during or after the send
                // finds the commit marked as in progress and can clear it.
                isCommitInProgress = true;
                // SaveSettings returns false when nothing is pending. In that case no request is
                // made, the transaction ends here, and SettingsCommitted fires at once with
                // RC_SUCCESS, so listeners always get exactly one completion event.
                if (false == SaveSettings())
                {
                    LogDebug("No Configuration changes to commit.");
                    isCommitInProgress = false;
                    isTransactionInProgress = false;
                    if (null != SettingsCommitted)
                    {
                        SettingsCommitted(new ConfigurationEventArgs(ReturnCode.RC_SUCCESS));
                    }
                }
            }
        }

        /// <summary>
        /// Blocking form of CommitTransaction. It waits only when a request was actually sent; an
        /// empty commit, or one refused by the guards, returns immediately.
        /// </summary>
        public void CommitTransactionAndWait()
        {
            // Cleared first, so a response to an earlier commit that nobody waited for does not
            // release this wait; a response arriving between the check and WaitOne still does.
            commitAutoResetEvent.Reset();
            CommitTransaction();
            if (true == isCommitInProgress)
            {
                commitAutoResetEvent.WaitOne();
            }
        }

        /// <summary>
        /// Restores every pending parameter to the value recorded before its first edit, then drops
        /// the pending set and ends the transaction. The values restored here go back only into the
        /// local cache; nothing is sent to the engine.
        /// </summary>
        public void RollBackTransaction()
        {
            LogDebug("Rolling back transaction..");
            // After a commit is sent, SaveSettings has already cleared pendingUpdates, so there is
            // nothing left to restore. The transaction is left for the response handler to close.
            if (true == isCommitInProgress)
            {
                LogWarn("RollBackTransaction called when CommitTransaction is already in progress");
                return;
            }

            lock (syncRoot)
            {
            // Each key is already in pendingUpdates, so the SetConfigSetting calls never add to
            // the dictionary being enumerated and the loop does not throw for a changed
            // collection.
            foreach (KeyValuePair<SparkConfig.etConfigParameter, object> pendingUpdate in pendingUpdates)
            {
                SetConfigSetting(pendingUpdate.Key, pendingUpdate.Value, true);
            }

            // Cleared after the loop, because the restore writes above leave the existing keys in
            // place.
            pendingUpdates.Clear();
            }
            isTransactionInProgress = false;
            LogDebug("Transaction rollback completed...");
        }

        /// <summary>
        /// Checks that the login fields for the chosen protocol are non-empty, adding the
        /// credential and portal fields when UsingPelriNexPortal is true. It checks only for presence,
        /// not for the format of any value.
        /// </summary>
        public static bool AreRequiredLoginSettingsConfigured(Configuration config, etSignalProtocol protocol)
        {
            // Logs through the shared logger before throwing, because this static method has no
            // instance logger of its own.
            if (null == config)
            {
                APILogger.LoggerInstance.LogError("Unexpected null config object.");
                throw new ArgumentNullException("config");
            }

            bool configured = false;
            // For eH323, the proxy server list is the required field. With the portal in use, the
            // portal URL, SIP account and SIP password must also be set.
            if (protocol == etSignalProtocol.eH323)
            {
                if (config.UsingPelriNexPortal)
                {
                    configured = !string.IsNullOrEmpty(config.SipProxyServerList) &&
                                 !string.IsNullOrEmpty(config.PelriNexPortalURL) &&
                                 !string.IsNullOrEmpty(config.SipUserAccount) &&
                                 !string.IsNullOrEmpty(config.SipUserPassword);
                }
                else
                {
                    configured = !string.IsNullOrEmpty(config.SipProxyServerList);
                }
            }
            else if (protocol == etSignalProtocol.eSIP)
            {
                // For eSIP, the controller list and SIP domain are required. With the portal in
                // use, the account, password and portal URL must be set as well.
                if (config.UsingPelriNexPortal)
                {
                    configured = !string.IsNullOrEmpty(config.SipControllerList) &&
                                 !string.IsNullOrEmpty(config.SipDomain) &&
                                 !string.IsNullOrEmpty(config.SipUserAccount) &&
                                 !string.IsNullOrEmpty(config.SipUserPassword) &&
                                 !string.IsNullOrEmpty(config.PelriNexPortalURL);
                }
                else
                {
                    configured = !string.IsNullOrEmpty(config.SipControllerList) &&
                                 !string.IsNullOrEmpty(config.SipDomain);
                }
            }

            // Any protocol other than eH323 or eSIP keeps the initial false, so the login counts
            // as not configured.
            return configured;
        }

        /// <summary>
        /// Builds the list from the cached proxy list and transport type. The stored int is cast
        /// straight to etTransportType, so an unknown number gets the bare suffix described in the
        /// static overload.
        /// </summary>
        public string GenerateSipControllerList()
        {
            return GenerateSipControllerList(SipProxyServerList, (etTransportType)SipSignalTransportType);
        }

        /// <summary>
        /// Appends a transport parameter to every comma-separated server. For example,
        /// "proxyA,proxyB" with eTRANSPORT_TCP becomes "proxyA;transport=tcp,proxyB;transport=tcp".
        /// </summary>
        public static string GenerateSipControllerList(string sipProxyServerList, etTransportType transportType)
        {
            string delimiter = ",";
            string transportSuffix = ";transport=";
            // Any transport not listed leaves the suffix as ";transport=" with no value, and that
            // bare suffix is still appended to each server.
            switch (transportType)
            {
                case etTransportType.eTRANSPORT_TCP:
                    transportSuffix += "tcp";
                    break;
                case etTransportType.eTRANSPORT_TLS:
                    transportSuffix += "tls";
                    break;
                case etTransportType.eTRANSPORT_UDP:
                    transportSuffix += "udp";
                    break;
            }

            // Items are not trimmed one by one, so "proxyA, proxyB" yields " proxyB;transport=..."
            // with its leading space kept. An empty or null list gives no items, and the result is
            // string.Empty.
            List<string> servers = StringToList(sipProxyServerList, delimiter);
            for (int index = 0; index < servers.Count; index++)
            {
                servers[index] = servers[index] + transportSuffix;
            }

            return ListToString(servers, delimiter);
        }

        /// <summary>
        /// Splits on each character of delimiter and keeps empty items; for example "a,,b" gives
        /// "a", "", "b". Null or empty input gives an empty list, never null.
        /// </summary>
        public static List<string> StringToList(string source, string delimiter)
        {
            List<string> items = new List<string>();
            try
            {
                if (!string.IsNullOrEmpty(source))
                {
                    // Only the ends of the whole string are trimmed, so surrounding whitespace
                    // never becomes part of the first or last item, but spaces inside are kept.
                    source = source.Trim();
                    items.AddRange(source.Split(delimiter.ToCharArray()));
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed, and the caller gets whatever items were
                // added before it, which is usually none.
                APILogger.LoggerInstance.LogException(e);
            }

            return items;
        }

        /// <summary>
        /// The inverse of StringToList for a single-character delimiter. A null or empty list gives
        /// string.Empty rather than null.
        /// </summary>
        public static string ListToString(List<string> source, string delimiter)
        {
            string result = string.Empty;
            try
            {
                if (null != source && source.Count > 0)
                {
                    result = string.Join(delimiter, source.ToArray());
                }
            }
            catch (Exception e)
            {
                APILogger.LoggerInstance.LogException(e);
            }

            return result;
        }

        #endregion Public Methods

        #region Protected/Private Methods

        /// <summary>
        /// Raises PropertyChanged only for a name that exists as a property on this object. A
        /// misspelled name in a setter is logged as a warning instead of reaching bound listeners.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (!VerifyProperty(propertyName))
            {
                LogWarn("OnPropertyChanged called with non-existent property : " + propertyName);
            }
            else
            {
                if (null != PropertyChanged)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <summary>
        /// Translates a category into parameter names and asks the engine for them. A category that
        /// GetConfigParams does not map gives null, and no request is sent. The answer arrives
        /// later as a GetSettingsResponse.
        /// </summary>
        protected virtual void RequestSettings(string category)
        {
            string[] data = GetConfigParams(category);
            if (null != data && data.Length > 0)
            {
                APIInterface.RequestGetSettings(data);
            }
        }

        /// <summary>
        /// Sends the current values of all pending keys and clears pendingUpdates straight away.
        /// The recorded originals are therefore gone before the engine answers, and a failed commit
        /// cannot be rolled back afterwards.
        /// </summary>
        protected virtual bool SaveSettings()
        {
            lock (syncRoot)
            {
            Parameter[] parameters = GetPendingParams();
            if(null != parameters && parameters.Length > 0)
            { 
                 APIInterface.RequestSetSettings(parameters);
                 // Cleared right after the request is made; the commit flags stay set until
                 // SetSettingsResponse arrives.
                 pendingUpdates.Clear();
                 return true;
            }
            }

            // no data to be saved 
            return false;
        }

        /// <summary>
        /// Loads engine values into the cache and, while the object is not yet initialized,
        /// completes initialization. Any GetSettingsResponse that arrives before initialization
        /// counts as the initial load, even one requested by a category refresh.
        /// </summary>
        protected virtual void ProcessGetSettingsResponse(GetSettingsResponse response)
        {
            if(null != response)
            {
                // The status is used both to decide whether to load data and, during
                // initialization, as the code reported to SettingsInitialized.
                ReturnCode sdkReturnCode = (ReturnCode)response.statusCode;
                if (ReturnCode.RC_SUCCESS == sdkReturnCode)
                {
                    Parameter[] configs = response.data;
                    foreach (Parameter parameter in configs)
                    {
                        if (null == parameter.value)
                        {
                            continue;
                        }
                        // The value type is chosen by the Specified flags: bool wins, then int,
                        // and otherwise the string field is used. This matches how CreateParameter
                        // builds outgoing values, so the types in the cache survive a round trip.
                        if (true == parameter.value.boolValueSpecified)
                        {
                            // Passes false for updateReqd, so values from the engine never become
                            // pending edits, and a later commit does not echo them back.
                            SetConfigSetting(parameter.name, parameter.value.boolValue, false);
                        }
                        else if (true == parameter.value.intValueSpecified)
                        {
                            SetConfigSetting(parameter.name, parameter.value.intValue, false);
                        }
                        else
                        {
                            SetConfigSetting(parameter.name, parameter.value.stringValue, false);
                        }
                    }
                }

                // Per-parameter failures are logged even when the overall status is success.
                LogFailureInfo(response.failureInfo);

                // The status check, the flag updates and the SettingsInitialized event run only
                // for the first response handled before initialization. Later responses only
                // refresh the cache and may raise SettingsUpdated.
                if (false == isInitialized) // initial data load
                {
                    if (ReturnCode.RC_SUCCESS == sdkReturnCode)
                    {
                        // A successful status combined with any failure entries is turned into
                        // RC_FAILED. isInitialized stays false, so a later Initialize call can
                        // request All again.
                        bool errorsFound = (null != response.failureInfo && response.failureInfo.Length > 0);
                        if (false == errorsFound)
                        {
                            isInitialized = true;
                        }
                        else
                        {
                            sdkReturnCode = ReturnCode.RC_FAILED;
                            LogCritical("Failed to initialize configuration.");
                        }
                    }

                    // Cleared and signalled whatever the outcome, so InitializeAndWait never stays
                    // blocked after a response, and it returns false on failure.
                    isInitializeInProgress = false;
                    initializeAutoResetEvent.Set();

                    if (null != SettingsInitialized)
                    {
                        SettingsInitialized(new ConfigurationEventArgs(sdkReturnCode));
                    }
                }

                // isInitialized may have been set a few lines above, so the response that
                // completes initialization also reaches this check. Responses with no data raise
                // nothing.
                if (isInitialized && 
                    response.data.Length > 0 && 
                    null != SettingsUpdated )
                {
                    SettingsUpdated();
                }
            }
        }

        /// <summary>
        /// Routes engine messages by their runtime type. Messages of any other type are ignored.
        /// </summary>
        private void APIInterface_MessageReceived(object msg)
        {
            if (msg is ConfigurationUpdatedEvent)
            {
                // A change notification carries only a category, so the handler re-requests that
                // category's parameters instead of reading values from the event.
                ProcessConfigurationUpdatedEvent(msg as ConfigurationUpdatedEvent);
            }
            else if(msg is SetSettingsResponse)
            {
                SetSettingsResponse response = msg as SetSettingsResponse;
                if (null != response)
                {
                    ReturnCode sdkStatusCode = (ReturnCode)response.statusCode;
                    // A failed status is logged, but the handling below still ends the
                    // transaction. The cache keeps the locally edited values whatever the engine
                    // reported.
                    if (ReturnCode.RC_SUCCESS != sdkStatusCode)
                    {
                        LogError("FAILED: message[{0}], satus[{1}], reason[{2}]", response, sdkStatusCode, response.reason);
                    }
 
                    LogFailureInfo(response.failureInfo);

                    // raise the commit completion event here regardless of success of failure; these events are used
                    // to refresh the UI regardless of failure or success.
                    if (isTransactionInProgress)
                    {
                        // Commit completion happens only while a transaction is open. Both flags
                        // are cleared before the waiter is released, so CommitTransactionAndWait's
                        // caller sees a finished state when it returns.
                        isTransactionInProgress = false;
                        isCommitInProgress = false;
                        commitAutoResetEvent.Set();
                        if (null != SettingsCommitted)
                        {
                            SettingsCommitted(new ConfigurationEventArgs(sdkStatusCode));
                        }
                    }
                }
            }
            else if (msg is GetSettingsResponse)
            {
                GetSettingsResponse response = msg as GetSettingsResponse;
                ProcessGetSettingsResponse(response);
            }

        }

        /// <summary>
        /// Null events are ignored. Otherwise the event's category string goes through
        /// RestoreConfigData to RequestSettings.
        /// </summary>
        protected virtual void ProcessConfigurationUpdatedEvent(ConfigurationUpdatedEvent evt)
        {
            if (null != evt)
            {
                RestoreConfigData(evt.type);
            }
        }

        /// <summary>
        /// Reloading means asking the engine again; the cache is overwritten only when the response
        /// arrives.
        /// </summary>
        protected virtual void RestoreConfigData(string category)
        {
            RequestSettings(category);
        }

        /// <summary>
        /// Returns null for a parameter the cache does not hold. Every property getter turns that
        /// null into its own fallback value.
        /// </summary>
        protected virtual object GetConfigSetting(SparkConfig.etConfigParameter param)
        {
            object setting = null;
            lock (syncRoot)
            {
                if (configData.ContainsKey(param))
                {
                    setting = configData[param];
                }
            }

            return setting;
        }

        /// <summary>
        /// Writes one value to the cache and, when updateReqd is true and the value actually
        /// changed, records the prior value as a pending edit. Only the first edit of a key is
        /// recorded. For example, EnableVideo false set to true records false; setting it back to
        /// false leaves the record at false and GetPendingParams still sends the key with the
        /// current value false.
        /// </summary>
        protected virtual void SetConfigSetting(SparkConfig.etConfigParameter param, object value, bool updateReqd)
        {
            // Undefined parameters and null values are dropped silently, so setting a string
            // property to null changes nothing in the cache.
            lock (syncRoot)
            if (param != SparkConfig.etConfigParameter.eCONFIG_UNDEFINED &&
                null != value)
            {
                object originalValue = null;
                if (true == configData.ContainsKey(param))
                {
                    try
                    {
                        // Equals on boxed values also compares types, so a boxed int 1 is not
                        // equal to true, and a change of value type counts as a change.
                        if (false == configData[param].Equals(value))
                        {
                            originalValue = configData[param];
                            configData[param] = value;
                        }
                        else
                        {
                            // Writing an equal value is not recorded as an edit, so setting a
                            // property to its current value adds nothing to the next commit.
                            updateReqd = false;
                        }
                    }
                    catch (Exception e)
                    {
                        // If the comparison throws, the new value is stored anyway and the old one
                        // becomes the recorded original.
                        LogException(e);
                        originalValue = configData[param];
                        configData[param] = value;
                    }
                }
                else
                {
                    // A key seen for the first time has no prior value, so originalValue stays
                    // null. That is recorded if updateReqd is true.
                    configData.Add(param, value);
                }

                // The ContainsKey check keeps the value from before the first edit, which is what
                // rollback must restore.
                if (true == updateReqd && false == pendingUpdates.ContainsKey(param))
                {
                    pendingUpdates.Add(param, originalValue);
                }
            }
        }

        /// <summary>
        /// Maps an engine parameter name to its enum and stores the value under that enum. Any name
        /// that maps to eCONFIG_UNDEFINED is then ignored by the guard in the enum overload.
        /// </summary>
        protected virtual void SetConfigSetting(string paramName, object value, bool updateReqd)
        {
            SparkConfig.etConfigParameter paramEnum = SparkConfig.GetParamEnumFromParamName(paramName);
            SetConfigSetting(paramEnum, value, updateReqd);
        }

        /// <summary>
        /// Matches the category with case-sensitive Equals and returns its parameter names. Only
        /// the credentials, All, Media, Video and NetworkInfo categories are mapped; anything else
        /// returns null. A null category throws on the first Equals.
        /// </summary>
        protected virtual string[] GetConfigParams(string category)
        {
            string[] paramArray = null;
            if (category.Equals(ConfigUserCredentials))
            {
                paramArray = GetParamNames(userCredentialConfigParams);
            }
            else if (category.Equals(ConfigAll))
            {
                paramArray = GetParamNames(allParams.ToArray());
            }
            else if (category.Equals(ConfigMedia))
            {
                paramArray = GetParamNames(mediaConfigParams);
            }
            else if (category.Equals(ConfigVideo))
            {
                paramArray = GetParamNames(videoConfigParams);
            }
            else if (category.Equals(ConfigNetworkInfo))
            {
                paramArray = GetParamNames(networkInfoConfigParams);
            }

            return paramArray;
        }

        /// <summary>
        /// Builds one Parameter per pending key from the value now in the cache, not from the
        /// recorded original. It returns null when nothing is pending, which SaveSettings treats as
        /// nothing to commit.
        /// </summary>
        protected virtual Parameter[] GetPendingParams()
        {
            Parameter[] parameters = null;
            if (null != pendingUpdates && pendingUpdates.Count > 0)
            {
                parameters = new Parameter[pendingUpdates.Count];
                int index = 0;
                foreach (SparkConfig.etConfigParameter param in pendingUpdates.Keys)
                {
                    string name = SparkConfig.GetParamNameFromParamEnum(param);
                    // Reads the current cached value, so several edits to one key in a transaction
                    // are sent once, carrying the last value set.
                    object value = configData[param];
                    if (!string.IsNullOrEmpty(name) && null != value)
                    {
                        parameters[index] = CreateParameter(name, value);
                        index++;
                    }
                }
            }

            return parameters;
        }

        /// <summary>
        /// Puts a bool or an int into its typed field and sets the matching Specified flag.
        /// Everything else is sent as its ToString text in the string field, which is how enum-free
        /// strings and the virtual IP address travel.
        /// </summary>
        protected virtual Parameter CreateParameter(string name, object value)
        {
            Parameter parameter = new Parameter();
            parameter.name = name;
            parameter.value = new Value();

            if (value is bool)
            {
                parameter.value.boolValueSpecified = true;
                parameter.value.boolValue = (bool)value;
            }
            else if (value is int)
            {
                parameter.value.intValueSpecified = true;
                parameter.value.intValue = (int)value;
            }
            else
            {
                parameter.value.stringValue = value.ToString();
            }

            return parameter;
        }

        /// <summary>
        /// Converts enums to engine names, dropping any enum for which
        /// SparkConfig.GetParamNameFromParamEnum returns null or empty, so the request may be
        /// shorter than the array.
        /// </summary>
        protected virtual string[] GetParamNames(SparkConfig.etConfigParameter[] paramArray)
        {
            List<string> paramNames = new List<string>();
            foreach (SparkConfig.etConfigParameter param in paramArray)
            {
                string name = SparkConfig.GetParamNameFromParamEnum(param);
                if (!string.IsNullOrEmpty(name))
                {
                    paramNames.Add(name);
                }
            }

            return paramNames.ToArray();
        }

        /// <summary>
        /// Initializes the Configuration.  Must be called after the InitializeAPI has returned 
        /// successfully 
        /// </summary>
        public void Initialize()
        {
            // Logs a warning and does nothing when initialization has already succeeded or a
            // request is outstanding. Otherwise it marks the request as in progress and asks for
            // the All group; completion comes through ProcessGetSettingsResponse.
            if (true == isInitialized)
            {
                LogWarn("Initialize called when already initialized.");
            }
            else if (true == isInitializeInProgress)
            {
                LogWarn("Initialize called when initialize is already in progress.");
            }
            else
            {
                isInitializeInProgress = true;
                RequestSettings(ConfigAll);
            }
        }

        /// <summary>
        /// Initializes the Configuration synchronously. Returns only after the Configuration 
        /// gets initialized successfully or encounters an error.
        /// </summary>
        /// <returns>wheter the Configuration was synchronized successfully or not</returns>
        public bool InitializeAndWait()
        {
            // Blocks only when Initialize actually started a request. When called after a
            // successful initialization it returns true at once, and after a failed one Initialize
            // starts a new attempt.
            initializeAutoResetEvent.Reset();
            Initialize();
            if (true == isInitializeInProgress)
            {
                initializeAutoResetEvent.WaitOne();
            }

            return isInitialized;
        }

        /// <summary>
        /// Looks the name up among the component properties that TypeDescriptor reports for this
        /// instance, which include the public properties of this class and of any subclass.
        /// </summary>
        private bool VerifyProperty(string propertyName)
        {
            bool result = true;
            if (null == TypeDescriptor.GetProperties(this)[propertyName])
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Writes one error log entry per failed parameter. A null or empty array logs nothing.
        /// </summary>
        private void LogFailureInfo(FailureInformation[] failureInfo)
        {
            if (null != failureInfo && failureInfo.Length > 0)
            {
                foreach (FailureInformation failure in failureInfo)
                {
                    LogError("Parameter Failure: name[{0}], error[{1}]", failure.name, failure.error);
                }
            }
        }

        #endregion Protected/Private Methods
    }
}
