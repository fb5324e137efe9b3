/*
 * Keeps the add-in's settings as typed static properties backed by one XML file in the data
 * directory. The static constructor loads that file on first use of any member. Each getter reads
 * its named string through GetValue, parses it, and falls back to a default constant when the
 * entry is missing or can't be parsed. Each setter stores the typed value in its field and writes
 * its string form back through SetValue, which saves the file. Loading another file through
 * Initialize(string) first saves and drops the current one, so later reads come from the new file.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Reflection;
using System.Globalization;

namespace oneXCOutlookIntegrator.Utils
{
    internal static class Config
    {
        /// <summary>
        /// Runs before the first use of any Config member. The static field initializers, including
        /// CONFIG_FILE_NAME and the default-seeded fields, run before this body, so Initialize
        /// already sees the file name set.
        /// </summary>
        static Config()
        {
            Initialize();
        }
        
        /// <summary>
        /// Initialize from default configuration file.
        /// </summary>
        public static void Initialize()
        {
            string sDirectory = Utility.GetDataDirectoryPath();
            // The path is joined by hand with a backslash, so a data directory D gives
            // D\OutlookIntegratorConfig.xml.
            string sPath = sDirectory + "\\" + CONFIG_FILE_NAME;

            Initialize(sPath);
        }

        /// <summary>
        /// Initialize from file passed in.
        /// </summary>
        /// <param name="filePath">Configuration file.</param>
        public static void Initialize(string filePath)
        {
            // Later reads go to the new file. A missing file leaves an empty document, so the
            // getters fall back to their defaults until a setter creates the entries.
            LoadConfigFile(filePath);
        }
        
        public static void Save()
        {
            // ConfigFile.SetValue already writes the file after every change, so this only
            // rewrites the current document. With no file loaded it does nothing.
            SaveConfigFile();
        }
        
        private static void LoadConfigFile(string filePath)
        {
            // Save and release the current configuration file.
            if (m_configFile != null)
            {
                // Writing the old document back first keeps any changes made to it before it is
                // replaced.
                m_configFile.Save();
                m_configFile = null;
            }

            // The result of Load is ignored. A missing or malformed file leaves an empty document
            // rather than stopping initialization, but other IO errors from Load reach the caller.
            m_configFile = new ConfigFile(filePath);

            // Load the configuration file.
            m_configFile.Load();
        }

        private static void SaveConfigFile()
        {
            if (m_configFile != null)
                m_configFile.Save();
        }

        /// <summary>
        /// Returns the value of a parameter from the Config file.
        /// </summary>
        /// <param name="name">The name of the parameter.</param>
        /// <returns> The value if found otherwise null.</returns>
        private static string GetValue(string name)
        {
            // Null here, and for any parameter absent from the file, makes every typed TryParse
            // below fail so that its default applies.
            string result = null;

            if (m_configFile != null)
                result = m_configFile.GetValue(name);

            return result;
        }

        /// <summary>
        /// Sets the specified parameter with the passed value.
        /// </summary>        
        /// <param name="name">The name of the parameter.</param>
        /// <param name="value">The value of the parameter.</param>
        private static void SetValue(string name, string value)
        {
            // Each call saves the whole file to disk through ConfigFile.SetValue. With no file
            // loaded, the value lives only in the field the caller already set.
            if (m_configFile != null)
                m_configFile.SetValue(name, value);
        }

        //
        // PARAMETERS PULLED FROM CONFIG FILE
        //

        public static LogFile.LEVEL LogLevel
        {
            get
            {
                // The file is read whenever m_bLogLevelInitialized is false. The level is stored
                // as the enum's integer. If the entry is missing or not a number, m_logLevel keeps
                // whatever it held before (starting at ERROR) instead of being reset.
                if (!m_bLogLevelInitialized)
                {
                    string value = GetValue(PARAM_LOG_LEVEL);
                    int checkResult = -1;
                    if (int.TryParse(value, out checkResult))
                        m_logLevel = (LogFile.LEVEL)checkResult;
                }
                return m_logLevel;
            }
            set
            {
                m_logLevel = value;
                // Writes the integer, not the enum name, so that int.TryParse in the getter can
                // read it back.
                SetValue(PARAM_LOG_LEVEL, ((int)m_logLevel ).ToString());
            }
        }

        public static bool JournalIncoming
        {
            get
            {
                if (!m_bJournIncInitialized)
                {
                    string value = GetValue(PARAM_JOURNAL_INCOMING);
                    // bool.TryParse accepts True or False in any letter case, which matches what
                    // value.ToString() writes. On failure it sets the out field to false, so the
                    // default has to be assigned afterwards.
                    if (!bool.TryParse(value, out m_bJournalIncoming))
                        m_bJournalIncoming = DEFAULT_JOURNAL_INCOMING;
                }
                return m_bJournalIncoming;
            }
            set
            {
                m_bJournalIncoming = value;
                SetValue(PARAM_JOURNAL_INCOMING, value.ToString());
            }
        }

        public static bool JournalOutgoing
        {
            get
            {
                if (!m_bJournOutInitialized)
                {
                    string value = GetValue(PARAM_JOURNAL_OUTGOING);
                    // As with JournalIncoming, a failed parse leaves false in the field, so the
                    // default of true is put back here.
                    if (!bool.TryParse(value, out m_bJournalOutgoing))
                        m_bJournalOutgoing = DEFAULT_JOURNAL_OUTGOING;
                }
                return m_bJournalOutgoing;
            }
            set
            {
                m_bJournalOutgoing = value;
                SetValue(PARAM_JOURNAL_OUTGOING, value.ToString());
            }
        }
              
        public static bool ShowCallToast
        {
            get
            {
                if (!m_bShowCallToastInitialized)
                {
                    string value = GetValue(PARAM_SHOW_CALL_TOAST);
                    // A missing or unreadable entry gives true, not the false that TryParse leaves
                    // behind.
                    if (!bool.TryParse(value, out m_bShowCallToast))
                        m_bShowCallToast = DEFAULT_SHOW_CALL_TOAST;
                }

                return m_bShowCallToast;
            }
            set
            {
                m_bShowCallToast = value;
                SetValue(PARAM_SHOW_CALL_TOAST, value.ToString());
            }
        }

        public static int CallToastDuration
        {
            get
            {
                if (!m_bCallToastDurationInitialized)
                {
                    string value = GetValue(PARAM_CALL_TOAST_DURATION);
                    // A failed int.TryParse zeroes the field, so the default of 15 is restored
                    // here. No range check is applied, so a stored 0 or negative number is
                    // returned as is.
                    if (!int.TryParse(value, out m_callToastDuration))
                        m_callToastDuration = DEFAULT_CALL_TOAST_DURATION;
                }

                return m_callToastDuration;
            }
            set
            {
                m_callToastDuration = value;
                SetValue(PARAM_CALL_TOAST_DURATION, value.ToString());
            }
        }

        public static bool ShowContactPopup
        {
            get
            {
                if (!m_bShowContactPopupInitialized)
                {
                    string value = GetValue(PARAM_SHOW_CONTACT_POPUP);
                    if (!bool.TryParse(value, out m_bShowContactPopup))
                        m_bShowContactPopup = DEFAULT_SHOW_CONTACT_POPUP;
                }

                return m_bShowContactPopup;
            }
            set
            {
                m_bShowContactPopup = value;
                SetValue(PARAM_SHOW_CONTACT_POPUP, value.ToString());
            }
        }

        public static bool UseBestMatchContact
        {
            get
            {
                if (!m_bUseBestMatchContactInitialized)
                {
                    string value = GetValue(PARAM_USE_BEST_MATCH);
                    if (!bool.TryParse(value, out m_bUseBestMatchContact))
                        m_bUseBestMatchContact = DEFAULT_USE_BEST_MATCH_CONTACT;
                }

                return m_bUseBestMatchContact;
            }
            set
            {
                m_bUseBestMatchContact = value;
                SetValue(PARAM_USE_BEST_MATCH, value.ToString());
            }
        }

        public static int MinDigitsToMatch
        {
            get
            {
                if (!m_bMinDigitsToMatchInitialized)
                {
                    string value = GetValue(PARAM_MIN_DIGITS_TO_MATCH);
                    // A failed parse gives the default of 4. Any stored integer, including 0 or a
                    // negative one, is returned unchecked.
                    if (!int.TryParse(value, out m_minDigitsToMatch))
                        m_minDigitsToMatch = DEFAULT_MIN_DIGITS_TO_MATCH;
                }

                return m_minDigitsToMatch;
            }
            set
            {
                m_minDigitsToMatch = value;
                SetValue(PARAM_MIN_DIGITS_TO_MATCH, value.ToString());
            }
        }

        public static DateTime LastIndex
        {
            get
            {
                if (!m_bLastIndexIntialized)
                {
                    // Parsed with the invariant culture to match the setter, so the stored text
                    // reads the same under any machine locale. A missing or unreadable entry
                    // yields DateTime.Now at the moment of the read, not a stored time.
                    if(!DateTime.TryParse(GetValue(PARAM_LAST_INDEX), CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.None, out m_lastIndex))
                        m_lastIndex = DateTime.Now;
                }
                return m_lastIndex;
            }
            set
            {
                m_lastIndex = value;
                // The invariant general pattern writes month/day/year and hours:minutes:seconds
                // only, so fractions of a second are lost on the round trip through the file.
                SetValue(PARAM_LAST_INDEX, value.ToString(CultureInfo.InvariantCulture.DateTimeFormat));
            }
        }

        public static int ReIndexDuration
        {
            get
            {
                if (!m_bReIndexDurationInitialized)
                {
                    string value = GetValue(PARAM_REINDEX_DURATION);
                    if (!int.TryParse(value, out m_reIndexDuration))
                        m_reIndexDuration = DEFAULT_REINDEX_DURATION;
                }
                return m_reIndexDuration;
            }
            set
            {
                m_reIndexDuration = value;
                SetValue(PARAM_REINDEX_DURATION, value.ToString());
                // Restarts the contact reindex timer after the value is stored, so setting this
                // property also depends on ContactManager.Instance being available.
                ContactManager.Instance.StartReIndexTimer();
            }
        }      
        #region Constants

        //
        // Configuration file location retrieval information
        //
        const string m_sHelpFile = "IntegratorforOutlook.chm";        
        private const string PARAM_APPLICATION_VERSION = "ApplicationVersion";
        private const string OUTLOOK_INTEGRATOR_VERSION = "R6.0000-GA-22372";
        
        public static string ApplicationPath
        {
            get
            {
                // Full path of the add-in assembly file. HelpFile uses it to place the help file
                // next to it.
                return Assembly.GetExecutingAssembly().Location;
            }
        }

        public static string HelpFile
        {
            get
            {
                string path = ApplicationPath;
                // An assembly at X\Addin\x.dll gives X\Addin\IntegratorforOutlook.chm. For a root
                // path GetDirectoryName returns null and the whole path is kept. An empty path
                // yields just \IntegratorforOutlook.chm.
                if (!string.IsNullOrEmpty(path))
                    path = Path.GetDirectoryName(path) ?? path;
                return path + "\\" + m_sHelpFile;
            }
        }

        public static string ApplicationVersion
        {
            get
            {
                if (!m_bAppVersionInitialized)
                {
                    string value = GetValue(PARAM_APPLICATION_VERSION);
                    // Only a missing entry keeps the previous value, which starts at 0.0.0.0. Any
                    // stored text, even an empty string, is returned as is.
                    if (value != null)
                        m_sAppVersion = value;
                }

                return m_sAppVersion;
            }
            set
            {
                m_sAppVersion = value;
                // Stored exactly as given, with no parsing or format check.
                SetValue(PARAM_APPLICATION_VERSION, value);
            }
        }

        /// <summary>
        /// Fixed in code and never read from or written to the file, unlike ApplicationVersion.
        /// </summary>
        public static string OutlookIntegratorVersion
        {
            get { return OUTLOOK_INTEGRATOR_VERSION; }
        }

        //
        // Default values
        //
        private const bool DEFAULT_JOURNAL_INCOMING = true;
        private const bool DEFAULT_JOURNAL_OUTGOING = true;
        private const bool DEFAULT_SHOW_CALL_TOAST = true;
        private const int DEFAULT_CALL_TOAST_DURATION = 15;
        private const bool DEFAULT_SHOW_CONTACT_POPUP = false;
        private const bool DEFAULT_USE_BEST_MATCH_CONTACT = true;
        private const int DEFAULT_MIN_DIGITS_TO_MATCH = 4;
        private const int DEFAULT_REINDEX_DURATION = 10;
        private const string DEFAULT_APPLICATION_VERSION = "0.0.0.0";

        //
        // Configuration file name
        //
        private static string CONFIG_FILE_NAME = "OutlookIntegratorConfig.xml";

        //
        // Configuration file object
        //
        private static ConfigFile m_configFile = null;

        //
        // Configuration parameters
        //
        private static string PARAM_LOG_LEVEL = "LogLevel";
        /// <summary>
        /// Starting value for LogLevel, kept whenever the file has no usable LogLevel entry.
        /// </summary>
        private static LogFile.LEVEL m_logLevel = LogFile.LEVEL.ERROR;
        private static bool m_bLogLevelInitialized = false;

        private static string PARAM_JOURNAL_INCOMING = "JournalIncoming";
        /// <summary>
        /// Each setting pairs a key name, a cached value seeded with its default, and a flag that
        /// decides whether the getter reads the file.
        /// </summary>
        private static bool m_bJournalIncoming = DEFAULT_JOURNAL_INCOMING;
        private static bool m_bJournIncInitialized = false;

        private static string PARAM_JOURNAL_OUTGOING = "JournalOutgoing";
        private static bool m_bJournalOutgoing = DEFAULT_JOURNAL_OUTGOING;
        private static bool m_bJournOutInitialized = false;

        public static string PARAM_SHOW_CALL_TOAST = "ShowCallToast";
        public static bool m_bShowCallToast = DEFAULT_SHOW_CALL_TOAST;
        public static bool m_bShowCallToastInitialized = false;

        private static string PARAM_CALL_TOAST_DURATION = "CallToastDuration";
        private static int m_callToastDuration = DEFAULT_CALL_TOAST_DURATION;
        private static bool m_bCallToastDurationInitialized = false;

        private const string PARAM_SHOW_CONTACT_POPUP = "ShowContactPopup";
        private static bool m_bShowContactPopup = DEFAULT_SHOW_CONTACT_POPUP;
        private static bool m_bShowContactPopupInitialized = false;

        private static string PARAM_USE_BEST_MATCH = "UseBestMatchContact";
        private static bool m_bUseBestMatchContact = DEFAULT_USE_BEST_MATCH_CONTACT;
        private static bool m_bUseBestMatchContactInitialized = false;

        private static string PARAM_MIN_DIGITS_TO_MATCH = "MinDigitsToMatch";
        private static int m_minDigitsToMatch = DEFAULT_MIN_DIGITS_TO_MATCH;
        private static bool m_bMinDigitsToMatchInitialized = false;

        private const string PARAM_LAST_INDEX = "LastIndex";
        /// <summary>
        /// Seeded with the time the class is first loaded. The getter replaces it with the current
        /// time whenever the stored entry can't be parsed.
        /// </summary>
        private static DateTime m_lastIndex = DateTime.Now;
        private static bool m_bLastIndexIntialized = false;

        private const string PARAM_REINDEX_DURATION = "ReIndexDuration";
        private static int m_reIndexDuration = DEFAULT_REINDEX_DURATION;
        private static bool m_bReIndexDurationInitialized = false;

        private static string m_sAppVersion = DEFAULT_APPLICATION_VERSION;
        private static bool m_bAppVersionInitialized = false;
        #endregion
    }
}
