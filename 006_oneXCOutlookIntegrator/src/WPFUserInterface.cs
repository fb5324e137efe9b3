/*
 * Implements the add-in's user interface with WPF windows, most of them reached through singleton
 * instances. Initialize prepares the toast, contact popup and contact-indexing windows, then shows
 * a first-run window when the running assembly is newer than the version saved in Config. The
 * other members show and activate a window, open the help file, look up a resource string, or show
 * a message box of the requested type. Terminate shuts down the toast, popup, options, call and
 * about singletons.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using oneXCOutlookIntegrator.UI;
using oneXCOutlookIntegrator.Utils;
using Application=System.Windows.Forms.Application;

namespace oneXCOutlookIntegrator
{
    class WPFUserInterface : AbstractUserInterface
    {
        public override bool Initialize()
        {
            //
            // Initialize the singletons we use for UI
            //
            WindowCallToast.Instance.Initialize();
            WindowContactPopup.Instance.Initialize();
            WindowIndexContacts.Initialize();


            // Runs after the windows are initialised.
            CheckFirstRun();

            return true;
        }

        /// <summary>
        /// Method to compare stored version of the application with the new version
        /// </summary>
        private void CheckFirstRun()
        {
            string sVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string sConfigVer = Config.ApplicationVersion;

            // Check the application version on the first run
            if (new Version(sVersion).CompareTo(new Version(sConfigVer)) > 0)
            {
                var fr = new WindowFirstRun
                             {
                                 WindowStartupLocation = WindowStartupLocation.CenterScreen
                             };
                fr.Show();

                // Saving the new version after showing the window means it appears only once per
                // upgrade.
                Config.ApplicationVersion = sVersion;
            }
        }

        /// <summary>
        /// The indexing window set up in Initialize is not terminated here.
        /// </summary>
        public override void Terminate()
        {
            // Uninitialize singletons
            WindowCallToast.Instance.Terminate();
            WindowContactPopup.Instance.Terminate();
            WindowControlOptions.Instance.Terminate();
            WindowCallContact.Instance.Terminate();
            WindowAbout.Instance.Terminate();
        }

        public override void CallContact(OutlookContact contact)
        {
            // assign the selected contact and all other related detail
            WindowCallContact.Instance.InitializeContactInformation(contact);
            WindowCallContact.Instance.Show();
            WindowCallContact.Instance.Activate();
        }

        public override void ShowAboutDialog()
        {
            WindowAbout.Instance.Show();
            WindowAbout.Instance.Activate();
        }

        public override void ShowControlOptions()
        {
            WindowControlOptions.Instance.Show();
            WindowControlOptions.Instance.Activate();
        }

        public override void ShowHelp()
        {
            Help.ShowHelp(null, Config.HelpFile);
        }

        public override String GetResourceString(String resourceName)
        {
            // FindResource throws when no resource has this name.
            return ResourceWindow.Instance.FindResource(resourceName).ToString();
        }

        public override void ShowErrorMessageBox(String title, String desc)
        {
            // A null owner means the box is not tied to any window.
            WindowMessageBox.Show(null, title, desc, WindowMessageBox.MessageType.STOP);
        }

        public override bool ShowConfirmMessageBox(String title, String desc)
        {
            // Returns the user's answer from the confirmation box.
            return WindowMessageBox.Show(null, title, desc, WindowMessageBox.MessageType.CONFIRMATION);
        }

        public override void ShowAlertMessageBox(String title, String desc)
        {
            WindowMessageBox.Show(null, title, desc, WindowMessageBox.MessageType.ALERT);
        }

        public override void ShowInformationMessageBox(String title, String desc)
        {
            WindowMessageBox.Show(null, title, desc, WindowMessageBox.MessageType.NOTIFY);
        }
    }
}
