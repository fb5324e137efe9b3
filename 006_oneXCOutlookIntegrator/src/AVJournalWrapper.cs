/*
 * Adds a temporary "Call Contact" button to an open Outlook journal item's window and lets the
 * user call the contact the journal links to. The constructor subscribes to the window's activate,
 * deactivate and close events and sets the button's first state. Activation sets a flag and
 * re-checks whether the journal has any links, deactivation clears the flag, and clicks are
 * ignored while the flag is clear. On close, the wrapper raises Journal_Closed with the journal's
 * hash code and then clears its references to the button, window and journal.
 */
using System;

using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Core;
using oneXCOutlookIntegrator.Utils;

namespace oneXCOutlookIntegrator
{
    class AVJournalWrapper : Logable
    {
        public event AVItemCloseEventHandler Journal_Closed;
        
        private ContactItem mAVContact = null;
        private JournalItem mAVJournal = null;
        private InspectorClass mJournalInspector = null;
        private CommandBarButton mGaldeviaCallIconBtn = null;
        /// <summary>
        /// Set by Activate and cleared by Deactivate, so the click handler acts only while this
        /// journal's window is the active one.
        /// </summary>
        private bool IsJournalActive = false;

        public void LogMessage(String logTxt)
        {
            base.LogMessage("AVJournalWrapper:" + logTxt);
        }

        public void LogDebug(String logTxt)
        {
            base.LogDebug("AVJournalWrapper:" + logTxt);
        }

        public void LogError(String logTxt)
        {
            base.LogError("AVJournalWrapper:" + logTxt);
        }

        public new void Log(String logTxt)
        {
            base.Log("AVJournalWrapper:" + logTxt);
        }

        public AVJournalWrapper(JournalItem journal)
        {
            mAVJournal = journal;
            mJournalInspector = (InspectorClass)journal.GetInspector;
            mJournalInspector.InspectorEvents_Event_Activate += mJournalInspector_InspectorEvents_Event_Activate;
            mJournalInspector.InspectorEvents_Event_Deactivate += mJournalInspector_InspectorEvents_Event_Deactivate;
            mJournalInspector.InspectorEvents_Event_Close += mJournalInspector_InspectorEvents_Event_Close;

            // A control added with Temporary: true is not kept in the command bar once Outlook
            // closes, so the button has to be added again for each window.
            mGaldeviaCallIconBtn = (CommandBarButton)mJournalInspector.CommandBars["Standard"].Controls.Add(MsoControlType.msoControlButton, Temporary: true);
            mGaldeviaCallIconBtn.Caption = "Call Contact";
            mGaldeviaCallIconBtn.Tag = "GaldeviaJournalCall";
            mGaldeviaCallIconBtn.Click += mGaldeviaCallIconBtn_Click;
            // Sets the button state now, because Activate may not fire before the user sees the
            // button.
            UpdateGaldeviaButton();
        }

        private void mJournalInspector_InspectorEvents_Event_Close()
        {
            if (Journal_Closed != null)
            {
                // The key is computed from mAVJournal before the field is nulled below;
                // InspectorExplorerMonitor stored the journal under this same GetHashCode value,
                // so it can find and release that entry.
                Journal_Closed(this, new XEventArgs(mAVJournal.GetHashCode()));
            }
            mGaldeviaCallIconBtn = null;
            mJournalInspector = null;
            mAVJournal = null;
        }

        private void UpdateGaldeviaButton()
        {
            if (mAVJournal != null)
            {
                // For example, a journal with two links enables the button and one with none
                // disables it; the check is skipped after close, when mAVJournal is null.
                if (mAVJournal.Links.Count > 0)
                {
                    mGaldeviaCallIconBtn.Enabled = true;
                    LogMessage("GaldeviaJournalbutton is Enabled\n");
                }
                else
                {
                    mGaldeviaCallIconBtn.Enabled = false;
                    LogMessage("GaldeviaJournalbutton is Disabled\n");
                }
            }
        }
        private void mJournalInspector_InspectorEvents_Event_Activate()
        {

            IsJournalActive = true;
            UpdateGaldeviaButton();
        }

        private void mJournalInspector_InspectorEvents_Event_Deactivate()
        {
            IsJournalActive = false;
        }
        private void mGaldeviaCallIconBtn_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            object item = null;
            if (IsJournalActive == false)
                return;
            try
            {
                int count = mAVJournal.Links.Count;
                // Outlook collections start at index 1, so this is the first link; any exception
                // here is logged by the catch below.
                Link link = mAVJournal.Links[1]; //As the MDA stores the contact id at the first entry
                item = link.Item;
                // A linked item that is not a contact gives null here and takes the error branch.
                mAVContact = item as ContactItem;
               
                 if (mAVContact != null)
                {
                     UIInterface.Instance.CallContact(new OutlookContact(mAVContact));
                 }
                 else
                 {
                     LogError("Contact link for the opened journal item is null\n");
                 }
               
            }
            catch (System.Exception e)
            {
                LogError(e.ToString());
            }
            finally
            {
                item = null;
                // Forces a collection and waits for finalizers so the COM wrapper for the linked
                // item, now unreferenced, is finalized at once.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

    }
}
