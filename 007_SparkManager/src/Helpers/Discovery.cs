/*
 * Runs one discovery pass that fetches settings through DHCP and applies them to a Configuration
 * and a SearchDirectory. Start drives a forward-only state machine in UpdateState: initialize the
 * configuration, obtain a directory, send a DHCP discovery request guarded by a timeout timer,
 * then optionally commit the configuration and save the directory. Steps that wait for a reply
 * return early and resume in the message or settings handlers, which act only when the current
 * state matches the reply. Every exit goes through the private Stop, which kills the timer, rolls
 * back a transaction this run opened when the run did not succeed, unregisters the handlers and
 * raises DiscoverStopped.
 */
using System;
using System.Timers;

namespace SparkManager.Helpers
{
    /// <summary>
    /// Carries the state just entered. UpdateState raises it once per transition, including
    /// Stopped, before that state's work runs.
    /// </summary>
    public class DiscoverStatusEventArgs : EventArgs
    {
        private DiscoverState state;
        public DiscoverState State { get { return state; } }
        public DiscoverStatusEventArgs(DiscoverState state)
        {
            this.state = state;
        }
    }

    /// <summary>
    /// Outcome of one discovery run, built only in NotifyStopped. EndState is the state held when
    /// Stop was entered, so a timeout while waiting for the DHCP reply reports Discovering rather
    /// than Stopped.
    /// </summary>
    public class DiscoverStoppedEventArgs : EventArgs
    {
        /// <summary>
        /// These initializers are always overwritten, because the only constructor assigns every
        /// field.
        /// </summary>
        private ReturnCode returnCode = ReturnCode.RC_FAILED;
        private Configuration config;
        private SearchDirectory directory;
        private DiscoverState endState;
        private DiscoverCategory category = DiscoverCategory.All;

        public ReturnCode ReturnCode { get { return returnCode; } }
        /// <summary>
        /// Config and Directory hold the same references the Discovery instance held when it
        /// stopped, so they reflect any values LoadDiscoveredData wrote into them.
        /// </summary>
        public Configuration Config { get { return config; } }
        public SearchDirectory Directory { get {return directory;} }
        public DiscoverState EndState { get { return endState; } }
        public DiscoverCategory Category { get { return category; } }

        public DiscoverStoppedEventArgs(ReturnCode returnCode, Configuration config, SearchDirectory directory, DiscoverState endState, DiscoverCategory category)
        {
            this.returnCode = returnCode;
            this.config = config;
            this.directory = directory;
            this.endState = endState;
            this.category = category;
        }
    }

    /// <summary>
    /// One instance runs one discovery at a time. The settings properties are read at the step that
    /// uses them rather than copied at Start: the server values are read when the request is sent,
    /// Category when data loads, and AllowUpdating when the reply arrives. Changing one during a
    /// run therefore affects the steps that have not yet run.
    /// </summary>
    public class Discovery : APILogger
    {
        #region Public API
        public delegate void DiscoverStartedEventHandler(object source);
        /// <summary>
        /// Raised from Start before any state change, so its handlers run while the previous state
        /// is still in place.
        /// </summary>
        public event DiscoverStartedEventHandler DiscoverStarted;

        public delegate void DiscoverStatusEventHandler(object source, DiscoverStatusEventArgs e);
        public event DiscoverStatusEventHandler DiscoverStatus;

        public delegate void DiscoverStoppedEventHandler(object source, DiscoverStoppedEventArgs e);
        /// <summary>
        /// Raised last by Stop, after the state has already been reset to Idle, so IsInProgress
        /// reads false inside its handlers.
        /// </summary>
        public event DiscoverStoppedEventHandler DiscoverStopped;

        // Public Properties
        public bool IsInProgress
        {
            get
            {
                // Stopped is held only briefly inside UpdateState before it is replaced by Idle,
                // so a finished run normally reads as Idle here.
                return state != DiscoverState.Idle && state != DiscoverState.Stopped;
            }
        }
        public string Server
        {
            get { return server; }
            set { server = value; }
        }

        public string ServerDirectory
        {
            get { return serverDirectory; }
            set { serverDirectory = value; }
        }

        public string ServerFile
        {
            get { return serverFile; }
            set { serverFile = value; }
        }

        /// <summary>
        /// Null leaves the group unspecified. The value is passed unchanged to the DHCP discovery
        /// request.
        /// </summary>
        public int? Group
        {
            get { return group; }
            set { group = value; }
        }

        /// <summary>
        /// In seconds. It is multiplied by 1000 only when the timer is created in the Discovering
        /// step, so 130 becomes 130000 ms. Changing it after that step does not affect the running
        /// timer. The product is computed as an int and must stay positive for the Timer.Interval
        /// assignment.
        /// </summary>
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        /// <summary>
        /// When false, a successful discovery ends with RC_SUCCESS right after the values are
        /// loaded into config and directory. The commit and the directory save are skipped. Stop
        /// rolls back only on a non-success code, so the loaded values stay in the transaction.
        /// </summary>
        public bool AllowUpdating
        {
            get { return allowUpdating; }
            set { allowUpdating = value; }
        }

        /// <summary>
        /// Selects which protocol-specific parameters LoadDiscoveredData accepts. MCIPADD is
        /// accepted only under eH323; the SIP keys and PRESENCE_SERVER are accepted only under
        /// eSIP.
        /// </summary>
        public etSignalProtocol SignalProtocol
        {
            get { return signalProtocol; }
            set { signalProtocol = value; }
        }

        /// <summary>
        /// All runs every parameter pass in LoadDiscoveredData. Any other value runs only the pass
        /// for that one category.
        /// </summary>
        public DiscoverCategory Category
        {
            get { return category; }
            set { category = value; }
        }

        /// <summary>
        /// Holds RC_UNKNOWN from Start until Stop stores the final code.
        /// </summary>
        public ReturnCode ReturnCode { get { return returnCode; } }
        #endregion

        #region Private members
        private string server;
        private string serverDirectory;
        private string serverFile;
        private int? group = null;
        /// <summary>
        /// Created in the Discovering step. Whichever of the timeout, the DHCP reply or Stop
        /// reaches it first clears it under timerLock, and a null timer tells the others that the
        /// race is already decided.
        /// </summary>
        private System.Timers.Timer timer;
        private readonly object timerLock = new object();
        private int timeout = 130;  // Default value is 2 min and 10 sec in seconds.
        private bool allowUpdating;

        private Configuration config;
        private SearchDirectory directory;
        /// <summary>
        /// Moves only forward through UpdateState. The Stopped step sets it back to Idle directly
        /// so the next run can start.
        /// </summary>
        private DiscoverState state;

        /// <summary>
        /// Reset in the Started step and set by LoadDiscoveredData whenever a value is applied. It
        /// decides between continuing or succeeding and stopping with RC_FAILURE_NOT_FOUND.
        /// </summary>
        private bool settingsDiscovered;
        /// <summary>
        /// True only when this run began the config transaction. A failed run then rolls back its
        /// own transaction and leaves a caller's open transaction alone.
        /// </summary>
        private bool transactionStartedInternally;
        private etSignalProtocol signalProtocol = etSignalProtocol.eH323;
        private DiscoverCategory category = DiscoverCategory.All;
        private ReturnCode returnCode = ReturnCode.RC_UNKNOWN;
        #endregion

        #region Constructor
        /// <summary>
        /// Without a directory, the InitializingDirectory step requests one through APIInterface
        /// and continues when the reply arrives.
        /// </summary>
        public Discovery(Configuration config): base(etSparkManagerLogCat.GENERAL)
        {
            if (config == null)
            {
                LogError("Unexpected null configuration object.");
                throw new ArgumentNullException("config");
            }
            this.config = config;
        }

        /// <summary>
        /// With a directory supplied, InitializingDirectory goes straight on to Discovering and no
        /// directory request is sent.
        /// </summary>
        public Discovery(Configuration config, SearchDirectory directory): base(etSparkManagerLogCat.GENERAL)
        {
            if (config == null)
            {
                LogError("Unexpected null configuration object.");
                throw new ArgumentNullException("config");
            }
            if (directory == null)
            {
                LogError("Unexpected null directory object.");
                throw new ArgumentNullException("directory");
            }
            this.config = config;
            this.directory = directory;
        }
        #endregion

        /// <summary>
        /// A call made while a run is in progress is ignored. Otherwise Start resets ReturnCode,
        /// raises DiscoverStarted and enters Started. That chain runs synchronously until the first
        /// step that waits on an asynchronous reply. With config already initialized and a
        /// directory present, it reaches the DHCP request before Start returns.
        /// </summary>
        public void Start()
        {
            if (!IsInProgress)
            {
                if (config == null)
                {
                    LogError("Failed to start discovery.  Unexpected null configuration object.");
                    throw new ArgumentNullException("config");
                }
                LogDebug("Spark discovery started, category[{0}], allowUpdating[{1}], signalProtocol[{2}], group[{3}], server[{4}], serverDirectory[{5}], serverFile[{6}], timeout[{7} seconds]",
                    category, allowUpdating, signalProtocol, group, server, serverDirectory, serverFile, timeout);

                returnCode = ReturnCode.RC_UNKNOWN;
                NotifyStarted();
                UpdateState(DiscoverState.Started);
            }
        }

        /// <summary>
        /// Cancels a running discovery, and the stopped event then reports RC_CANCELLED. When
        /// nothing is in progress it does nothing.
        /// </summary>
        public void Stop()
        {
            if (IsInProgress)
            {
                Stop(ReturnCode.RC_CANCELLED);
            }
        }

        /// <summary>
        /// Common exit for every outcome. The timer is removed first under timerLock, so a pending
        /// timeout then finds null and returns instead of stopping the run a second time.
        /// </summary>
        private void Stop(ReturnCode rc)
        {
            // Kill the timer.
            lock (timerLock)
            {
                if (timer != null)
                {
                    if (timer.Enabled)
                    {
                        timer.Stop();
                    }
                    timer.Dispose();
                    timer = null;
                }
            }

            // Rollback happens only for non-success codes, and only when this run opened the
            // transaction. RC_SUCCESS keeps the changes whether or not they were committed.
            if (rc != ReturnCode.RC_SUCCESS && config.IsTransactionInProgress && transactionStartedInternally)
            {
                config.RollBackTransaction();
                transactionStartedInternally = false;
            }

            returnCode = rc;
            // Captured before UpdateState passes through Stopped to Idle, so the stopped event
            // reports where the run ended. For example, a failed directory request reports
            // InitializingDirectory.
            DiscoverState stopState = state;
            UpdateState(DiscoverState.Stopped);

            LogDebug("Spark discovery stopped, returnCode[{0}], endState[{1}]", rc, stopState);
            NotifyStopped(rc, stopState);
        }


        /// <summary>
        /// Called once per run from the Started step. MessageReceived is a static APIInterface
        /// event, so the handler filters each message by its type and the current state.
        /// </summary>
        private void RegisterForEvents()
        {
            APIInterface.MessageReceived += new APIInterface.MessageReceivedEventManager(APIInterface_MessageReceived);
            config.SettingsInitialized += new Configuration.SettingsInitializedEvent(config_SettingsInitialized);
            config.SettingsCommitted += new Configuration.SettingsCommittedEvent(config_SettingsCommitted);
        }

        /// <summary>
        /// Removal works with new delegate instances because delegates with the same target and
        /// method compare equal. It is called from the Stopped step, so each run's subscriptions
        /// are undone before the next Start adds them again.
        /// </summary>
        private void UnregisterForEvents()
        {
            APIInterface.MessageReceived -= new APIInterface.MessageReceivedEventManager(APIInterface_MessageReceived);
            config.SettingsInitialized -= new Configuration.SettingsInitializedEvent(config_SettingsInitialized);
            config.SettingsCommitted -= new Configuration.SettingsCommittedEvent(config_SettingsCommitted);
        }

        private void NotifyStarted()
        {
            // Notify of discover started.
            if (DiscoverStarted != null)
                DiscoverStarted(this);
        }

        private void NotifyStatus(DiscoverState state)
        {
            // Notify of discover status.
            if (DiscoverStatus != null)
            {
                DiscoverStatusEventArgs ea = new DiscoverStatusEventArgs(state);
                DiscoverStatus(this, ea);
            }
        }

        private void NotifyStopped(ReturnCode rc, DiscoverState endState)
        {
            // Notify of discover stopped.
            if (DiscoverStopped != null)
            {
                DiscoverStoppedEventArgs ea = new DiscoverStoppedEventArgs(rc, config, directory, endState, category);
                DiscoverStopped(this, ea);
            }
        }

        /// <summary>
        /// Central state machine. The new state must compare greater than the current one or an
        /// exception is thrown, so a run only moves forward in enum order and a late reply cannot
        /// move it back. Steps that finish synchronously recurse into the next state, so one call
        /// can raise several DiscoverStatus events in order before it returns.
        /// </summary>
        private void UpdateState(DiscoverState state)
        {
            // After a run, the Stopped step leaves the state at Idle, and the next Start's move to
            // Started must compare greater than that.
            if (state <= this.state)
            {
                LogError("Invalid discover state.");
                throw new Exception("Invalid state");
            }
            this.state = state;

            LogDebug("Spark discovery status change, state[{0}]", state);
            // Handlers see the new state before its work runs; for Stopped, this is before the
            // reset to Idle.
            NotifyStatus(state);

            switch (this.state)
            {
                case DiscoverState.Started:
                {
                    // Per-run flags are reset here because the same instance can be started again
                    // after an earlier run.
                    transactionStartedInternally = false;
                    settingsDiscovered = false;
                    RegisterForEvents();
                    UpdateState(DiscoverState.InitializingConfig);
                    break;
                }
                case DiscoverState.InitializingConfig:
                {
                    // When config is already initialized, no SettingsInitialized event is awaited
                    // and the chain continues at once.
                    if (!config.IsInitialized)
                    {
                        // Settings are initialized asynchronously, so just trigger and return.  Discovery will continue in 
                        // config.SettingsInitialized event handler.
                        config.Initialize();
                    }
                    else
                    {
                        UpdateState(DiscoverState.InitializingDirectory);
                    }
                    break;
                }
                case DiscoverState.InitializingDirectory:
                {
                    if (directory == null)
                    {
                        // The directory object may be null simply because it has not been
                        // initialized yet.  Request for an instance of the directory object,
                        // This is an asynchronous request, so just trigger and return.  Discovery will continue
                        // in APIInterface_MessageReceived event handler (GetSearchDirectoryResponse).
                        APIInterface.RequestSearchDirectory();
                    }
                    else
                    {
                        UpdateState(DiscoverState.Discovering);
                    }
                    break;
                }
                case DiscoverState.Discovering:
                {
                    // Begin transaction if not already in progress.
                    if (!config.IsTransactionInProgress)
                    {
                        // A transaction a caller already has open is reused. Only a transaction
                        // begun here is marked for rollback in Stop.
                        config.BeginTransaction();
                        transactionStartedInternally = true;
                    }

                    // The timer starts after the transaction and before the request, so the
                    // timeout covers the whole wait for the DHCP reply. Elapsed is raised on a
                    // thread-pool thread, which is why every access to the field takes timerLock.
                    timer = new System.Timers.Timer();
                    // For example, the default 130 seconds gives an interval of 130000 ms.
                    timer.Interval = timeout * 1000;
                    timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
                    timer.Start();

                    // The reply arrives as a DhcpDiscoveryResponse in
                    // APIInterface_MessageReceived, which claims the timer before it acts.
                    APIInterface.RequestDhcpDiscovery(server, serverDirectory, serverFile, group);
                    break;
                }
                case DiscoverState.UpdatingConfig:
                {
                    if (config == null)
                    {
                        LogError("Unexpected null configuration object.");
                        throw new System.ArgumentNullException("config");
                    }
                    // The commit completes asynchronously. The run continues in
                    // config_SettingsCommitted, which moves on to UpdatingDirectory.
                    config.CommitTransaction();
                    break;
                }
                case DiscoverState.UpdatingDirectory:
                {
                    if (directory == null)
                    {
                        LogError("Unexpected null directory object.");
                        throw new System.ArgumentNullException("directory");
                    }

                    // Set directory id as 0 otherwise web interface doesn't work.
                    directory.id = 0;
                    // Completion arrives as a ChangeSearchDirectoryResponse, which ends the run.
                    APIInterface.RequestChangeSearchDirectory(directory);
                    break;
                }
                case DiscoverState.Stopped:
                {
                    // Unregistering during this transition means replies that arrive after the run
                    // ends reach no handler. The state is then set to Idle directly, bypassing the
                    // forward-only check, so Start can run again.
                    UnregisterForEvents();
                    this.state = DiscoverState.Idle;
                    break;
                }
                default:
                {
                    // A state without a case throws here, after DiscoverStatus has already been
                    // raised for it.
                    throw new Exception("Unknown state");
                }
            }
        }

        /// <summary>
        /// A parameter is usable only with a non-empty name and a non-empty string value. Empty
        /// values therefore never overwrite a setting with an empty string.
        /// </summary>
        private static bool IsStringParameterValid(Parameter parameter)
        {
            if (parameter == null || string.IsNullOrEmpty(parameter.name) || parameter.value == null || string.IsNullOrEmpty(parameter.value.stringValue))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Leaves target unchanged on null, empty, whitespace-only or unparsable input, and logs
        /// any parse exception. For example, " 389 " yields 389, while "abc" or a number beyond int
        /// range is logged and leaves null, which callers treat as failure.
        /// </summary>
        private void StringToInt(string source, ref int? target)
        {
            if (!string.IsNullOrEmpty(source))
            {
                try
                {
                    source = source.Trim();
                    if (!string.IsNullOrEmpty(source))
                    {
                        target = int.Parse(source);
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }
        }

        /// <summary>
        /// Exact "1" and "0" are mapped to true and false before trimming, and the result then goes
        /// to bool.Parse, which accepts true and false in any letter case. For example, "1" and
        /// "TRUE" both give true. "yes" is logged as a FormatException and leaves target null, and
        /// so is " 1", because it was compared before trimming and not mapped.
        /// </summary>
        private void StringToBool(string source, ref bool? target)
        {
            if (!string.IsNullOrEmpty(source))
            {
                try
                {
                    if (source == "1")
                    {
                        source = "true";
                    }
                    else if (source == "0")
                    {
                        source = "false";
                    }

                    source = source.Trim();
                    if (!string.IsNullOrEmpty(source))
                    {
                        target = bool.Parse(source);
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }
        }

        /// <summary>
        /// Copies recognized DHCP parameters into config and directory. Each of the six categories
        /// makes its own pass over the whole array, gated by Category, so with All the array is
        /// scanned six times. Within a pass a later duplicate name overwrites an earlier one, and
        /// unknown names are ignored.
        /// </summary>
        private void LoadDiscoveredData(Parameter[] parameters)
        {
            // A null or empty array returns before any other check and leaves settingsDiscovered
            // false, so the caller stops with RC_FAILURE_NOT_FOUND.
            if (parameters == null || parameters.Length == 0)
            {
                LogDebug("No discovered parameters to load.");
                return; 
            }

            if (config == null)
            {
                LogError("Failed to load discovered data. Unexpected null configuration object.");
                throw new System.ArgumentNullException("config");
            }

            if (directory == null)
            {
                LogError("Failed to load discovered data. Unexpected null directory object.");
                throw new System.ArgumentNullException("directory");
            }

            if (category == DiscoverCategory.All || category == DiscoverCategory.Phone)
            {
                foreach (Parameter parameter in parameters)
                {
                    if (IsStringParameterValid(parameter) == false)
                        continue;

                    switch (parameter.name)
                    {
                        case "MCIPADD":
                        {
                            // Inside a switch that sits in a foreach, continue moves to the next
                            // parameter. MCIPADD is therefore applied to SipProxyServerList only
                            // under eH323 and is otherwise skipped without counting as discovered.
                            if (signalProtocol != etSignalProtocol.eH323)
                                continue;

                            config.SipProxyServerList = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "SIP_CONTROLLER_LIST":
                        {
                            if (signalProtocol != etSignalProtocol.eSIP)
                                continue;

                            config.SipControllerList = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "SIPDOMAIN":
                        {
                            if (signalProtocol != etSignalProtocol.eSIP)
                                continue;

                            config.SipDomain = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "SIP_MODE":
                        {
                            if (signalProtocol != etSignalProtocol.eSIP)
                                continue;

                            // A value StringToBool cannot parse is logged and skipped and does not
                            // count as discovered.
                            bool? value = null;
                            StringToBool(parameter.value.stringValue, ref value);
                            if (value != null)
                            {
                                config.SipMode = (bool)value;
                                settingsDiscovered = true;
                            }
                            else
                            {
                                LogError("Failed to load SIP_MODE setting of type bool with string value of \"{0}\"", parameter.value.stringValue);
                            }
                            break;
                        }
                        case "DISCOVER_GALDEVIA_ENVIRONMENT":
                        {
                            if (signalProtocol != etSignalProtocol.eSIP)
                                continue;

                            bool? value = null;
                            StringToBool(parameter.value.stringValue, ref value);
                            if (value != null)
                            {
                                config.DiscoverGaldeviaEnvironment = (bool)value;
                                settingsDiscovered = true;
                            }
                            else
                            {
                                LogError("Failed to load DISCOVER_GALDEVIA_ENVIRONMENT setting of type bool with string value of \"{0}\"", parameter.value.stringValue);
                            }
                            break;
                        }
                        case "PHNEMERGNUM":
                        {
                            if (signalProtocol != etSignalProtocol.eSIP)
                                continue;

                            config.EmergencyNumber = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "FAILBACK_POLICY":
                        {
                            if (signalProtocol != etSignalProtocol.eSIP)
                                continue;

                            config.FailbackPolicy = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "SIPREGPROXYPOLICY":
                        {
                            if (signalProtocol != etSignalProtocol.eSIP)
                                continue;

                            config.SipRegProxyPolicy = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                    }
                }
            }

            if (category == DiscoverCategory.All || category == DiscoverCategory.DialingRules)
            {
                // The two length lists are collected during the loop and resolved after it. Their
                // order in the array therefore does not matter, and neither one marks settings as
                // discovered unless it is applied.
                string lengthValue = string.Empty;
                string phnFromLengthValue = string.Empty;

                foreach (Parameter parameter in parameters)
                {
                    if (IsStringParameterValid(parameter) == false)
                        continue;

                    switch (parameter.name)
                    {
                        case "PHNOL":
                        {
                            config.DialPlanOutsideLineAccessCode = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "PHNCC":
                        {
                            config.DialPlanCountryCode = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "DIALPLANAREACODE":
                        {
                            config.DialPlanAreaCode = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "DIALPLANPBXPREFIX":
                        {
                            config.DialPlanPBXPrefix = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "DIALPLANLOCALCALLPREFIX":
                        {
                            config.DialPlanLocalCallPrefix = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "PHNLD":
                        {
                            config.DialPlanLongDistanceAccessCode = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "PHNIC":
                        {
                            config.DialPlanInternationalAccessCode = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "PHNDPLENGTH":
                        {
                            config.DialPlanExtensionLengthList = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "PHNLDLENGTH":
                        {
                            lengthValue = parameter.value.stringValue;
                            break;
                        }
                        case "DIALPLANNATIONALPHONENUMLENGTHLIST":
                        {
                            phnFromLengthValue = parameter.value.stringValue;
                            break;
                        }
                    }
                }

                // Use DIALPLANNATIONALPHONENUMLENGTHLIST if it is available and not empty, otherwise PHNLDLENGTH.
                if (!string.IsNullOrEmpty(phnFromLengthValue))
                {
                    config.DialPlanNationalPhoneNumbLengthList = phnFromLengthValue;
                    settingsDiscovered = true;
                }
                else if (!string.IsNullOrEmpty(lengthValue))
                {
                    config.DialPlanNationalPhoneNumbLengthList = lengthValue;
                    settingsDiscovered = true;
                }
            }

            if (category == DiscoverCategory.All || category == DiscoverCategory.Directory)
            {
                foreach (Parameter parameter in parameters)
                {
                    if (IsStringParameterValid(parameter) == false)
                        continue;

                    switch (parameter.name)
                    {
                        case "SP_DIRSRVR":
                        {
                            directory.address = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "SP_DIRSRVRPRT":
                        {
                            int? value = null;
                            // A port that does not parse is logged and leaves directory.port at
                            // its previous value.
                            StringToInt(parameter.value.stringValue, ref value);
                            if (value != null)
                            {
                                directory.port = (int)value;
                                settingsDiscovered = true;
                            }
                            else
                            {
                                LogError("Failed to load SP_DIRSRVRPRT setting of type int with string value of \"{0}\"", parameter.value.stringValue);
                            }
                            break;
                        }
                        case "SP_DIRTOPDN":
                        {
                            directory.searchRoot = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                        case "SP_DIRTYPE":
                        {
                            // Matching is exact and case-sensitive. Any other text, such as
                            // "activedirectory", sets UNDEFINED and still counts as discovered.
                            switch (parameter.value.stringValue)
                            {
                                case "ACTIVEDIRECTORY":
                                {
                                    directory.type = DirectoryType.TYPE.ACTIVEDIRECTORY;
                                    break;
                                }
                                case "DOMINO":
                                {
                                    directory.type = DirectoryType.TYPE.DOMINO;
                                    break;
                                }
                                case "NOVELL":
                                {
                                    directory.type = DirectoryType.TYPE.NOVELL;
                                    break;
                                }
                                default:
                                {
                                    directory.type = DirectoryType.TYPE.UNDEFINED;
                                    break;
                                }
                            }
                            settingsDiscovered = true;
                            break;
                        }
                    }
                }
            }

            if (category == DiscoverCategory.All || category == DiscoverCategory.PelriNexPortal)
            {
                foreach (Parameter parameter in parameters)
                {
                    if (IsStringParameterValid(parameter) == false)
                        continue;

                    switch (parameter.name)
                    {
                        case "ONEXPORTAL_URL":
                        {
                            config.PelriNexPortalURL = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                    }
                }
            }

            if (category == DiscoverCategory.All || category == DiscoverCategory.Voicemail)
            {
                foreach (Parameter parameter in parameters)
                {
                    if (IsStringParameterValid(parameter) == false)
                        continue;

                    switch (parameter.name)
                    {
                        case "MSGNUM":
                        {
                            config.MessagingAppPhoneNumber = parameter.value.stringValue;
                            settingsDiscovered = true;
                            break;
                        }
                    }
                }
            }

            if (category == DiscoverCategory.All || category == DiscoverCategory.InstantMessaging)
            {
                foreach (Parameter parameter in parameters)
                {
                    if (IsStringParameterValid(parameter) == false)
                        continue;

                    switch (parameter.name)
                    {
                        case "PRESENCE_SERVER":
                        {
                            // Under eH323 the presence server is skipped. Under eSIP it also
                            // switches on presence and instant messaging.
                            if (signalProtocol != etSignalProtocol.eSIP)
                                continue;

                            config.PresenceServerList = parameter.value.stringValue;
                            config.EnablePresence = true;
                            config.InstantMsgEnabled = true;
                            settingsDiscovered = true;
                            break;
                        }
                    }
                }
            }
        }

        #region Event Handlers
        /// <summary>
        /// Runs on a thread-pool thread. The lock and the sender check make the timer a one-shot
        /// claim: if a reply or Stop already cleared the field, or this is a timer left over from
        /// an earlier run, the handler returns without acting.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (timerLock)
            {
                if (timer == null || sender != timer)
                    return;
                timer.Stop();
                timer.Dispose();
                timer = null;
            }

            // The timer exists only from the Discovering step until a reply or Stop claims it, so
            // a timeout ends with EndState Discovering and RC_TIMEDOUT.
            if (IsInProgress)
            {
                LogDebug("Discovery timer has expired. Stopping discovery.");
                Stop(ReturnCode.RC_TIMEDOUT);
            }
            else
            {
                LogError("Discovery timer has expired but discovery is not in progress. This should not happen.");
            }
        }

        /// <summary>
        /// Dispatches by message type. Each reply is acted on only in the state that requested it;
        /// otherwise it is logged and dropped.
        /// </summary>
        private void APIInterface_MessageReceived(object message)
        {
            if (message == null)
                return;

            #region DhcpDiscoveryResponse
            if (message is DhcpDiscoveryResponse)
            {
                DhcpDiscoveryResponse response = message as DhcpDiscoveryResponse;

                if (state == DiscoverState.Discovering)
                {
                    // Claiming the timer under the lock decides the race with timer_Elapsed. If
                    // the timeout has already taken it but not yet stopped the run, the state
                    // still reads Discovering, and the null timer makes this reply return.
                    lock (timerLock)
                    {
                        if (timer == null)
                        {
                            LogDebug("Ignoring DhcpDiscoveryResponse as discovery has timed out.");
                            return;
                        }
                        timer.Stop();
                        timer.Dispose();
                        timer = null;
                    }

                    // The raw status is cast to ReturnCode, and only RC_SUCCESS leads to loading
                    // the data.
                    ReturnCode statusCode = (ReturnCode)response.statusCode;
                    if (statusCode == ReturnCode.RC_SUCCESS)
                    {
                        LoadDiscoveredData(response.data);
                        // Three outcomes follow. If values were found and AllowUpdating is true,
                        // the run goes on to commit and save. If values were found without
                        // updating, it ends as RC_SUCCESS. If nothing applicable was found, it
                        // ends as RC_FAILURE_NOT_FOUND, which rolls back a transaction this run
                        // began.
                        if (settingsDiscovered)
                        {
                            if (allowUpdating)
                            {
                                UpdateState(DiscoverState.UpdatingConfig);
                            }
                            else
                            {
                                Stop(ReturnCode.RC_SUCCESS);
                            }
                        }
                        else
                        {
                            Stop(ReturnCode.RC_FAILURE_NOT_FOUND);
                        }
                    }
                    else
                    {
                        LogError("DhcpDiscoveryResponse failed: status[{0}], reason[{1}]", statusCode, response.reason);
                        Stop(ReturnCode.RC_FAILED);
                    }
                }
                else
                {
                    LogDebug("Ignoring DhcpDiscoveryResponse as it is not expected.");
                }
            }
            #endregion

            #region GetSearchDirectoryResponse
            else if (message is GetSearchDirectoryResponse)
            {
                GetSearchDirectoryResponse response = (GetSearchDirectoryResponse)message;

                if (state == DiscoverState.InitializingDirectory)
                {
                    ReturnCode statusCode = (ReturnCode)response.statusCode;
                    // RC_NOT_FOUND is accepted as well. With a null searchDir, a new empty
                    // SearchDirectory is used so that discovery can still fill in the directory
                    // fields.
                    if (statusCode == ReturnCode.RC_SUCCESS || statusCode == ReturnCode.RC_NOT_FOUND)
                    {
                        directory = (SearchDirectory) response.searchDir;
                        if (directory == null)
                        {
                            directory = new SearchDirectory();
                        }
                        UpdateState(DiscoverState.Discovering);
                    }
                    else
                    {
                        LogError("GetSearchDirectoryResponse failed: status[{0}], reason[{1}]", statusCode, response.reason);
                        Stop(ReturnCode.RC_FAILED);
                    }
                }
                else
                {
                    LogDebug("Ignoring GetSearchDirectoryResponse as it is not expected.");
                }
            }
            #endregion

            #region ChangeSearchDirectoryResponse
            else if (message is ChangeSearchDirectoryResponse)
            {
                ChangeSearchDirectoryResponse response = (ChangeSearchDirectoryResponse)message;

                if (state == DiscoverState.UpdatingDirectory)
                {
                    ReturnCode statusCode = (ReturnCode)response.statusCode;

                    // Saving the directory is the last step of an updating run, so success here
                    // ends the whole run with RC_SUCCESS.
                    if (statusCode == ReturnCode.RC_SUCCESS)
                    {
                        Stop(ReturnCode.RC_SUCCESS);
                    }
                    else
                    {
                        LogError("ChangeSearchDirectoryResponse failed: status[{0}], reason[{1}]", statusCode, response.reason);
                        Stop(ReturnCode.RC_FAILED);
                    }
                }
                else
                {
                    LogDebug("Ignoring ChangeSearchDirectoryResponse as it is not expected.");
                }
            }
            #endregion
        }
 

        /// <summary>
        /// Resumes the chain that paused in InitializingConfig after config.Initialize. Success
        /// moves on to obtaining the directory, and outside that state the event is logged and
        /// ignored.
        /// </summary>
        private void config_SettingsInitialized(ConfigurationEventArgs e)
        {
            if (state == DiscoverState.InitializingConfig)
            {
                if (e.ReturnCode == ReturnCode.RC_SUCCESS)
                {
                    UpdateState(DiscoverState.InitializingDirectory);
                }
                else
                {
                    LogError("SettingsInitialized failed: status[{0}]", e.ReturnCode);
                    Stop(ReturnCode.RC_FAILED);
                }
            }
            else
            {
                LogDebug("Ignoring SettingsInitialized event as it is not expected.");
            }
        }

        /// <summary>
        /// Resumes after CommitTransaction in UpdatingConfig, and success moves on to saving the
        /// directory. On failure, Stop with RC_FAILED rolls back only if config still reports a
        /// transaction in progress that this run began.
        /// </summary>
        private void config_SettingsCommitted(ConfigurationEventArgs e)
        {
            if (state == DiscoverState.UpdatingConfig)
            {
                if (e.ReturnCode == ReturnCode.RC_SUCCESS)
                {
                    UpdateState(DiscoverState.UpdatingDirectory);
                }
                else
                {
                    LogError("SettingsCommitted failed: status[{0}]", e.ReturnCode);
                    Stop(ReturnCode.RC_FAILED);
                }
            }
            else
            {
                LogDebug("Ignoring SettingsCommitted event as it is not expected.");
            }
        }
        #endregion
    }
}
