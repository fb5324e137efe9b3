/*
 * Shows who is calling and lists the full names of the contacts matched for one call;
 * double-clicking a name opens that contact through OutlookInterface.PopupContact. The list box
 * rows and m_matchContacts are filled in the same order, so a selected row's index is also its
 * contact's index in the list.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

namespace oneXCOutlookIntegrator.UI
{
    /// <summary>
    /// One call's choice of contacts in WindowContactPopup: the caller and the names of the matched
    /// contacts; double-clicking a name opens that contact in Outlook.
    /// </summary>
    public partial class UserControlContactPopup : UserControl
    {
        private int m_callId = -1;
        private List<MatchedContact> m_matchContacts = new List<MatchedContact>();

        public UserControlContactPopup(int callId, User otherParty, List<MatchedContact> matchedContacts)
        {
            InitializeComponent();
            m_callId = callId;
            Update(otherParty, matchedContacts);
        }

        public void Update(User otherParty, List<MatchedContact> matchedContacts)
        {
            TextBlockCallerId.Text = this.FindResource("String_LabelCallFrom").ToString() + " " + otherParty.m_sUri;
            // A null list becomes an empty one, so neither the loop below nor the double-click
            // lookup ever sees null.
            m_matchContacts = matchedContacts ?? new List<MatchedContact>();
            ListBoxContacts.Items.Clear();
            foreach (MatchedContact mc in m_matchContacts)
            {
                ListBoxContacts.Items.Add(mc.FullName);
            }
        }

        private void ListBoxContacts_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            int index = ListBoxContacts.SelectedIndex;
            // SelectedIndex is -1 when no row is selected, and then nothing is opened.
            if (index != -1)
            {
                OutlookInterface.PopupContact(m_matchContacts[index]);
            }
        }
    }
}
