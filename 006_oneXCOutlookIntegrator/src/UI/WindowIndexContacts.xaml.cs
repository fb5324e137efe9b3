/*
 * Shows a draggable progress window while Outlook contacts are being indexed. The static
 * Initialize must be called to hook the indexing-start event, which resets the bar and shows the
 * single shared window. Building that window subscribes it to the contact count, contacts-added
 * and thread-completed events. Each handler re-posts itself to the window's dispatcher when raised
 * on another thread. The count sets the bar's maximum, and each contacts-added event moves it one
 * step. Completion unsubscribes, closes the window and clears the shared instance, so the next
 * indexing run builds a new one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Threading;
using oneXCOutlookIntegrator.Utils;

namespace oneXCOutlookIntegrator.UI
{
    /// <summary>
    /// Interaction logic for WindowIndexContacts.xaml
    /// </summary>
    public partial class WindowIndexContacts : Window
    {
        private static WindowIndexContacts m_instance;
        /// <summary>
        /// Created on first access, on whichever thread touches it first; as a WPF window it then
        /// belongs to that thread's dispatcher.
        /// </summary>
        public static WindowIndexContacts Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WindowIndexContacts();
                }
                return m_instance;
            }
        }               

        public static bool Initialize()
        {
            OutlookInterface.Instance.ContactIndexingStarted += new OutlookInterface.ContactIndexingStartedEvent(Instance_ContactIndexingStarted);
            return true;
        }

        /// <summary>
        /// When raised off the window's thread, the same handler is queued on its dispatcher and
        /// this call returns; the queued run then resets the bar to zero and shows the window.
        /// </summary>
        private static void Instance_ContactIndexingStarted()
        {
            if (!Instance.CheckAccess())
            {
                Instance.Dispatcher.BeginInvoke(new OutlookInterface.ContactIndexingStartedEvent(Instance_ContactIndexingStarted));
                return;
            }
            Instance.ProgressBarIndexing.Value = 0;
            Instance.Show();
        }
        
        public WindowIndexContacts()
        {
            InitializeComponent();
            InitializeInstance();
        }

        private bool InitializeInstance()
        {
            OutlookInterface.Instance.ThreadCompleted += new OutlookInterface.ThreadCompletedEvent(Instance_ThreadCompleteEvent);
            OutlookInterface.Instance.ContactCountUpdated += new OutlookInterface.ContactCountUpdatedEvent(Instance_ContactCountUpdated);
            ContactManager.Instance.ContactsAddedEvent += new ContactManager.ContactsAddedEventHandler(Instance_ContactsAddedEvent);
            return true;
        }

        /// <summary>
        /// The value argument is not used for the bar: an event reporting 50 added contacts still
        /// advances it by one step.
        /// </summary>
        private void Instance_ContactsAddedEvent(int value)
        {
            if (!this.CheckAccess())
            {
                this.Dispatcher.BeginInvoke(new ContactManager.ContactsAddedEventHandler(Instance_ContactsAddedEvent), new object[] { value });
                return;
            }
            UpdateProgress();
        }

        private void Instance_ContactCountUpdated(int count)
        {
            if (!this.CheckAccess())
            {
                this.Dispatcher.BeginInvoke(new OutlookInterface.ContactCountUpdatedEvent(Instance_ContactCountUpdated), new object[] { count });
                return;
            }

            ProgressBarIndexing.Maximum = count;

        }  

        void Instance_ThreadCompleteEvent()
        {
            if (!this.CheckAccess())
            {
                // Dispatch to UI thread.
                this.Dispatcher.BeginInvoke(new OutlookInterface.ThreadCompletedEvent(Instance_ThreadCompleteEvent));
                return;
            }

            Terminate();
        }

        private void UserControlBackground_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        /// <summary>
        /// Only hides the window, so its subscriptions stay in place and the next indexing start
        /// can show it again.
        /// </summary>
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Removing with new delegate instances works because delegates compare equal by target and
        /// method. The static field is cleared only if it still points here, since a closed WPF
        /// window cannot be shown again.
        /// </summary>
        private void Terminate()
        {
            OutlookInterface.Instance.ThreadCompleted -= new OutlookInterface.ThreadCompletedEvent(Instance_ThreadCompleteEvent);
            OutlookInterface.Instance.ContactCountUpdated -= new OutlookInterface.ContactCountUpdatedEvent(Instance_ContactCountUpdated);
            ContactManager.Instance.ContactsAddedEvent -= new ContactManager.ContactsAddedEventHandler(Instance_ContactsAddedEvent);
            this.Close();
            if (m_instance == this)
            {
                m_instance = null;
            }
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
           
        }

        /// <summary>
        /// With Maximum 3 and Value 3, the bar first drops to 0 and then becomes 1, so it wraps
        /// rather than sticking at full. Any exception is logged.
        /// </summary>
        private void UpdateProgress()
        { 
            try
            {
                LogDebug("Updating Progress");
                if (ProgressBarIndexing.Value == ProgressBarIndexing.Maximum)
                {
                    ProgressBarIndexing.Value = 0;
                }
                ProgressBarIndexing.Value = ProgressBarIndexing.Value + 1;
            }
            catch (Exception ex)
            {
                LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Every log line carries the managed thread id; LogMessage, LogDebug and Log all write at
        /// DEBUG level.
        /// </summary>
        private void LogMessage(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.DEBUG, "ContactIndexDlg(" + System.Threading.Thread.CurrentThread.ManagedThreadId + ")" + logTxt);
        }

        private void LogDebug(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.DEBUG, "ContactIndexDlg(" + System.Threading.Thread.CurrentThread.ManagedThreadId + ")" + logTxt);
        }

        public void LogError(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, "ContactIndexDlg(" + System.Threading.Thread.CurrentThread.ManagedThreadId + ")" + logTxt);
        }

        public void Log(string logTxt)
        {
            DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.DEBUG, "ContactIndexDlg(" + System.Threading.Thread.CurrentThread.ManagedThreadId + ")" + logTxt);
        }
    }                                                                                                            
}
