/*
 * Category-filtered logging over an ILogFile, where T is expected to be an enum whose values name
 * the categories. Each instance keeps a default category and its runtime class name. The overloads
 * without a category pass the default, and every level method funnels into Write, which drops a
 * message unless its category is selected or its level number is low enough. Exceptions bypass
 * Write and go straight to the file. Static state, the log file included, exists once per closed
 * type T, and Initialize and Terminate start and stop that file.
 */
using System;
using System.Collections.Generic;

namespace onexcui.Log
{
    public class Logger <T>
    {
        /// <summary>
        /// Static in a generic class, so Logger&lt;A&gt; and Logger&lt;B&gt; each create their own
        /// LogFile.
        /// </summary>
        public readonly static ILogFile LogFileInstance = new LogFile();

        /// <summary>
        /// Enum.GetValues throws when T is not an enum, so a non-enum T fails as soon as the static
        /// fields initialise.
        /// </summary>
        static private List<T> m_AvailableCategories = new List<T>(Enum.GetValues(typeof(T)) as T[]);
        /// <summary>
        /// Starts empty, so until categories are selected, only messages that pass Write's level
        /// threshold are logged.
        /// </summary>
        static private List<T> m_SelectedCategories = new List<T>() ;

        public static List<T> AvailableLogCategories
        {
            get
            {
                List<T> availableLogCategories;
                lock (syncLock)
                {
                    // Hands out the shared list itself; the lock covers only reading the
                    // reference, not later use of the list.
                    availableLogCategories = m_AvailableCategories;
                }
                return availableLogCategories;
            }
        }

        /// <summary>Get/set the logs that should be output to the log file. Setting SelectedLogCategories to null will clear the selected log categories.</summary>
        public static List<T> SelectedLogCategories 
        { 
            set
            {
                lock (syncLock)
                {
                    if (value == null)
                    {
                        m_SelectedCategories = new List<T>();
                    }
                    else
                    {
                        // The caller's list is stored by reference, so later edits the caller
                        // makes to it change the filtering directly.
                        m_SelectedCategories = value;
                    }
                }
            }
            get
            {
                List<T> selectedSelectedCategories;
                lock (syncLock)
                {
                    selectedSelectedCategories = m_SelectedCategories;
                }
                return selectedSelectedCategories;
            }
        }

        // The lock object for protecting shared variables in the class.
        internal readonly static object syncLock = new Object();            

        /// <summary>
        /// Starts this T's shared log file and returns the result Start reports.
        /// </summary>
        public static bool Initialize()
        {
            return LogFileInstance.Start();
        }

        public static bool Terminate()
        {
            return LogFileInstance.Stop();
        }

        /**
         * Constructor
         */
        public Logger()
            : this (default(T))
        {
        }

        /// <summary>
        /// For an enum T, default(T) is the member with value zero, which the parameterless
        /// constructor uses.
        /// </summary>
        private T m_eDefaultCategory = default(T);
        private string m_sClassName = string.Empty;

        /**
         * Constructor
         */
        public Logger(T eDefaultCategory)
        {
            m_eDefaultCategory = eDefaultCategory;
            // GetType returns the runtime type, so a VideoSessionInfo instance logs as
            // VELNOLIA.Core.VideoSessionInfo rather than as the logger class.
            m_sClassName = this.GetType().FullName;
        }

        public T DefaultCategory
        {
            get { return m_eDefaultCategory; }
        }

        public void LogDebugH(T eLogCategory, string format, params object[] values)
        {
            this.Write(LEVEL.DEBUGH, eLogCategory, format, values);
        }
        public void LogDebug(T eLogCategory, string format, params object[] values)
        {
            this.Write(LEVEL.DEBUG, eLogCategory, format, values);
        }
        public void LogNotice(T eLogCategory, string format, params object[] values)
        {            
            this.Write(LEVEL.NOTICE, eLogCategory, format, values);
        }
        public void LogWarn(T eLogCategory, string format, params object[] values)
        {
            this.Write(LEVEL.WARNING, eLogCategory, format, values);
        }
        public void LogError(T eLogCategory, string format, params object[] values)
        {
            this.Write(LEVEL.ERROR, eLogCategory, format, values);
        }
        public void LogCritical(T eLogCategory, string format, params object[] values)
        {
            this.Write(LEVEL.CRITICAL, eLogCategory, format, values);
        }
        public void LogAlert(T eLogCategory, string format, params object[] values)
        {
            this.Write(LEVEL.ALERT, eLogCategory, format, values);
        }
        public void LogEmergency(T eLogCategory, string format, params object[] values)
        {
            this.Write(LEVEL.EMERGENCY, eLogCategory, format, values);
        }
        public void LogException(T eLogCategory, Exception e)
        {
            // Always written at EMERGENCY, and the category filter is never checked, so exceptions
            // are logged whatever categories are selected; a null e throws here.
            string format  = "{0} Exception:{1} Stack Trace {2}";
            // An exception never thrown, or one Mono raises in a wait (ThreadInterruptedException), has no TargetSite or stack trace
            string bigbody = string.Format(format, e.TargetSite == null ? "" : e.TargetSite.Name.Trim(), e.Message.Trim(), (e.StackTrace ?? "").Trim());

            LogFileInstance.Write(LEVEL.EMERGENCY, eLogCategory.ToString(), m_sClassName, bigbody);
        }



        /// <summary>
        /// These overloads forward to the explicit-category versions above, passing the instance's
        /// default category.
        /// </summary>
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
            // Goes through SelectedLogCategories, so the lock covers fetching the list, while
            // Contains runs without it.
            return Logger <T>.SelectedLogCategories.Contains(eLogCategory);
        }

        private void Write(LEVEL eLevel, T eLogCategory, string format, params object[] values)
        {
            // A message passes if its category is selected or if its level casts to 3 or less. For
            // example, with nothing selected, only levels numbered 0 to 3 reach the file.
            if (this.IsSelectedCategory(eLogCategory) || (int)eLevel <= 3)
            {
                // Calling without arguments passes an empty params array, not null, so format
                // still goes through string.Format. Literal braces must therefore be doubled, and
                // a placeholder beyond the supplied arguments throws FormatException.
                LogFileInstance.Write(eLevel, eLogCategory.ToString(), m_sClassName, values == null ? format : string.Format(format, values));
            }
        }
    }
}
