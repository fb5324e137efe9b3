/*
 * Routes user interface requests through one object shared by the whole process.
 * AbstractUserInterface declares the dialogs, message boxes and resource lookups a front end must
 * supply. UIInterface implements it by forwarding every call to an implementation obtained from
 * UserInterfaceFactory, and SetUserInterface can swap that implementation. Each forwarding method
 * does nothing when no implementation is set, and those that return a result fall back to an empty
 * string or false.
 */
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using oneXCOutlookIntegrator.Utils;
using Microsoft.Win32;


namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// Contract for a front end. Initialize and Terminate bracket its use, and the other members
    /// show windows or message boxes or look up strings by resource name.
    /// </summary>
    public abstract class AbstractUserInterface
    {
        public abstract bool Initialize();
        public abstract void Terminate();

        public abstract void ShowControlOptions();
        public abstract void ShowAboutDialog();
        public abstract void ShowHelp();
        public abstract void CallContact(OutlookContact contact);

        public abstract string GetResourceString(string resourceName);
        public abstract void ShowErrorMessageBox(string title, string desc);
        /// <summary>
        /// Returns the user's answer. The proxy reports false when no front end is set.
        /// </summary>
        public abstract bool ShowConfirmMessageBox(string title, string desc);
        public abstract void ShowInformationMessageBox(string title, string desc);
        public abstract void ShowAlertMessageBox(string title, string desc);
        }

    class UIInterface : AbstractUserInterface
    {
        /// <summary>
        /// Created by the static initializer, so the private constructor runs exactly once.
        /// </summary>
        private static UIInterface m_instance = new UIInterface();
        public static UIInterface Instance
        {
            get
            {
                return m_instance;
            }

        }

        private AbstractUserInterface m_userInterface = null;
        /// <summary>
        /// Nothing assigns this before the constructor reads it, so the first factory call receives
        /// the zero value of the enum.
        /// </summary>
        UserInterfaceFactory.UserInterfaceType m_uiType;

        private UIInterface()
        {
            m_userInterface = UserInterfaceFactory.GetUserInterface(m_uiType);
        }

        public bool SetUserInterface(UserInterfaceFactory.UserInterfaceType uiType)
        {
            // The previous implementation is terminated before the new one is requested, so this
            // proxy never holds two live ones.
            if (m_userInterface != null)
            {
                m_userInterface.Terminate();
                m_userInterface = null;
            }

            m_uiType = uiType;
            m_userInterface = UserInterfaceFactory.GetUserInterface(uiType);

            // A null result from the factory leaves the proxy without an implementation, and every
            // forwarding method then does nothing.
            if (m_userInterface == null)
            {
                return false;
            }
            return true;
        }

        public override bool Initialize()
        {
            if (m_userInterface != null)
            {
                // SetUserInterface does not call Initialize itself, so callers must initialize
                // after switching.
                return m_userInterface.Initialize();
            }

            return false;
        }

        public override void Terminate()
        {
            if (m_userInterface != null)
            {
                m_userInterface.Terminate();
            }
        }

        public override void CallContact(OutlookContact contact)
        {
            if (m_userInterface != null)
            {
                m_userInterface.CallContact(contact);
            }
        }

        public override void ShowControlOptions()
        {
            if (m_userInterface != null)
            {
                m_userInterface.ShowControlOptions();
            }
        }

        public override void ShowAboutDialog()
        {
            if (m_userInterface != null)
            {
                m_userInterface.ShowAboutDialog();
            }
        }

        public override void ShowHelp()
        {
            if (m_userInterface != null)
            {
                m_userInterface.ShowHelp();
            }
        }

        public override string GetResourceString(string resourceName)
        {
            if (m_userInterface != null)
            {
                return m_userInterface.GetResourceString(resourceName);
            }
            // Without an implementation, a resource lookup yields an empty string rather than
            // null.
            return "";
        }

        public override void ShowErrorMessageBox(string title, string desc)
        {
            if (m_userInterface != null)
            {
                m_userInterface.ShowErrorMessageBox(title, desc);
            }
        }

        public override bool ShowConfirmMessageBox(string title, string desc)
        {
            if (m_userInterface != null)
            {
                return m_userInterface.ShowConfirmMessageBox(title, desc);
            }
            return false;
        }

        public override void ShowInformationMessageBox(string title, string desc)
        {
            if (m_userInterface != null)
            {
                m_userInterface.ShowInformationMessageBox(title, desc);
            }
        }
		
		public override void ShowAlertMessageBox(string title, string desc)
        {
            if (m_userInterface != null)
            {
                m_userInterface.ShowAlertMessageBox(title, desc);
            }
        }
	}
}
