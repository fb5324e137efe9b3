/*
 * Ties one Outlook contact to its inspector window. The constructor hooks the window's Close event
 * and adds a temporary Call Contact button to the inspector's Standard toolbar. A click passes the
 * contact, wrapped as an OutlookContact, to UIInterface.CallContact, and any exception is logged
 * instead of reaching Outlook. On close, the wrapper raises Contact_Closed with the contact's hash
 * code and then drops its references to the button, inspector and contact.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using oneXCOutlookIntegrator.Utils;

namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// Follows one open contact window: its Galdevia call button dials the contact.
    /// </summary>
    class AVContactWrapper : Logable
    {
        public event AVItemCloseEventHandler Contact_Closed;

        private ContactItem mAVContact = null;
        private InspectorClass mContactInspector = null;
        private CommandBarButton mGaldeviaCallIconBtn = null;

        public new void LogError(String logTxt)
        {
            base.LogError("AVContactWrapper:" + logTxt);
        }

        public AVContactWrapper(ContactItem contact)
        {
            mAVContact = contact;
            mContactInspector = (InspectorClass)contact.GetInspector;
            mContactInspector.InspectorEvents_Event_Close += mContactInspector_InspectorEvents_Event_Close;

            // Temporary: true leaves the button out of Outlook's saved toolbar layout, so it is
            // re-added each time a wrapper is built.
            mGaldeviaCallIconBtn = (CommandBarButton)mContactInspector.CommandBars["Standard"].Controls.Add(MsoControlType.msoControlButton, Temporary: true);
            mGaldeviaCallIconBtn.Caption = "Call Contact";
            mGaldeviaCallIconBtn.Tag = "GaldeviaContactCall";
            mGaldeviaCallIconBtn.Click += mGaldeviaCallIconBtn_Click;
        }

        private void mContactInspector_InspectorEvents_Event_Close()
        {
            if (Contact_Closed != null)
            {
                // The hash code has to be read here, before mAVContact is cleared below. After the
                // clear, a click on the button would find no contact to call.
                Contact_Closed(this, new XEventArgs(mAVContact.GetHashCode()));
            }
            mGaldeviaCallIconBtn = null;
            mContactInspector = null;
            mAVContact = null;
        }

        private void mGaldeviaCallIconBtn_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            try
            {
                UIInterface.Instance.CallContact(new OutlookContact(mAVContact));
            }
            catch (System.Exception e)
            {
                LogError(e.ToString());
            }
        }
    }
}
