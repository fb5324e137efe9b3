using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace oneXCOutlookIntegrator
{ 
    partial class AVExplorerWrapper : Utils.Logable
    {
        #region Private variables

        private Outlook.ExplorerClass mGaldeviaExplorer;
        private CommandBarButton mGaldeviaCallIconBtn = null;
        private CommandBarButton mAVHelpBtn = null;
        private CommandBarButton mAVAboutBtn = null;
        private CommandBarButton mAVOptionsBtn = null;
        private CommandBarButton mAVCallBtn = null;
        private CommandBarPopup mGaldeviaMenu = null;
        private bool mIsNewExplorer = false;
        private bool mIsActiveExplorer = false;

        public void LogMessage(string logTxt)
        {
            base.LogMessage("AVExplorerWrapper:" + logTxt);
        }

        public void LogDebug(string logTxt)
        {
            base.LogDebug("AVExplorerWrapper:" + logTxt);
        }

        public void LogError(string logTxt)
        {
            base.LogError("AVExplorerWrapper:" + logTxt);
        }

        public void Log(string logTxt)
        {
            base.Log("AVExplorerWrapper:" + logTxt);
        }
        #endregion

        public event AVItemCloseEventHandler Explorer_Closed;

        #region Private functions

        /// <summary>
        /// Control the image button on outlook tool bar.
        /// </summary>
        /// <param name="enable"></param>
        private void ContrloGaldeviaButton(bool enable)
        {
            LogDebug("In this.ContrloGaldeviaButton : " + enable);

            if (mGaldeviaCallIconBtn != null && mAVCallBtn != null)
            {
                //Disable the image button if no/invalid item is selected.
                mGaldeviaCallIconBtn.Enabled = enable;
                mAVCallBtn.Enabled = enable;
            }
        }

        /// <summary>
        /// Enable/disable the Galdevia image button based on the seelction.
        /// </summary>
        private void UpdateGaldeviaButton()
        {

            LogDebug("In Update galdevia button..");

            //If not explorer then return.
            if (mGaldeviaExplorer != null &&
                IsFolderValid(mGaldeviaExplorer.CurrentFolder))
            {
                if (mGaldeviaExplorer.Selection.Count == 0)
                {
                    ContrloGaldeviaButton(false);
                    return;
                }

                
                object selected = mGaldeviaExplorer.Selection[1];

                if ((selected is Microsoft.Office.Interop.Outlook.ContactItem) || IsValidJournalEntry(selected))
                {
                    ContrloGaldeviaButton(true);
                }
                else
                {
                    ContrloGaldeviaButton(false);
                }
                
                selected = null;
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            else
            {
                ContrloGaldeviaButton(false);
            }
        }

        private bool IsValidJournalEntry(object Item)
        {
            bool bRet = false;
            if (Item is Outlook.JournalItem)
            {
                Outlook.JournalItem jItem = Item as JournalItem;
                if (jItem.Links.Count > 0)
                {
                    bRet = true;
                }
                jItem = null;
            }
            return bRet;
        }

        /// <summary>
        /// Checks whether the folder type is journal/contact
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        private bool IsFolderValid(Outlook.MAPIFolder folder)
        {
            return (folder.DefaultItemType == Outlook.OlItemType.olJournalItem ||
                folder.DefaultItemType == Outlook.OlItemType.olContactItem);
        }
        #endregion

        /// <summary>
        /// This event is firedwhen the explorer loses its focus.
        /// </summary>
        private void mGaldeviaExplorer_ExplorerEvents_Event_Deactivate()
        {
            mIsActiveExplorer = false;
        }

        /// <summary>
        /// This event is fired when explorer is activated.
        /// </summary>
        private void mGaldeviaExplorer_ExplorerEvents_Event_Activate()
        {
            mIsActiveExplorer = true;
        }

        /// <summary>
        /// called when "one-xCPortal add-in->server Settings" menu item clicked
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void btnGaldeviaOptions_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            //check if seelcted explorer is current active one.
            if (!mIsActiveExplorer  || 
                (string)Ctrl.Tag != "GaldeviaOptions")
                return;

            try
            {
                UIInterface.Instance.ShowControlOptions();
            }
            catch (System.Exception ex)
            {
                LogError (ex.ToString());
            }

        }

        /// <summary>
        /// called when "one-xCPortal add-in->Help" menu item clicked
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void btnGaldeviaHelp_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            //check if seelcted explorer is current active one.
            if (!mIsActiveExplorer ||
               (string)Ctrl.Tag != "GaldeviaHelp")
                return;

            try
            {
                UIInterface.Instance.ShowHelp();
            }
            catch (System.Exception ex)
            {
                LogError (ex.ToString());
            }
            
        }

        /// <summary>
        /// called when "one-xCPortal add-In-> ABout" menu item clicked
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void btnGaldeviaAbout_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            //check if seelcted explorer is current active one.
            if (!mIsActiveExplorer ||
               (string)Ctrl.Tag != "GaldeviaAbout")
                return;

            try
            {
                UIInterface.Instance.ShowAboutDialog();
            }
            catch (System.Exception ex)
            {
                LogError (ex.ToString());
            }
        }
        
        /// <summary>
        /// Called when the galdevia image button is clicked.
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void galdeviaExplorerBtn_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            object selected = null;
            Outlook.ContactItem contactItem = null;
            Outlook.JournalItem jItem = null;

            //check if seelcted explorer is current active one.
            if (!mIsActiveExplorer)
                return;

            try
            {
                if (mGaldeviaExplorer.CurrentFolder.DefaultItemType == OlItemType.olContactItem)
                {
                    selected = mGaldeviaExplorer.Selection[1];
                }
                else if (mGaldeviaExplorer.CurrentFolder.DefaultItemType == OlItemType.olJournalItem)
                {
                    selected = mGaldeviaExplorer.Selection[1];
                    jItem = selected as Microsoft.Office.Interop.Outlook.JournalItem;
                    if (jItem != null)
                    {
                        Microsoft.Office.Interop.Outlook.Link aJournalLink = jItem.Links[1];
                        selected = aJournalLink.Item;
                    }
                }
                else
                {
                    LogError("Invalid Item selection\n");
                    return;
                }
                
                if (selected != null &&
                    selected is Outlook.ContactItem)
                {
                    contactItem = selected as Outlook.ContactItem;

                    if (contactItem != null)
                    {
                        UIInterface.Instance.CallContact(new OutlookContact(contactItem));
                    }
                }
                else
                {
                    LogError("ContactItem is expected. Invalid Item type. \n");
                }
            }
            catch (System.Exception ex)
            {
                LogError(ex.ToString());
            }
            finally
            {
                contactItem = null;
                jItem = null;
                selected = null;
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Fired when user switches from one folder to another.
        /// </summary>
        private void mGaldeviaExplorer_FolderSwitch()
        {
            UpdateGaldeviaButton();
        }

        /// <summary>
        /// This event is fired when an item is selected.
        /// </summary>
        private void mGaldeviaExplorer_ExplorerEvents_Event_SelectionChange()
        {
            if (mIsNewExplorer) //first selection.
            {
                {
                    LoadGaldeviaMenu();
                    LoadButton();
                }

                mIsNewExplorer = false;
            }

            UpdateGaldeviaButton();
        }
    }
}
