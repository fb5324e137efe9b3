using System.Collections.Generic;
using System.Threading;
using System.Windows.Threading;
using Microsoft.Office.Interop.Outlook;
using oneXCOutlookIntegrator.Native;
using oneXCOutlookIntegrator.Utils;

namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// The add-in's side of Outlook: the thread that indexes the contacts folders, the re-index timer,
    /// contact lookup for a caller, and opening a contact.
    /// </summary>
    class OutlookInterface : Logable
    {
        public delegate void ThreadCompletedEvent();
        public delegate void ContactIndexingStartedEvent();
        public delegate void ContactCountUpdatedEvent(int count);

        public event ThreadCompletedEvent ThreadCompleted;
        public event ContactIndexingStartedEvent ContactIndexingStarted;
        public event ContactCountUpdatedEvent ContactCountUpdated;

        private static readonly OutlookInterface m_instance = new OutlookInterface();
        public static OutlookInterface Instance
        {
            get { return m_instance; }
        }

        private Application m_outlookApp;
        private Timer m_reIndexTimer;
        private Dispatcher m_uiDispatcher;

        public new void LogError(string logTxt)
        {
            base.LogError("OutlookInterface:" + logTxt);
        }

        public void Initialize(Application outlookApp)
        {
            m_outlookApp = outlookApp;
            m_uiDispatcher = Dispatcher.CurrentDispatcher;
        }

        public void Terminate()
        {
            StopReIndexTimer();
            m_outlookApp = null;
        }

        /// <summary>
        /// Rebuilds the contact index on its own thread; ThreadCompleted tells when it is done.
        /// </summary>
        public void StartContactIndexingProcess()
        {
            Thread indexThread = new Thread(IndexContacts);
            indexThread.IsBackground = true;
            indexThread.Start();
        }

        private void IndexContacts()
        {
            try
            {
                // the progress window is made and shown on the thread that loaded the add-in; Invoke waits
                // for it, so the window hears the count, the progress and the end raised from here on
                if (ContactIndexingStarted != null)
                    m_uiDispatcher.Invoke(ContactIndexingStarted);

                MAPIFolder contacts = m_outlookApp.GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                if (ContactCountUpdated != null)
                    ContactCountUpdated(CountContacts(contacts));

                ContactManager.Instance.ClearContacts();
                ContactManager.Instance.ContactsIndexed = 0;
                ContactManager.Instance.FoldersIndexed = 0;
                IndexFolder(contacts);
                ContactManager.Instance.SaveIndexToFile();
            }
            catch (System.Exception e)
            {
                LogError(e.ToString());
            }

            if (ThreadCompleted != null)
                ThreadCompleted();
        }

        private void IndexFolder(MAPIFolder folder)
        {
            foreach (object item in folder.Items)
            {
                if (item is ContactItem)
                {
                    ContactStore.Instance.AddContact((ContactItem)item, folder.StoreID);
                    ContactManager.Instance.ContactIndexed();
                }
            }
            ContactManager.Instance.FoldersIndexed++;

            foreach (MAPIFolder subFolder in folder.Folders)
                IndexFolder(subFolder);
        }

        private int CountContacts(MAPIFolder folder)
        {
            int count = folder.Items.Count;
            foreach (MAPIFolder subFolder in folder.Folders)
                count += CountContacts(subFolder);
            return count;
        }

        /// <summary>
        /// Re-indexes the contacts once nDueMs have passed; each re-index sets the timer again. A Timer
        /// waits at most 0xfffffffe ms (49 days): a longer wait goes on when it fires.
        /// </summary>
        public void StartReIndexTimer(long nDueMs)
        {
            StopReIndexTimer();
            m_reIndexTimer = new Timer(ReIndexTimerProc, null, System.Math.Min(nDueMs, 0xfffffffe), Timeout.Infinite);
        }

        public void StopReIndexTimer()
        {
            if (m_reIndexTimer != null)
            {
                m_reIndexTimer.Dispose();
                m_reIndexTimer = null;
            }
        }

        private void ReIndexTimerProc(object state)
        {
            if (ContactManager.Instance.VerifyReIndexSchedule())
                ContactManager.Instance.IndexContacts();
            else
                ContactManager.Instance.StartReIndexTimer();
        }

        public static List<MatchedContact> FindContacts(string number)
        {
            return ContactManager.Instance.FindContact(number);
        }

        /// <summary>
        /// Opens the contact in its Outlook window.
        /// </summary>
        public static void PopupContact(MatchedContact contact)
        {
            contact.Contact.Display();
        }
    }
}
