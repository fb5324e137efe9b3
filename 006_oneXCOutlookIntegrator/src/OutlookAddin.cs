/*
 * Ties the add-in to one Outlook application object. The constructor records the Outlook version
 * and shows a message box for any unhandled exception. Initialize starts the debug log and then
 * the call state manager, Outlook, UI and contact modules in that order, and Terminate shuts them
 * down in reverse order and stops logging last. Terminate is attached to the inspector/explorer
 * monitor's Release_Com_Referance event, so it runs when that monitor raises the event.
 */
using System;

using oneXCOutlookIntegrator.Properties;
using oneXCOutlookIntegrator.Utils;
using System.Reflection;

namespace oneXCOutlookIntegrator
{
    class OutlookAddin : Logable
    {
        private Microsoft.Office.Interop.Outlook.Application outlookObject;
        private CallStateManager mCallStateMgr;
        private InspectorExplorerMonitor mInspExplMonitor;
        
        /// <summary>
        /// Static, so OutlookVersion reports the version recorded by the most recently constructed
        /// instance and is empty before any instance exists.
        /// </summary>
        static private string m_sOutlookVersion = "";

        /// <summary>
        /// These hide the Logable methods with new rather than overriding them, so the
        /// "OutlookAddin:" prefix is added only when the call goes through an OutlookAddin-typed
        /// reference.
        /// </summary>
        public new void LogMessage(string logTxt)
        {
            base.LogMessage("OutlookAddin:" + logTxt);
        }
        public new void LogDebug(string logTxt)
        {
            base.LogDebug("OutlookAddin:" + logTxt);
        }
        public new void LogError(string logTxt)
        {
            base.LogError("OutlookAddin:" + logTxt);
        }
        public new void Log(string logTxt)
        {
            base.Log("OutlookAddin:" + logTxt);
        }
        static public string OutlookVersion
        {
            get { return m_sOutlookVersion; }
        }
        public OutlookAddin(Microsoft.Office.Interop.Outlook.Application pApplication)
        {
            outlookObject = pApplication;
            m_sOutlookVersion = outlookObject.Version;
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Shows the full exception text, stack trace included, in a message box.
            System.Windows.MessageBox.Show(e.ExceptionObject.ToString(), "Outlook Integrator Error");
        }

        #region Initialize and Terminate

        public void Initialize()
        {
            try
            {
                // Start DebugLog
                StartLogger();

                // The log is started before anything else, so every later step, including errors
                // caught below, can be written to it.
                if (DebugLog.DebugLoggingEnabled)
                {
                    string sOILogVer = Config.OutlookIntegratorVersion;
                    string sAssemblyVer = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    string sAssemblyLoc = Assembly.GetExecutingAssembly().GetName().CodeBase;

                    LogDebug("***********************************************************************");
                    LogDebug("Galdevia Outlook Integrator Version : " + sOILogVer);
                    LogDebug("Assembly Version : " + sAssemblyVer);
                    LogDebug("Assembly Location : " + sAssemblyLoc);
                    LogDebug("Galdevia pelriNex Communicator Version : " + Utility.GetPelriNexCommVersion());
                    LogDebug("***********************************************************************");
                }

                mCallStateMgr = CallStateManager.GetInstance();
                mCallStateMgr.Initialize();

                // Initialize all the modules
                OutlookInterface.Instance.Initialize(outlookObject);
                UIInterface.Instance.Initialize();
                ContactManager.Instance.Initialise(outlookObject);

                // Register for calls to detect Inspector explorer Close
                mInspExplMonitor = new InspectorExplorerMonitor(outlookObject);
                // Terminate fits the Shutdown delegate because it takes a sender and an EventArgs.
                mInspExplMonitor.Release_Com_Referance += new InspectorExplorerMonitor.Shutdown(Terminate);

                LogDebug("Outlook Addin Initialization Completed");
            }
            catch (Exception e)
            {
                // Any exception stops initialization at that step and is only logged, so the
                // modules after the failing one stay uninitialized while the add-in keeps loading.
                LogError(e.ToString());
            }
        }
        private void StartLogger()
        {
            string logDir = Utility.GetLogDirectoryPath();
            string backUpDir = Utility.GetLogBackupDirectory();
            
            DebugLog.Start(logDir, backUpDir);
        }

        private void StopLogger()
        {
            DebugLog.Stop();
        }

        public void Terminate(object sender, EventArgs e)
        {
            try
            {
                LogDebug("Addin Terminate");

                // Terminate all the modules
                ContactManager.Instance.Terminate();
                UIInterface.Instance.Terminate();
                OutlookInterface.Instance.Terminate();
                CallStateManager.GetInstance().Terminate();
                Config.Save();

                //Invoke call state manager terminate method to kill all the threads initialized by call state manager object.
                mCallStateMgr.Terminate();
                //Invoke inspexplmonitor explicitly to terminate the thread initialised in its constructor
                mInspExplMonitor.Terminate();
                //make the mInspExplMonitor object to null
                mInspExplMonitor = null;

                // Dropping the Outlook reference before the collection lets it be reclaimed, and
                // WaitForPendingFinalizers blocks until finalizers of the collected objects have
                // run.
                outlookObject = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
                LogDebug("Addin Terminated");
                // The logger stops last so every step above can still be logged; if any step
                // throws, the remaining steps, StopLogger included, are skipped and the error goes
                // to the still-open log.
                StopLogger();
            }
            catch (Exception ex)
            {
                LogError(ex.ToString());
            }
        }
        #endregion //Initialize and Terminate
    }
}
