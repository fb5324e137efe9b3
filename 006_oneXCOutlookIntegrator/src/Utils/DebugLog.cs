using System.IO;

namespace oneXCOutlookIntegrator.Utils
{
    /// <summary>
    /// The add-in's log: one LogFile in the log directory, written at the level Config.LogLevel gives.
    /// Nothing is written before Start.
    /// </summary>
    public static class DebugLog
    {
        private const string LOG_FILE_NAME = "OutlookIntegrator.log";
        private const string LOG_TITLE = "Galdevia Outlook Integrator";

        private static LogFile m_oiLog = new LogFile();

        public static LogFile OI
        {
            get { return m_oiLog; }
        }

        public static bool DebugLoggingEnabled
        {
            get { return m_oiLog.Level >= LogFile.LEVEL.DEBUG; }
        }

        public static void Start(string logDir, string backupDir)
        {
            m_oiLog.Level = Config.LogLevel;
            m_oiLog.Start(Path.Combine(logDir, LOG_FILE_NAME), LOG_TITLE, backupDir);
        }

        public static void Stop()
        {
            m_oiLog.Stop();
        }
    }
}
