/*
 * Writes formatted log lines through one ILogFile, filtering by a list of categories and by
 * severity level. The category lists and the log file are static, so every Logger with the same T
 * shares them, while each instance adds its own default category and class name. Each LogX method
 * maps to a LEVEL and goes through Write, which applies the filter, except LogException, which
 * always writes. Initialize and Terminate start and stop the shared log file.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace onexcui.Log
{
    /// <summary>
    /// Logger that writes messages based upon a log level and log category.
    /// Use it by creating an instance and calling the Log methods.
    /// A message is written when its category is one of the selected
    /// categories or when its level is error or more severe.
    /// </summary>
    public class Logger<T>
    {
        /// <summary>
        /// Static fields of a generic class exist once per type argument, so
        /// Logger&lt;etAVCLogCat&gt; has its own LogFile instance, separate from any other T.
        /// </summary>
        public static readonly ILogFile LogFileInstance = new LogFile();

        /// <summary>
        /// This list is filled from Enum.GetValues, so T must be an enum. Any other T makes the
        /// type initializer throw on first use.
        /// </summary>
        private static List<T> m_AvailableCategories = new List<T>((T[])Enum.GetValues(typeof(T)));
        private static List<T> m_SelectedCategories = new List<T>();

        internal static readonly object syncLock = new object();
        public static List<T> AvailableLogCategories
        {
            get
            {
                lock (syncLock)
                {
                    return m_AvailableCategories;
                }
            }
        }
        /// <summary>
        /// The lock guards only reading or swapping the reference. Callers get the live list, so
        /// adding to it or removing from it changes filtering at once.
        /// </summary>
        public static List<T> SelectedLogCategories
        {
            get
            {
                lock (syncLock)
                {
                    return m_SelectedCategories;
                }
            }
            set
            {
                lock (syncLock)
                {
                    // Assigning null installs an empty list, which leaves only the level rule to
                    // let messages through.
                    if (null == value)
                    {
                        m_SelectedCategories = new List<T>();
                    }
                    else
                    {
                        m_SelectedCategories = value;
                    }
                }
            }
        }

        public static bool Initialize()
        {
            return LogFileInstance.Start();
        }
        public static bool Terminate()
        {
            return LogFileInstance.Stop();
        }

        private T m_eDefaultCategory = default(T);
        private string m_sClassName = string.Empty;
        public Logger() : this(default(T)) {}
        public Logger(T eDefaultCategory)
        {
            m_eDefaultCategory = eDefaultCategory;
            // GetType gives the runtime class, so a VideoSessionInfo instance tags its lines with
            // VELNOLIA.Core.VideoSessionInfo.
            m_sClassName = this.GetType().FullName; // fully qualify the namespace
        }
        public T DefaultCategory { get { return m_eDefaultCategory; } }
        public void LogDebugH(T eLogCategory, string format, params object[] values)
        {
            // verbose log messages
            Write(LEVEL.DEBUGH, eLogCategory, format, values);
        }
        public void LogDebug(T eLogCategory, string format, params object[] values)
        {
            Write(LEVEL.DEBUG, eLogCategory, format, values);
        }
        public void LogNotice(T eLogCategory, string format, params object[] values)
        {

            Write(LEVEL.NOTICE, eLogCategory, format, values);
        }
        public void LogWarn(T eLogCategory, string format, params object[] values)
        {

            Write(LEVEL.WARNING, eLogCategory, format, values);
        }
        public void LogError(T eLogCategory, string format, params object[] values)
        {

            Write(LEVEL.ERROR, eLogCategory, format, values);
        }
        public void LogCritical(T eLogCategory, string format, params object[] values)
        {

            Write(LEVEL.CRITICAL, eLogCategory, format, values);
        }
        public void LogAlert(T eLogCategory, string format, params object[] values)
        {

            Write(LEVEL.ALERT, eLogCategory, format, values);
        }
        public void LogEmergency(T eLogCategory, string format, params object[] values)
        {

            Write(LEVEL.EMERGENCY, eLogCategory, format, values);
        }
        public void LogException(T eLogCategory, Exception e)
        {
            // TargetSite and StackTrace are null for an exception that was never thrown, so both
            // fall back to empty strings. The message is written at EMERGENCY without the category
            // filter.
            string m_exception = string.Format("{0} Exception:{1} Stack Trace {2}", (null == e.TargetSite) ? string.Empty : e.TargetSite.Name.Trim(), e.Message.Trim(), (null == e.StackTrace) ? string.Empty : e.StackTrace.Trim());
            LogFileInstance.Write(LEVEL.EMERGENCY, eLogCategory.ToString(), m_sClassName, m_exception);
        }
        // an overloaded mechanism that allows you to just log with (LEVEL, format, object[])
        public void LogDebugH(string format, params object[] values)
        {
            this.LogDebugH(m_eDefaultCategory, format, values);
        }
        public void LogDebug(string format, params object[] values)
        {
            this.LogDebug(m_eDefaultCategory, format, values);
        }
        public void LogNotice(string format, params object[] values)
        {
            this.LogNotice(m_eDefaultCategory, format, values);
        }
        public void LogWarn(string format, params object[] values)
        {
            this.LogWarn(m_eDefaultCategory, format, values);
        }
        public void LogError(string format, params object[] values)
        {
            this.LogError(m_eDefaultCategory, format, values);
        }
        public void LogCritical(string format, params object[] values)
        {
            this.LogCritical(m_eDefaultCategory, format, values);
        }
        public void LogAlert(string format, params object[] values)
        {
            this.LogAlert(m_eDefaultCategory, format, values);
        }
        public void LogEmergency(string format, params object[] values)
        {
            this.LogEmergency(m_eDefaultCategory, format, values);
        }
        public void LogException(Exception e)
        {
            this.LogException(m_eDefaultCategory, e);
        }
        private bool IsSelectedCategory(T eLogCategory)
        {
            return SelectedLogCategories.Contains(eLogCategory);
        }
        private void Write(LEVEL eLevel, T eLogCategory, string format, params object[] values)
        {
            // A message passes if its category is selected or its LEVEL compares at or below
            // ERROR. string.Format runs only after this test, so filtered messages are never
            // formatted, and a format string that does not match its values throws here.
            if (IsSelectedCategory(eLogCategory) || eLevel <= LEVEL.ERROR) // log all "unexpected" log level messages
            {
                LogFileInstance.Write(eLevel, eLogCategory.ToString(), m_sClassName, string.Format(format, values));
            }
        }
    }
}
