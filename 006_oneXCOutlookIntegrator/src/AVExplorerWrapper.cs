/*
 * Tracks one Outlook explorer window. The constructor casts the explorer to ExplorerClass, records
 * whether it is the active one, marks it as new and hooks its activate, deactivate, folder-switch,
 * selection-change and close events. LoadGaldeviaMenu adds a temporary Galdevia popup to the Menu
 * Bar with four buttons built by AddMenuButton. LoadButton adds a Call Contact button to the
 * Standard toolbar, and both Call Contact controls share galdeviaExplorerBtn_Click.
 */
using Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// Follows one Outlook explorer window: its Galdevia menu (Call Contact, Options, Help, About) and
    /// call button, loaded at its first selection, and its closing.
    /// </summary>
    partial class AVExplorerWrapper
    {
        public AVExplorerWrapper(Outlook.Explorer explorer, bool isActiveExplorer)
        {
            mGaldeviaExplorer = (Outlook.ExplorerClass)explorer;
            mIsActiveExplorer = isActiveExplorer;
            mIsNewExplorer = true;

            mGaldeviaExplorer.ExplorerEvents_Event_Activate += mGaldeviaExplorer_ExplorerEvents_Event_Activate;
            mGaldeviaExplorer.ExplorerEvents_Event_Deactivate += mGaldeviaExplorer_ExplorerEvents_Event_Deactivate;
            mGaldeviaExplorer.FolderSwitch += mGaldeviaExplorer_FolderSwitch;
            mGaldeviaExplorer.SelectionChange += mGaldeviaExplorer_ExplorerEvents_Event_SelectionChange;
            mGaldeviaExplorer.ExplorerEvents_Event_Close += mGaldeviaExplorer_ExplorerEvents_Event_Close;
        }

        private void mGaldeviaExplorer_ExplorerEvents_Event_Close()
        {
            if (Explorer_Closed != null)
            {
                // The hash code is read before mGaldeviaExplorer is cleared. After the clear,
                // LoadGaldeviaMenu and LoadButton, which dereference the explorer, would throw a
                // null reference exception.
                Explorer_Closed(this, new XEventArgs(mGaldeviaExplorer.GetHashCode()));
            }
            mGaldeviaExplorer = null;
        }

        private void LoadGaldeviaMenu()
        {
            CommandBar menuBar = mGaldeviaExplorer.CommandBars["Menu Bar"];
            // The popup must be in mGaldeviaMenu before the AddMenuButton calls below, since each
            // button is added to its Controls.
            mGaldeviaMenu = (CommandBarPopup)menuBar.Controls.Add(MsoControlType.msoControlPopup, Temporary: true);
            mGaldeviaMenu.Caption = "Galdevia";

            mAVCallBtn = AddMenuButton("Call Contact", "GaldeviaCall", galdeviaExplorerBtn_Click);
            mAVOptionsBtn = AddMenuButton("Options", "GaldeviaOptions", btnGaldeviaOptions_Click);
            mAVHelpBtn = AddMenuButton("Help", "GaldeviaHelp", btnGaldeviaHelp_Click);
            mAVAboutBtn = AddMenuButton("About", "GaldeviaAbout", btnGaldeviaAbout_Click);
        }

        /// <summary>
        /// Creates a temporary button under the Galdevia popup, sets its caption and tag, and
        /// subscribes the click handler. It returns the button so the caller keeps a reference in a
        /// field.
        /// </summary>
        private CommandBarButton AddMenuButton(string caption, string tag, _CommandBarButtonEvents_ClickEventHandler click)
        {
            CommandBarButton button = (CommandBarButton)mGaldeviaMenu.Controls.Add(MsoControlType.msoControlButton, Temporary: true);
            button.Caption = caption;
            button.Tag = tag;
            button.Click += click;
            return button;
        }

        private void LoadButton()
        {
            CommandBar toolBar = mGaldeviaExplorer.CommandBars["Standard"];
            mGaldeviaCallIconBtn = (CommandBarButton)toolBar.Controls.Add(MsoControlType.msoControlButton, Temporary: true);
            mGaldeviaCallIconBtn.Caption = "Call Contact";
            mGaldeviaCallIconBtn.Tag = "GaldeviaX";
            mGaldeviaCallIconBtn.Click += galdeviaExplorerBtn_Click;
        }
    }
}
