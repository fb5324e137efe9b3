using System;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// The class Outlook creates when it loads the add-in: it starts OutlookAddin on connection and
    /// ends it on disconnection.
    /// </summary>
    [ComVisible(true)]
    [ProgId("oneXCOutlookIntegrator.Connect")]
    public class Connect
    {
        private OutlookAddin m_addin;

        public void OnConnection(object application)
        {
            m_addin = new OutlookAddin((Outlook.Application)application);
            m_addin.Initialize();
        }

        public void OnDisconnection()
        {
            if (m_addin != null)
            {
                m_addin.Terminate(this, EventArgs.Empty);
                m_addin = null;
            }
        }
    }
}
