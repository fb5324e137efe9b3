/*
 * Dialog for calling an Outlook contact, kept as a single lazily created instance.
 * InitializeContactInformation loads the contact's name, and each non-null phone number as "label
 * : number" text, into the combo box. Selecting an entry cuts off the label, checks the length and
 * stores the result as the dial string. The start button passes that string, with the contact, to
 * CallStateManager. Starting a call only hides the window, while cancel, close, Terminate and the
 * Closing handler drop the instance so that Instance builds a new one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Windows.Forms;
using oneXCOutlookIntegrator.Utils;
using oneXCOutlookIntegrator.UI;

namespace oneXCOutlookIntegrator.UI
{
    /// <summary>
    /// Interaction logic for windowCallContact.xaml
    /// </summary>

    public partial class WindowCallContact : Window
    {
        /// <summary>
        /// After the label is removed and the text trimmed, a number longer than this disables the
        /// call button.
        /// </summary>
        private const int MAX_DIAL_NUM_LENGTH = 30;
        OutlookContact m_callingContact = null;
        /// <summary>
        /// Written only by the selection handler and read by the start button.
        /// </summary>
        private String m_dialString = "";

        private static WindowCallContact m_instance;
        public static WindowCallContact Instance
        {
            get 
            {
                if (m_instance == null)
                {
                    m_instance = new WindowCallContact();
                    m_instance.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }

                return m_instance;
            }
        }

        private WindowCallContact()
        {
            InitializeComponent();
        }

        public void InitializeContactInformation(OutlookContact contact)
        {
            // A null contact returns at once and leaves the window showing whatever it held
            // before.
            if (contact == null)
            {
                return;
            }

            // Clearing the items also clears the selection, so reloading starts from an empty
            // list.
            ComboBoxPhoneNumber.Items.Clear();
            TextBoxContactName.Text = "";
            TextBlockNumber.Text = "";

            TextBoxContactName.IsReadOnly = false;

            if(m_callingContact != null)
            {
                m_callingContact = null;
                // After the previous contact reference is dropped, a full garbage collection is
                // forced and the method waits for pending finalizers before storing the new
                // contact.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            m_callingContact = contact;

            if (contact.FullName != null)
            {
                TextBoxContactName.Text = contact.FullName;
            }

            // we dont need it anymore
            TextBoxContactName.IsReadOnly = true;

            String addNum = "";

            // Each number is added only when it is not null. An empty string still produces an
            // entry "label : ", which the selection handler trims to an empty dial string that the
            // start button then skips.
            if (contact.PrimaryTelephoneNumber != null)
            {
                addNum = this.FindResource("String_LabelPrimary").ToString() + " : " + contact.PrimaryTelephoneNumber;
                ComboBoxPhoneNumber.Items.Add(addNum);
            }

            if (contact.BusinessTelephoneNumber != null)
            {
                addNum = this.FindResource("String_LabelBusiness").ToString() + " : " + contact.BusinessTelephoneNumber;
                ComboBoxPhoneNumber.Items.Add(addNum);
            }

            if (contact.Business2TelephoneNumber != null)
            {
                addNum = this.FindResource("String_LabelBusiness2").ToString() + " : " + contact.Business2TelephoneNumber;
                ComboBoxPhoneNumber.Items.Add(addNum);
            }

            if (contact.HomeTelephoneNumber != null)
            {
                addNum = this.FindResource("String_LabelHome").ToString() + " : " + contact.HomeTelephoneNumber;
                ComboBoxPhoneNumber.Items.Add(addNum);
            }

            if (contact.MobileTelephoneNumber != null)
            {
                addNum = this.FindResource("String_LabelMobile").ToString() + " : " + contact.MobileTelephoneNumber;
                ComboBoxPhoneNumber.Items.Add(addNum);
            }

            if (contact.AssistantTelephoneNumber != null)
            {
                addNum = this.FindResource("String_LabelAssistant").ToString() + " : " + contact.AssistantTelephoneNumber;
                ComboBoxPhoneNumber.Items.Add(addNum);
            }

            if (contact.CompanyMainTelephoneNumber != null)
            {
                addNum = this.FindResource("String_LabelCompany").ToString() + " : " + contact.CompanyMainTelephoneNumber;
                ComboBoxPhoneNumber.Items.Add(addNum);
            }

            if (contact.CarTelephoneNumber != null)
            {
                addNum = this.FindResource("String_LabelCar").ToString() + " : " + contact.CarTelephoneNumber;
                ComboBoxPhoneNumber.Items.Add(addNum);
            }

            if (contact.OtherTelephoneNumber != null)
            {
                addNum = this.FindResource("String_LabelOther").ToString() + " : " + contact.OtherTelephoneNumber;
                ComboBoxPhoneNumber.Items.Add(addNum);
            }

            // Selecting index 0 raises SelectionChanged, which enables the start button and sets
            // the dial string. With no numbers at all, the button is disabled instead.
            if (ComboBoxPhoneNumber.Items.Count > 0)
            {
                ComboBoxPhoneNumber.SelectedIndex = 0;
            }
            else
            {
                ButtonStartCall.IsEnabled = false;                
            }
        }

        private void UserControlBackground_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void ButtonStartCall_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If CallStateManager reports no registration, the user sees a stop message and no
                // call is attempted. The window is still hidden afterwards.
                if (!CallStateManager.GetInstance().IsRegistered())
                {
                    WindowMessageBox.Show(this, this.FindResource("String_LabelOutlookIntegrator").ToString(),
                                          this.FindResource("String_LabelOneXCNotRunning").ToString(), WindowMessageBox.MessageType.STOP);
                }
                else if (m_dialString != null && !m_dialString.Equals("") && !CallStateManager.GetInstance().MakeCall(m_dialString.Trim(), m_callingContact))
                {
                    // MakeCall is reached only for a non-empty dial string, and a false result is
                    // just logged. An empty dial string hides the window without calling or
                    // logging.
                    DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, "Could not place a call");
                }

                // Hide keeps the singleton alive, unlike the Cancel and Close buttons, so Instance
                // returns this same window next time.
                Hide();
            }
            catch (Exception ex)
            {
                // Any exception from the registration check or from the call is logged by its
                // message only, and the window is hidden.
                Hide();
                DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, ex.Message);
            }
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            m_instance.Close();
            m_instance = null;
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            m_instance.Close();
            m_instance = null;
        }
        private void Cleanup()
        {
            m_callingContact = null;
        }
        
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing by any route, including the title bar, clears the stored instance and the
            // contact reference.
            m_instance = null;
            Cleanup();
        }

        private void ComboBoxPhoneNumber_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ComboBoxPhoneNumber.SelectedItem != null)
            {
                // The items are the "label : number" strings added in
                // InitializeContactInformation.
                String tempNum = ComboBoxPhoneNumber.SelectedItem.ToString();
                String dispNum = "";

                if (tempNum.Equals(""))
                {
                    ButtonStartCall.IsEnabled = false;
                    TextBlockNumber.Text = "";
                    return;
                }

                ButtonStartCall.IsEnabled = true;
                dispNum = tempNum;

                if (dispNum.Contains(":"))
                {
                    // Everything up to and including the first colon is dropped, so "label : 555
                    // 0100" becomes " 555 0100", and trimming then gives "555 0100".
                    dispNum = dispNum.Substring(dispNum.IndexOf(':') + 1);
                }

                // remove spaces
                dispNum = dispNum.Trim();

                // Example: a 31-character number disables the button and blanks the display, while
                // 30 characters is still accepted.
                if (dispNum.Length > MAX_DIAL_NUM_LENGTH)
                {
                    DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.NOTICE, "Dialled number length is more than " + MAX_DIAL_NUM_LENGTH);
                    ButtonStartCall.IsEnabled = false;
                    TextBlockNumber.Text = "";
                    return;
                }

                TextBlockNumber.Text = dispNum;
                m_dialString = dispNum;
            }
        }

        public void Terminate()
        {
            if (m_instance != null)
            {
                // Does nothing when no window exists. Otherwise it closes the window, which also
                // raises Window_Closing.
                m_instance.Close();
                m_instance = null;
            }
        }
    }
}
