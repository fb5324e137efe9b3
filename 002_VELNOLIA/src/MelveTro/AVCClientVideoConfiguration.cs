/*
 * Loads, holds and saves the client-side settings of the video control in the registry under
 * HKEY_CURRENT_USER. Field initializers supply defaults and open the client key. The constructor
 * then locates the AVC executable. InitializeDefaults overlays whatever values the registry holds
 * and ends by calling UpdateAVCValues, which reads the AVC listen port from a separate key.
 * SaveClientData writes the current values back. Booleans and the log level are stored as strings
 * and ports and sizes as DWORDs, which is the form InitializeDefaults reads them in.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using Microsoft.Win32;
using VELNOLIA.Utils;
using VELNOLIA.Config;
using VELNOLIA.XML;
using VELNOLIA.Core;

namespace MelveTro
{
    /// <summary>
    /// Manages and persists all the client specific configuration for 
    /// the video control in VDC systema.
    /// </summary>
    public class AVCClientVideoConfiguration : VideoConfiguration
    {
        #region member variables

        /// <summary>
        /// Value names shared by InitializeDefaults and SaveClientData, so a setting only
        /// round-trips while both use the same constant.
        /// </summary>
        private const string sMANUAL_START_KEY = "AVCManualStart";
        private const string sAVC_EXE_KEY = "AVCExec";
        private const string sPREFERRED_CAMERA_KEY = "PreferredCamera";
        private const string sSTANDALONE_MODE_KEY = "EnabledStandAloneMode";
        private const string sAUTO_FASTUPDATES_KEY = "AutoFastUpdates";
        private const string sAUTO_FULLSCREEN_KEY = "AutoFullScreen";
        private const string sAUTO_HIDE_MENU_KEY = "AutoHideMenu";
        private const string sVIDEO_OVERRIDE_INT_KEY = "OverrideVideoInterface";
        private const string sMAINTAIN_ASPECT_RATIO_KEY = "MaintainAspectRatio";
        private const string sENABLE_AVC_RECOVERY_KEY = "EnableAVCRecovery";
        private const string sDISABLE_SCREENSAVER_KEY = "DisableScreenSaver";
        private const string sSIG_IP_KEY = "SparkSignalingIP";
        private const string sSIG_PORT_KEY = "SparkSignalingPort";
        private const string sSTANDALONE_PORT_KEY = "StandAlonePort";

        /// <summary>
        /// The casts force floating division. Integer 4 / 3 would give 1, whereas this gives 1.333…
        /// </summary>
        public const double nDEFAULT_VIDEO_ASPECT_RATIO = (double) 4 / (double) 3;

        // Default values
        private const bool bSHUTDOWN_AVC_ON_EXIT = true;
        /// <summary>
        /// IPAddress.Parse turns this into the initial m_SignalingListenIP during construction, so
        /// it must stay a valid address literal.
        /// </summary>
        private const string sSIG_IP = "127.0.0.1";
        private const int sSIG_PORT = 6225;
        private const bool bSTANDALONE_MODE = false;
        private const int nSTANDALONE_PORT = 10002;
        private const bool bMANUAL_START = false;
        private const bool bENABLE_AUTO_FASTUPDATES = false;
        private const bool bENABLE_AUTO_FULLSCREEN = false;
        private const bool bENABLE_AUTO_HIDEMENU = true;
        public const string sLOG_FILE_NAME = "AVCClient.txt";
        private const Logger.LEVEL eDEFAULT_LOG_LEVEL = Logger.LEVEL.DEBUG;
        private const bool bMANUALSELECT_INT = false;
        private const bool bMAINTATIN_ASPECT_RATIO = true;
        private const bool bENABLE_AVC_RECOVERY = true;
        private const bool bDISABLE_SCREENSAVER = false;

        // Videocontrol Settings
        private bool m_bEnableAVCManualStart = false;
        private bool m_bShutdownAVConExit = true;
        private bool m_bEnableStandaloneMode = bSTANDALONE_MODE;
        private bool m_bEnableAutoFastUpdates = bENABLE_AUTO_FASTUPDATES;
        private bool m_bEnableAutoFullScreen = bENABLE_AUTO_FULLSCREEN;
        private bool m_bEnableAutoHideMenu = bENABLE_AUTO_HIDEMENU;
        private bool m_bMaintainAspectRatio = bMAINTATIN_ASPECT_RATIO;
        private bool m_bEnableAVCRecovery = bENABLE_AVC_RECOVERY;

        /// <summary>
        /// Opened, or created if absent, by a field initializer. It stays open for the object's
        /// lifetime and is used by both load and save. Derived field initializers run before
        /// base(), so this key already exists if the base constructor calls overridden members.
        /// </summary>
        RegistryKey m_AVCClienthklm = m_hklm.CreateSubKey(REGKEY_BASE + REGKEY_AVCCLIENT);

        private IPAddress m_SignalingListenIP = IPAddress.Parse(sSIG_IP);
        private int m_nSignalingListenPort = sSIG_PORT;
        private int m_nStandaloneListenPort = nSTANDALONE_PORT;
        /// <summary>
        /// A single empty entry, so index 0 exists before a real list is assigned.
        /// </summary>
        private string[] m_sCameraList = new string[] { "" };

        private string m_sLogFile = "Unknown";
        private onexcui.Log.LEVEL m_eLogLevel = onexcui.Log.LEVEL.DEBUGH;
        // Client Specific settings
        private string m_sAVCExe = sAVC_EXEC_BASE + sEXEC_SUFFIX;
        /// <summary>
        /// Registry.CurrentUser, so every setting here is stored per user.
        /// </summary>
        private static RegistryKey m_hklm = Registry.CurrentUser;
        public static string sAVC_EXEC_BASE = "AVC";
        public static string sEXEC_SUFFIX = ".exe";
        public static string MC_LOG_FILE = "Dratavia\\Video\\Video.vg2";

        public AVCClientVideoConfiguration()
            : base()
        {
            // Before this call m_sAVCExe is "AVC.exe", built from sAVC_EXEC_BASE and sEXEC_SUFFIX.
            m_sAVCExe = FindAVCExe();
        }


        #endregion

        #region public
        public string AVCExecutable
        {
            get { return m_sAVCExe; }
            set { m_sAVCExe = value; }
        }

        /// <summary>
        /// Lets the video control know what behavior to use when it
        /// exits. If the control launches and controls the avc.exe 
        /// process it should shut it down on exit.  If on thecontrary
        /// is "attaches" to an already running avc.exe process then it should
        /// leave it running.
        /// </summary>
        public bool ShutdownAVConExit
        {
            get { return m_bShutdownAVConExit; }
            set { m_bShutdownAVConExit = value; }
        }


        public IPAddress SignalingListenIP
        {
            get { return m_SignalingListenIP; }
            set { m_SignalingListenIP = value; }
        }

        public int SignalingListenPort
        {
            get { return m_nSignalingListenPort; }
            set { m_nSignalingListenPort = value; }
        }

        /// <summary>
        /// Get the list of currently detected cameras.
        /// Entry [0] cointains the name of the preferred camera
        /// if the preferred camera is set to "Auto", entry[0]
        /// contains "Auto".
        /// </summary>
        public string[] CameraList
        {
            get { return m_sCameraList; }
            set { m_sCameraList = value; }
        }

        /// <summary>
        /// if true, disabled signaling negotiation
        /// </summary>
        public bool EnableStandAloneMode
        {
            get { return m_bEnableStandaloneMode; }
            set { m_bEnableStandaloneMode = value; }
        }

        public virtual int StandAloneListenPort 
        {
            get { return m_nStandaloneListenPort; }
            set { m_nStandaloneListenPort = value; }
        }

        /// <summary>
        /// Getgs or sets a flag indicating whether the automatically
        /// issues a fast update on start
        /// </summary>
        public bool EnableAutoFastUpdates
        {
            get { return m_bEnableAutoFastUpdates; }
            set { m_bEnableAutoFastUpdates = value; }
        }

        /// <summary>
        /// Get/Set a flag indicating whether to automatically run in 
        /// full screen or not
        /// </summary>
        public bool EnableAutoFullScreen
        {
            get { return m_bEnableAutoFullScreen; }
            set { m_bEnableAutoFullScreen = value; }
        }

        /// <summary>
        /// Get/Set a flag indicating whether to automatically hide the menu
        /// </summary>
        public bool EnableAutoHideMenu
        {
            get { return m_bEnableAutoHideMenu; }
            set { m_bEnableAutoHideMenu = value; }
        }

        public bool EnableAVCManualStart
        {
            get { return m_bEnableAVCManualStart; }
            set { m_bEnableAVCManualStart = value; }
        }

        public bool EnableAVCRecovery
        {
            get { return m_bEnableAVCRecovery; }
            set { m_bEnableAVCRecovery = value; }
        }

        // Client logging configuration
        public string AVCLogFile
        {
            get { return m_sLogFile; }
            set { m_sLogFile = value; }
        }

        public onexcui.Log.LEVEL AVCLogLevel
        {
            get { return m_eLogLevel; }
            set { m_eLogLevel = value; }
        }

        /// <summary>
        /// Get the version of this object.
        /// </summary>
        public string ClientVersion
        {
            get
            {
                // The version of the assembly containing this class, not necessarily that of the
                // host executable.
                Assembly thisasm = Assembly.GetExecutingAssembly();
                return thisasm.GetName().Version.ToString();
            }
        }

        

        public bool MaintainAspectRatio
        {
            get { return m_bMaintainAspectRatio; }
            set { m_bMaintainAspectRatio = value; }
        }

        #endregion
       
        protected override void InitializeDefaults()
        {
            try
            {
                // The base defaults are loaded first, then each client value below overrides its
                // property only when its registry value exists. A missing value keeps the current
                // value.
                base.InitializeDefaults();

                    object orob = m_AVCClienthklm.GetValue(sSTANDALONE_MODE_KEY);
                    if(orob != null)
                    {
                        try
                        {
                            // Booleans are read from strings such as "True". A parse failure is
                            // logged and the previous value kept.
                            EnableStandAloneMode = Boolean.Parse((string) orob);
                        }
                        catch(Exception e)
                        {
                            LogException(e);
                        }
                    }

                    orob = m_AVCClienthklm.GetValue(sSTANDALONE_PORT_KEY);
                    if(orob != null)
                    {
                        // An unguarded cast that works for the DWORD written by SaveClientData. A
                        // value of another kind throws to the outer catch, which skips every later
                        // setting and UpdateAVCValues.
                        StandAloneListenPort = (int) orob;
                    }
                
                orob = m_AVCClienthklm.GetValue(sVIDEO_OVERRIDE_INT_KEY);
                if(orob != null)
                {
                    try
                    {
                        OverrideVideoInterface = IPAddress.Parse((string) orob);
                    }
                    catch(Exception e)
                    {
                        LogException(e);
                        // An unparsable address falls back to IPAddress.None.
                        OverrideVideoInterface = IPAddress.None;
                    }
                }
                // Runs even when the value is absent, so the current interface, default or loaded,
                // is always checked. A failed check resets it to IPAddress.None.
                if(!VerifyInterface(OverrideVideoInterface))
                {
                    OverrideVideoInterface = IPAddress.None;
                }

                
                orob = m_AVCClienthklm.GetValue(sSIG_IP_KEY);
                if(orob != null)
                {
                    try
                    {
                        SignalingListenIP = IPAddress.Parse((string) orob);
                    }
                    catch(Exception e)
                    {
                        LogException(e);
                    }
                }
               
                orob = m_AVCClienthklm.GetValue(sSIG_PORT_KEY);
                if(orob != null)
                {
                    SignalingListenPort = (int) orob;
                }
            
                orob = m_AVCClienthklm.GetValue(sMANUAL_START_KEY);
                if(orob != null)
                {
                    try
                    {
                        EnableAVCManualStart = Boolean.Parse((string) orob);
                    }
                    catch(Exception e)
                    {
                        LogException(e);
                    }
                }

                // The path and name are concatenated directly, giving e.g. GetLogPath() + "AVC-" +
                // product name + LOG_FILE_EXTENSION.
                LogFileName = GetLogPath() + GetLogFileName();
                orob = m_AVCClienthklm.GetValue(sLOG_LEVEL_KEY);
                if(orob != null)
                {
                    try
                    {
                        // Case-insensitive, and it matches the enum name SaveClientData writes
                        // through ToString.
                        LogLevel = (onexcui.Log.LEVEL) Enum.Parse(typeof(onexcui.Log.LEVEL),
                            (string) orob, true);
                    }
                    catch(Exception e)
                    {
                        LogException(e);
                    }
                }

                orob = m_AVCClienthklm.GetValue(sLOG_SELECTED_CATEGORIES_KEY);
                if(orob != null)
                {
                    try
                    {
                        string sval = (string) orob;
                        // The save format is "A,B," with a trailing comma. The split gives "A",
                        // "B" and "", and the empty piece is skipped. One unknown name throws
                        // before the assignment, so the previous SelectedLogCategories stays in
                        // place.
                        string[] svals = sval.Split(',');
                        System.Collections.Generic.List<etAVCLogCat> lcs = new System.Collections.Generic.List<etAVCLogCat>(); //CQ00027022 Need to use string[] and not object
                        foreach(string sss in svals)
                        {
                            if(sss.Length > 0)
                            {
                                lcs.Add((etAVCLogCat) Enum.Parse(typeof(etAVCLogCat), sss));
                            }
                        }

                        SelectedLogCategories = lcs;
                    }
                    catch(Exception e)
                    {
                        LogException(e);
                    }
                }

                orob = m_AVCClienthklm.GetValue(sMAX_LOGFILE_SIZE_KEY);
                if(orob != null)
                {
                    MaxLogFileSize = (int) orob;
                }
                else
                {
                    // A missing value means a size of 10.
                    MaxLogFileSize = 10;
                }

                orob = m_AVCClienthklm.GetValue(sPREFERRED_CAMERA_KEY);
                if(orob != null)
                {
                    PreferredCamera = (string) orob;
                }
                else
                {
                    // A missing value selects automatic camera choice.
                    PreferredCamera = AUTO_CAMERA_STRING;
                }

                orob = m_AVCClienthklm.GetValue(sAVC_EXE_KEY);
                if(orob != null)
                {
                    // A stored path replaces the one FindAVCExe found in the constructor, and is
                    // not checked for existence here.
                    AVCExecutable = (string) orob;
                }

                orob = m_AVCClienthklm.GetValue(sAUTO_FASTUPDATES_KEY);
                if(orob != null)
                {
                    try
                    {
                        EnableAutoFastUpdates = Boolean.Parse((string) orob);
                    }
                    catch(Exception e)
                    {
                        LogException(e);
                    }

                }

                orob = m_AVCClienthklm.GetValue(sAUTO_FULLSCREEN_KEY);
                if(orob != null)
                {
                    try
                    {
                        EnableAutoFullScreen = Boolean.Parse((string) orob);
                    }
                    catch(Exception e)
                    {
                        LogException(e);
                    }

                }

                orob = m_AVCClienthklm.GetValue(sAUTO_HIDE_MENU_KEY);
                if(orob != null)
                {
                    try
                    {
                        EnableAutoHideMenu = Boolean.Parse((string) orob);
                    }
                    catch(Exception e)
                    {
                        LogException(e);
                    }
                }

                orob = m_AVCClienthklm.GetValue(sMAINTAIN_ASPECT_RATIO_KEY);
                if(orob != null)
                {
                    try
                    {
                        MaintainAspectRatio = Boolean.Parse((string) orob);
                    }
                    catch(Exception e)
                    {
                        LogException(e);
                    }
                }

                orob = m_AVCClienthklm.GetValue(sENABLE_AVC_RECOVERY_KEY);
                if(orob != null)
                {
                    try
                    {
                        EnableAVCRecovery = Boolean.Parse((string) orob);
                    }
                    catch(Exception e)
                    {
                        LogException(e);
                    }
                }

                orob = m_AVCClienthklm.GetValue(sDISABLE_SCREENSAVER_KEY);
                if (orob != null)
                {
                    try
                    {
                        DisableScreenSaver = Boolean.Parse((string)orob);
                    }
                    catch (Exception e)
                    {
                        // Unlike the other booleans, a bad value here forces false instead of
                        // keeping the prior setting.
                        DisableScreenSaver = false;
                        LogException(e);
                    }
                }

                // Reached only if nothing above escaped to the outer catch.
                UpdateAVCValues();
                
            }
            catch(Exception e)
            {
                LogException(e);
            }
        }

        /// <summary>
        /// Reads from the AVC key, not the client key. CreateSubKey creates the key if it is
        /// absent. If no port is stored the value defaults to 10001. This key is closed after use.
        /// </summary>
        public void UpdateAVCValues()
        {
            //Get values that are local to this PC after the AVC.exe
            //has ran at least once... so can be sure the
            //values have been populated.
            RegistryKey AVCClienthklm = m_hklm.CreateSubKey(REGKEY_BASE + REGKEY_AVC);
            object orob = AVCClienthklm.GetValue(sAVC_LISTEN_PORT_KEY);
            if(orob != null)
            {
                AVCListenPort = (int) orob;
            }
            else
            {
                AVCListenPort = 10001;
            }
            AVCClienthklm.Close();

        }

        /// <summary>
        /// Base data first, then every client setting is written unconditionally.
        /// RegistryKey.SetValue stores an Int32 as DWORD and other objects as strings via ToString,
        /// so booleans become "True" or "False" for Boolean.Parse on load.
        /// </summary>
        public override void SaveClientData()
        {
            //CQ00025189 Save only what you got
            base.SaveClientData();

            m_AVCClienthklm.SetValue(sSIG_IP_KEY, SignalingListenIP.ToString());
            m_AVCClienthklm.SetValue(sSIG_PORT_KEY, SignalingListenPort);
            m_AVCClienthklm.SetValue(sVIDEO_OVERRIDE_INT_KEY, OverrideVideoInterface.ToString());
            m_AVCClienthklm.SetValue(sMANUAL_START_KEY, EnableAVCManualStart);
            m_AVCClienthklm.SetValue(sSTANDALONE_MODE_KEY, EnableStandAloneMode);
            m_AVCClienthklm.SetValue(sSTANDALONE_PORT_KEY, StandAloneListenPort);
            m_AVCClienthklm.SetValue(sAUTO_FASTUPDATES_KEY, EnableAutoFastUpdates);
            m_AVCClienthklm.SetValue(sAVC_EXE_KEY, AVCExecutable);
            m_AVCClienthklm.SetValue(sAUTO_FULLSCREEN_KEY, EnableAutoFullScreen);
            m_AVCClienthklm.SetValue(sAUTO_HIDE_MENU_KEY, EnableAutoHideMenu);
            m_AVCClienthklm.SetValue(sLOG_LEVEL_KEY, LogLevel);
            m_AVCClienthklm.SetValue(sMAX_LOGFILE_SIZE_KEY, MaxLogFileSize);
            //CQ00027022 Need to use "," when saving as will break when back in on one string with spaces
            System.Text.StringBuilder sbt = new System.Text.StringBuilder();
            // With a null list an empty string is saved. On load it splits to one empty piece that
            // is skipped, so an empty list is assigned.
            if(SelectedLogCategories != null)
            {
                foreach(etAVCLogCat etc in SelectedLogCategories)
                {
                    sbt.Append(etc.ToString());
                    sbt.Append(',');
                }
            }

            m_AVCClienthklm.SetValue(sLOG_SELECTED_CATEGORIES_KEY, sbt.ToString());
            m_AVCClienthklm.SetValue(sPREFERRED_CAMERA_KEY, PreferredCamera);
            m_AVCClienthklm.SetValue(sMAINTAIN_ASPECT_RATIO_KEY, MaintainAspectRatio);
            m_AVCClienthklm.SetValue(sENABLE_AVC_RECOVERY_KEY, EnableAVCRecovery);
            m_AVCClienthklm.SetValue(sDISABLE_SCREENSAVER_KEY, DisableScreenSaver);
        }

        public override string GetLogFileName()
        {
            // Combines the product name with the shared extension, e.g. "AVC-" + m_sProductName +
            // LOG_FILE_EXTENSION.
            return "AVC-" + m_sProductName + LOG_FILE_EXTENSION;
        }

        /// <summary>
        /// Tries the current m_sAVCExe, then the installation path, then a search starting from the
        /// installation path or the running executable. The found path is stored and returned, and
        /// any exception yields "".
        /// </summary>
        private string FindAVCExe()
        {
            try
            {
                // A relative value such as the default "AVC.exe" is resolved by File.Exists
                // against the current working directory.
                if(!m_sAVCExe.Equals("") && File.Exists(m_sAVCExe))
                {
                    return m_sAVCExe;
                }

                string sStartDir;
                string sPath = GetInstallationPath();
                if(sPath != "")
                {
                    // Joined by plain concatenation, so the installation path needs a trailing
                    // separator.
                    m_sAVCExe = sPath + sAVC_EXEC_BASE + sEXEC_SUFFIX;
                    if(File.Exists(m_sAVCExe))
                    {
                        return m_sAVCExe;
                    }
                    else
                    {
                        sStartDir = sPath;
                    }
                }
                else
                {
                    // Application.ExecutablePath includes the executable's file name, not only its
                    // folder.
                    sStartDir = System.Windows.Forms.Application.ExecutablePath;
                }

                // Whatever the search returns becomes m_sAVCExe, including when no file was found.
                m_sAVCExe = Utils.FindAppicationPath(sAVC_EXEC_BASE + sEXEC_SUFFIX, sStartDir, sAVC_EXEC_BASE);

                return m_sAVCExe;
            }
            catch(Exception e)
            {
                LogException(e);
                // The constructor stores this empty string as the executable path.
                return "";
            }
        }
    }
}
