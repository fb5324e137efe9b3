/*
 * Gives application code typed, category-filtered logging methods that format a message and hand
 * it to a shared LogFile. Each Log method fixes a LEVEL and funnels into the private Write. Write
 * drops the entry unless its category is selected or its level is ERROR or more severe, and
 * LogFile then applies its own level filter. Static state (the LogFile instance, the category
 * lists and the lock) exists once per closed generic type, so Logger<A> and Logger<B> hold
 * separate LogFile instances. Initialize and Terminate start and stop that instance, and its
 * FilePrefix must be set before Initialize.
 */
using System;
using System.Collections.Generic;

namespace MelvaTo
{
    /// <summary>
    /// Used to log messages throughout the application. This is not thread safe.
    /// </summary>
    /// <typeparam name="T">Typically an enum. For example, <c>Logger&lt;MyLogCategoryEnum&gt; log = new Logger&lt;MyLogCategoryEnum&gt;(MyLogCategoryEnum.General);</c></typeparam>
    public class Logger<T>
    {
        /// <summary>
        /// default(T) of an enum is its zero value, which becomes the category used by the
        /// overloads that take no category argument.
        /// </summary>
        public Logger() : this(default(T)) { }
        public Logger(T eDefaultCategory)
        {
            m_eDefaultCategory = eDefaultCategory;
            // This is the logger's own runtime type name, not the caller's. LogFile replaces it
            // with the caller's type and method when IsCallingMethodNameLogged is set, which is
            // its default.
            m_sClassName = GetType().FullName;
        }

        public T DefaultCategory { get { return m_eDefaultCategory; } }

        /// <summary>
        /// Global instance of the LogFile. See the <see cref="ILogFile"/> interface for more details on the capabilities of LogFileer.LogFileInstance.
        /// </summary>
        public static readonly ILogFile LogFileInstance = new LogFile();

        /// <summary>
        /// Used to get the complete list of log categories that can be (but may typcailly not be) logged. 
        /// </summary>
        public static List<T> AvailableLogCategories { get { lock (syncLock) { return m_AvailableCategories; } } }

        /// <summary>
        /// Enum.GetValues requires T to be an enum type. For any other T this initializer throws,
        /// which makes the whole Logger&lt;T&gt; type unusable.
        /// </summary>
        private static List<T> m_AvailableCategories = new List<T>((T[])Enum.GetValues(typeof(T)));

        /// <summary>
        /// Used to get (or set) the current list of logging categories. Call m_Logger.SelectedCategories.Add(MyLogEnum.BLAH) to turn on (or off) logging for the "BLAH" category
        /// </summary>
        public static List<T> SelectedLogCategories
        {
            get
            {
                List<T> list;
                // The lock covers only reading and replacing the list reference. The returned list
                // is the live one, so adding or removing categories on it changes filtering at
                // once, without synchronization.
                lock (syncLock) { list = m_SelectedCategories; }
                return list;
            }
            set
            {
                lock (syncLock)
                {
                    // Assigning null clears the selection instead of storing null, so
                    // IsSelectedCategory can always call Contains.
                    if (value == null) m_SelectedCategories = new List<T>();
                    else m_SelectedCategories = value;
                }
            }
        }

        /// <summary>
        /// Starts empty, so only ERROR and more severe entries are written until categories are
        /// selected.
        /// </summary>
        private static List<T> m_SelectedCategories = new List<T>();

        /// <summary>
        /// Opens the file described by LogFileInstance's properties. It returns false, and writes a
        /// fatal note, when FilePrefix is unset or the file cannot be opened.
        /// </summary>
        public static bool Initialize() { return LogFileInstance.Start(); }

        public static bool Terminate() { return LogFileInstance.Stop(); }

        #region Core Interface Funcitons: LogDebug, LogNotice, LogWarn, LogError, LogException

        /// <summary>
        /// Each of these fixes one LEVEL and goes through Write, so both the category filter and
        /// the level filter apply.
        /// </summary>
        public void LogDebugH(T eLogCategory, string format, params object[] values) { Write(LEVEL.DEBUGH, eLogCategory, format, values); }
        public void LogDebug(T eLogCategory, string format, params object[] values) { Write(LEVEL.DEBUG, eLogCategory, format, values); }
        public void LogNotice(T eLogCategory, string format, params object[] values) { Write(LEVEL.NOTICE, eLogCategory, format, values); }
        public void LogWarn(T eLogCategory, string format, params object[] values) { Write(LEVEL.WARNING, eLogCategory, format, values); }
        public void LogError(T eLogCategory, string format, params object[] values) { Write(LEVEL.ERROR, eLogCategory, format, values); }
        public void LogCritical(T eLogCategory, string format, params object[] values) { Write(LEVEL.CRITICAL, eLogCategory, format, values); }
        public void LogAlert(T eLogCategory, string format, params object[] values) { Write(LEVEL.ALERT, eLogCategory, format, values); }
        public void LogEmergency(T eLogCategory, string format, params object[] values) { Write(LEVEL.EMERGENCY, eLogCategory, format, values); }

        public void LogException(T eLogCategory, Exception e)
        {
            // TargetSite and StackTrace may be null, so they are replaced with empty text before
            // trimming.
            string sMsg = string.Format("{0} Exception:{1} Stack Trace {2}",
                e.TargetSite != null ? e.TargetSite.Name.Trim() : string.Empty, e.Message.Trim(), (e.StackTrace ?? string.Empty).Trim());
            // Bypasses the category filter and uses EMERGENCY, which passes LogFile's level check
            // at every defined LEVEL. When this is called directly, the call stack is one frame
            // shorter than for the Log methods, so LogFile's caller lookup lands one frame further
            // up.
            LogFileInstance.Write(LEVEL.EMERGENCY, eLogCategory.ToString(), m_sClassName, sMsg);
        }

        #endregion

        #region Overloaded Interface Functions that utilize the Default Logging Category

        /// <summary>
        /// These match the methods above with the category fixed to the constructor's default. Each
        /// adds a stack frame, so LogFile's caller lookup lands on this overload rather than on the
        /// application code.
        /// </summary>
        public void LogDebugH(string format, params object[] values) { LogDebugH(m_eDefaultCategory, format, values); }
        public void LogDebug(string format, params object[] values) { LogDebug(m_eDefaultCategory, format, values); }
        public void LogNotice(string format, params object[] values) { LogNotice(m_eDefaultCategory, format, values); }
        public void LogWarn(string format, params object[] values) { LogWarn(m_eDefaultCategory, format, values); }
        public void LogError(string format, params object[] values) { LogError(m_eDefaultCategory, format, values); }
        public void LogCritical(string format, params object[] values) { LogCritical(m_eDefaultCategory, format, values); }
        public void LogAlert(string format, params object[] values) { LogAlert(m_eDefaultCategory, format, values); }
        public void LogEmergency(string format, params object[] values) { LogEmergency(m_eDefaultCategory, format, values); }

        /// <summary>
        /// Through this overload the extra frame makes LogFile's caller lookup land on the
        /// application code that called it.
        /// </summary>
        public void LogException(Exception e) { LogException(m_eDefaultCategory, e); }

        #endregion

        private T m_eDefaultCategory = default(T);
        private string m_sClassName = string.Empty;

        internal static readonly object syncLock = new object();

        private bool IsSelectedCategory(T eLogCategory) { return SelectedLogCategories.Contains(eLogCategory); }

        private void Write(LEVEL eLevel, T eLogCategory, string format, params object[] values)
        {
            // ERROR (3) and more severe levels ignore the category selection. For example, LogWarn
            // on an unselected category is dropped here, while LogError on it reaches LogFile.
            // string.Format runs only for entries that pass.
            if (IsSelectedCategory(eLogCategory) || eLevel <= LEVEL.ERROR)
                LogFileInstance.Write(eLevel, eLogCategory.ToString(), m_sClassName, string.Format(format, values));
        }
    }
}
