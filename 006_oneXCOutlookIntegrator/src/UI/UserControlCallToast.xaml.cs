/*
 * Shows one call's notice: a "call from" line with the remote party's URI, and either a list of
 * matched contact names or a no-contacts text. Double-clicking a name opens that contact in
 * Outlook and asks WindowCallToast to remove this call's entry by its call id.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace oneXCOutlookIntegrator.UI
{
    public partial class UserControlCallToast : UserControl
    {
        /// <summary>
        /// Stays -1 until the constructor sets the id, which is later used to remove this entry on
        /// double-click.
        /// </summary>
        private int m_callId = -1;
        public int CallId
        {
            get { return m_callId; }
        }

        private User m_remoteParty = null;
        public User RemoteParty
        {
            get { return m_remoteParty; }
        }

        private List<MatchedContact> m_matchContacts;

        public UserControlCallToast(int callId, User otherParty, List<MatchedContact> matchedContacts)
        {
            InitializeComponent();
            m_callId = callId;
            m_remoteParty = otherParty;
            ListBoxContacts.Items.Clear();
            LoadContacts(matchedContacts);                        
            // FindResource throws if String_LabelCallFrom is not in scope, and m_remoteParty must
            // be non-null here.
            TextBlockCallerId.Text = this.FindResource("String_LabelCallFrom").ToString() + " " + m_remoteParty.m_sUri; 
        }

        public void Update(User remoteParty, List<MatchedContact> selectedContacts)
        {            
            m_remoteParty = remoteParty;
            LoadContacts(selectedContacts);
            TextBlockCallerId.Text = this.FindResource("String_LabelCallFrom").ToString() + " " + m_remoteParty.m_sUri;  
        }

        private void LoadContacts(List<MatchedContact> selectContacts)
        {
            ListBoxContacts.Items.Clear();

            // The list is kept so that a double-click can map the selected row index back to a
            // MatchedContact.
            m_matchContacts = selectContacts;
            
            if(selectContacts != null && selectContacts.Count > 0)
            {
                ListBoxContacts.Visibility = Visibility.Visible;
                TextBlockNoContacts.Visibility = Visibility.Hidden;

                // In best-match mode only the first match is listed, so row 0 maps to the first
                // list entry.
                if (oneXCOutlookIntegrator.Utils.Config.UseBestMatchContact)
                {
                    MatchedContact mc = m_matchContacts[0];
                    if (mc != null && mc.FullName != null)
                    {
                        ListBoxContacts.Items.Add(mc.FullName);
                    }
                }
                else
                {
                    List<MatchedContact> shownContacts = new List<MatchedContact>();
                    foreach (MatchedContact mc in m_matchContacts)
                    {
                        if (mc != null && mc.FullName != null)
                        {
                            ListBoxContacts.Items.Add(mc.Contact.FullName);
                            shownContacts.Add(mc);
                        }
                    }
                    m_matchContacts = shownContacts;
                }

                // Preselecting row 0 lets a double-click open the first contact straight away.
                ListBoxContacts.SelectedIndex = 0;
                ListBoxContacts.Focus();
            }
            else
            {
                ListBoxContacts.Visibility = Visibility.Hidden;
                TextBlockNoContacts.Visibility = Visibility.Visible;
            }
        }

        private void ListBoxContacts_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            int index = ListBoxContacts.SelectedIndex;
            // -1 means no row is selected, and the entry is then left open.
            if (index != -1 )
            {
                MatchedContact selectedContact = m_matchContacts[index];
                if (selectedContact != null)
                {
                    OutlookInterface.PopupContact(selectedContact);
                }
                // Runs even when the selected entry is null, so the notice is removed after any
                // double-click on a row.
                WindowCallToast.Instance.RemoveCallAppearance(m_callId);
            }
        }
        
    }
}
