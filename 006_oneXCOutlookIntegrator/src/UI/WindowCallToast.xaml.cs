/*
 * Keeps one toast window that stacks a UserControlCallToast for each incoming call, keyed by call
 * id in m_callAppearances. Initialize subscribes to CallStateManager's incoming, connected and
 * disconnected events. The handlers hand their work to the window's dispatcher with BeginInvoke,
 * so the dictionary and the stack panel are only changed on the UI thread. A toast goes away after
 * its own DispatcherTimer runs out, or earlier when its call connects or disconnects, and the
 * window hides once no toast is left.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using oneXCOutlookIntegrator.Utils;

namespace oneXCOutlookIntegrator.UI
{
    /// <summary>
    /// The toast in the corner of the screen: one UserControlCallToast for each incoming call, while
    /// Config.ShowCallToast is on, each shown for Config.CallToastDuration seconds or until its call
    /// is answered or ends.
    /// </summary>
    public partial class WindowCallToast : Window
    {
        private static WindowCallToast m_instance;
        public static WindowCallToast Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WindowCallToast();
                }
                return m_instance;
            }
        }

        private Dictionary<int, UserControlCallToast> m_callAppearances = new Dictionary<int, UserControlCallToast>();

        private WindowCallToast()
        {
            InitializeComponent();
        }

        public bool Initialize()
        {
            CallStateManager callStateManager = CallStateManager.GetInstance();
            callStateManager.CallIncoming += callStateManager_CallIncoming;
            callStateManager.CallConnected += callStateManager_CallEnded;
            callStateManager.CallDisconnected += callStateManager_CallEnded;
            return true;
        }

        private void callStateManager_CallIncoming(object sender, CallEventArgs args)
        {
            if (Config.ShowCallToast)
            {
                // Config.ShowCallToast is read when the call arrives, so switching it off later
                // leaves toasts already on screen in place.
                Dispatcher.BeginInvoke((Action)delegate { AddCallAppearance(args.CallId, args.OtherParty, args.SelectedContacts); });
            }
        }

        private void callStateManager_CallEnded(object sender, CallEventArgs args)
        {
            // A connected and a disconnected call both end the toast; an id with no toast only
            // triggers the check for hiding.
            Dispatcher.BeginInvoke((Action)delegate { RemoveCallAppearance(args.CallId); });
        }

        private void AddCallAppearance(int callId, User otherParty, List<MatchedContact> matchedContacts)
        {
            // Removing first means a repeated incoming event for the same call id replaces its
            // toast instead of stacking a second one.
            RemoveCallAppearance(callId);
            UserControlCallToast toast = new UserControlCallToast(callId, otherParty, matchedContacts);
            m_callAppearances[callId] = toast;
            StackPanelCalls.Children.Add(toast);

            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(Config.CallToastDuration) };
            // Stopping inside Tick makes the timer fire only once; if the toast is already gone by
            // then, the removal only re-checks hiding.
            timer.Tick += delegate { timer.Stop(); RemoveCallAppearance(callId); };
            timer.Start();

            // Puts the window's bottom-right corner at the bottom-right of the work area, which is
            // the screen minus the taskbar.
            Left = SystemParameters.WorkArea.Right - ActualWidth;
            Top = SystemParameters.WorkArea.Bottom - ActualHeight;
            Show();
        }

        public void RemoveCallAppearance(int callId)
        {
            if (m_callAppearances.ContainsKey(callId))
            {
                StackPanelCalls.Children.Remove(m_callAppearances[callId]);
                m_callAppearances.Remove(callId);
            }
            // This is checked after every removal, even of an unknown id, so the window hides as
            // soon as the last toast goes.
            if (m_callAppearances.Count == 0)
            {
                Hide();
            }
        }

        public void Terminate()
        {
            CallStateManager callStateManager = CallStateManager.GetInstance();
            callStateManager.CallIncoming -= callStateManager_CallIncoming;
            callStateManager.CallConnected -= callStateManager_CallEnded;
            callStateManager.CallDisconnected -= callStateManager_CallEnded;
            Close();
            // A closed WPF window cannot be shown again, so clearing the instance lets Instance
            // build a new one.
            m_instance = null;
        }
    }
}
