/*
 * Decides, per call, whether to open the caller's Outlook contact directly or to let the user
 * choose among several matches in one shared window. It listens to CallStateManager events. On an
 * incoming or updated call with one match, or with best-match mode on, it opens the first match
 * once. With several matches in manual mode it adds or refreshes a UserControlContactPopup keyed
 * by call id and shows the window. Connect or disconnect removes that call's control and hides the
 * window when none is left. All control changes are marshalled to the window's dispatcher thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using oneXCOutlookIntegrator.Utils;
using System.ComponentModel;
using System.Windows.Forms;

namespace oneXCOutlookIntegrator.UI
{    
    public partial class WindowContactPopup : Window
    {        
        /// <summary>
        /// The single window, created when the class is first used. It is null after the window
        /// closes or Terminate runs.
        /// </summary>
        public static WindowContactPopup Instance
        {
            get { return m_instance; }
        }
        private static WindowContactPopup m_instance = new WindowContactPopup();

        /// <summary>
        /// Holds a control for every call passed to AddPopupControl, including calls whose control
        /// is not placed in the panel.
        /// </summary>
        private Dictionary<int, UserControlContactPopup> m_userControlPopupMap = new Dictionary<int, UserControlContactPopup>();
        /// <summary>
        /// Records, per call id, whether the contact has already been opened in Outlook, so updates
        /// don't open it a second time. Entries are added on an incoming call and dropped on
        /// connect or disconnect.
        /// </summary>
        private Dictionary<int, bool> m_popUpShown = new Dictionary<int, bool>();
        
        /// <summary>
        /// Protected, so the window is only created through the static instance.
        /// </summary>
        protected WindowContactPopup()
        {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        /// <summary>
        /// Must run once before calls arrive. A second call would subscribe every handler again and
        /// make each event fire twice.
        /// </summary>
        public bool Initialize()
        {
            CallStateManager callStateMananger = CallStateManager.GetInstance();
            callStateMananger.CallIncoming += new CallStateManager.CallIncomingEvent(callStateMananger_CallIncoming);
            callStateMananger.CallUpdated += new CallStateManager.CallUpdatedEvent(callStateMananger_CallUpdated);
            callStateMananger.CallConnected += new CallStateManager.CallConnectedEvent(callStateMananger_CallConnected);
            callStateMananger.CallDisconnected += new CallStateManager.CallDisconnectedEvent(callStateMananger_CallDisconnected);
            callStateMananger.CallOutgoing += new CallStateManager.CallOutgoingEvent(callStateMananger_CallOutgoing);
            return true;
        }

        /// <summary>
        /// Outgoing calls get no popup here.
        /// </summary>
        void callStateMananger_CallOutgoing(object sender, CallEventArgs args)
        {
        }

        void callStateMananger_CallDisconnected(object sender, CallEventArgs args)
        {
            RemovePopupControl(args.CallId);

            if (m_popUpShown.ContainsKey(args.CallId))
            {
                m_popUpShown.Remove(args.CallId);
            }
        }

        void callStateMananger_CallConnected(object sender, CallEventArgs args)
        {
            RemovePopupControl(args.CallId);

            if (m_popUpShown.ContainsKey(args.CallId))
            {
                m_popUpShown.Remove(args.CallId);
            }
        }

        void callStateMananger_CallUpdated(object sender, CallEventArgs args)
        {
            // The auto-mode branch below only acts for calls present in m_popUpShown, which is
            // filled on an incoming call only while ShowContactPopup is on.
            if(Config.ShowContactPopup)
            {
                List<MatchedContact> matchedContacts = args.SelectedContacts;
                
                if(matchedContacts.Count > 0)
                {
                    /// If we are in manual mode, add the contacts in the UserControlContactPopup and display.
                    if (!Config.UseBestMatchContact && matchedContacts.Count > 1 )
                    {
                        // Manual mode with several matches refreshes the chooser instead of
                        // opening a contact.
                        UpdatePopupControl(args.CallId, args.OtherParty, args.SelectedContacts);
                    }
                    else 
                    {
                        /// if we are on auto mode, display the contact in the outlook contact window.
                        if (m_popUpShown.ContainsKey(args.CallId))
                        {
                            // Opens the first match at most once per call. For example, if the
                            // incoming event showed the chooser for three matches and an update
                            // narrows them to one, that one contact is opened.
                            if (m_popUpShown[args.CallId] == false)
                            {
                                OutlookInterface.PopupContact(matchedContacts[0]);
                                m_popUpShown[args.CallId] = true;
                            }
                        }
                    }
                }
            }
        }
     
        void callStateMananger_CallIncoming(object sender, CallEventArgs args)
        {
            if(Config.ShowContactPopup)
            {
                List<MatchedContact> matchedContacts = args.SelectedContacts;
                // Dictionary.Add throws if the same call id arrives again before it is connected
                // or disconnected.
                m_popUpShown.Add(args.CallId, false);
                               
                if(matchedContacts.Count > 0)
                {
                    // With three matches and UseBestMatchContact off, the matches go to the
                    // chooser. With one match, or any number with the setting on,
                    // matchedContacts[0] is opened in Outlook.
                    if (!Config.UseBestMatchContact && matchedContacts.Count > 1)
                    {
                        AddPopupControl(args.CallId, args.OtherParty, args.SelectedContacts);
                    }
                    else 
                    {                        
                        OutlookInterface.PopupContact(matchedContacts[0]);
                        if (m_popUpShown.ContainsKey(args.CallId))
                        {
                            m_popUpShown[args.CallId] = true;
                        }
                    }
                }
                else
                {
                    // With no matches a control is still stored for the call so later updates can
                    // refresh it. It is not placed in the panel, and the window is not shown.
                    AddPopupControl(args.CallId, args.OtherParty, args.SelectedContacts);
                }
            }
        }

        private void UserControlBackground_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        #region Multiple Popup Management

        public void AddPopupControl(int callId, User otherParty, List<MatchedContact> matchedContacts)
        {
            // CheckAccess fails on any thread other than the window's. The call is then replayed
            // synchronously on the dispatcher, so the maps and the panel are only touched from
            // that thread.
            if(!CheckAccess())
            {
                Dispatcher.Invoke((DummyDelegate)delegate()
                {                   
                    AddPopupControl(callId, otherParty, matchedContacts);
                });
                return;
            }

            if (!m_userControlPopupMap.ContainsKey(callId))
            {
                UserControlContactPopup uc = new UserControlContactPopup(callId, otherParty, matchedContacts);
                m_userControlPopupMap.Add(callId, uc);
                
                // Only a choice of two or more matches goes into the panel.
                if (matchedContacts != null && matchedContacts.Count > 1)
                {
                    StackPanelMatchContacts.Children.Add(uc);
                }                

            }
            else
            {
                UserControlContactPopup uc = m_userControlPopupMap[callId];
                if (uc != null)
                {
                    uc.Update(otherParty, matchedContacts);
                }
            }

            // The window is shown for any non-empty match list, including a single match whose
            // control stays out of the panel.
            if ((matchedContacts != null) && (matchedContacts.Count > 0) && (this.Visibility != System.Windows.Visibility.Visible))
            {
                this.Show();
            }
        }

        public void UpdatePopupControl(int callId, User otherParty, List<MatchedContact> matchedContacts)
        {
            if (!CheckAccess())
            {
                Dispatcher.Invoke((DummyDelegate)delegate()
                {
                    UpdatePopupControl(callId, otherParty, matchedContacts);
                });
                return;
            }

            // Calls without a stored control are ignored, so a call must have gone through
            // AddPopupControl first.
            if (m_userControlPopupMap.ContainsKey(callId))
            {
                UserControlContactPopup uc = m_userControlPopupMap[callId];

                if (uc != null)
                {
                    uc.Update(otherParty, matchedContacts);
                }

                // Adds the control the first time its call reaches two or more matches, for
                // example an incoming call with no match that later updates to two.
                if ((matchedContacts != null) && (matchedContacts.Count > 1) && !StackPanelMatchContacts.Children.Contains(uc))
                {
                    StackPanelMatchContacts.Children.Add(uc);
                }

                if ((matchedContacts != null) && (matchedContacts.Count > 0) && (this.Visibility != System.Windows.Visibility.Visible))
                {
                    /// Reset the popup each time a new call is incoming. This will reset the "Don't show again" selection.
                    CheckBoxDontShowAgain.IsChecked = false;
                    this.Show();
                }
            }
        }


        public void RemovePopupControl(int callId)
        {
            if (!CheckAccess())
            {
                Dispatcher.Invoke((DummyDelegate)delegate()
                {
                    RemovePopupControl(callId);
                });
                return;
            }

            // Removing a control that is not in the panel does nothing, so this also clears calls
            // that had a single match or none.
            if (m_userControlPopupMap.ContainsKey(callId))
            {
                StackPanelMatchContacts.Children.Remove(m_userControlPopupMap[callId]);
                m_userControlPopupMap.Remove(callId);
            }

            // Hides the window once no chooser is left, whether or not this call had one.
            if (StackPanelMatchContacts.Children.Count == 0)
            {
                this.Hide();
            }
        }

        #endregion

        /// <summary>
        /// Only hides the window. The window and its event subscriptions stay alive for the next
        /// call.
        /// </summary>
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void CheckBoxDontShowAgain_Checked(object sender, RoutedEventArgs e)
        {
            // Writes the setting to the file at once and switches later calls to best-match mode,
            // so the chooser is no longer used for them.
            Config.UseBestMatchContact = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            CheckBoxDontShowAgain.IsChecked = false;
        }

        private void CheckBoxDontShowAgain_Unchecked(object sender, RoutedEventArgs e)
        {
            // Runs when the box is cleared, including when showing the window resets it, and turns
            // best-match mode off again in the file.
            Config.UseBestMatchContact = false;
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Because the box is reset on each show, a box left checked from the last time fires
            // Unchecked here.
            if(this.IsVisible)
            {
                CheckBoxDontShowAgain.IsChecked = false;
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            CallStateManager callStateMananger = CallStateManager.GetInstance();
            // Removing delegates built from the same instance methods detaches the handlers added
            // in Initialize.
            callStateMananger.CallIncoming -= new CallStateManager.CallIncomingEvent(callStateMananger_CallIncoming);
            callStateMananger.CallUpdated -= new CallStateManager.CallUpdatedEvent(callStateMananger_CallUpdated);
            callStateMananger.CallConnected -= new CallStateManager.CallConnectedEvent(callStateMananger_CallConnected);
            callStateMananger.CallDisconnected -= new CallStateManager.CallDisconnectedEvent(callStateMananger_CallDisconnected);
            callStateMananger.CallOutgoing -= new CallStateManager.CallOutgoingEvent(callStateMananger_CallOutgoing);
            // After this, Instance returns null, so callers must check it before use.
            m_instance = null;
        }
   
        /// <summary>
        /// Delegate declaration.
        /// </summary>
        private delegate void DummyDelegate();

        /// <summary>
        /// Called when we are exiting.
        /// </summary>
        public void Terminate()
        {
            // Close raises Closing, which unsubscribes the call handlers before the instance is
            // dropped.
            if (m_instance != null)
            {
                m_instance.Close ();
                m_instance = null;
            }
        }
    }
}
