/*
 * An options window for Config's toast, popup and re-index settings; OK writes them back and
 * Cancel discards them. The controls are reloaded from Config each time the window becomes
 * visible, so it never shows edits left over from an earlier opening. The instance is cleared
 * while the window is closing, so after any close Instance creates a fresh window.
 */
using System.ComponentModel;
using System.Windows;
using oneXCOutlookIntegrator.Utils;

namespace oneXCOutlookIntegrator.UI
{
    /// <summary>
    /// The Options window: the call toast, contact popup and re-index settings of Config, and a
    /// re-index of the contacts on demand.
    /// </summary>
    public partial class WindowControlOptions : Window
    {
        private static WindowControlOptions m_instance;
        public static WindowControlOptions Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WindowControlOptions();
                }
                return m_instance;
            }
        }

        private WindowControlOptions()
        {
            InitializeComponent();
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                CheckBoxShowCallToast.IsChecked = Config.ShowCallToast;
                TextBoxCallToastDuration.Text = Config.CallToastDuration.ToString();
                CheckBoxShowContactPopup.IsChecked = Config.ShowContactPopup;
                CheckBoxUseBestMatchContact.IsChecked = Config.UseBestMatchContact;
                TextBoxReIndexDuration.Text = Config.ReIndexDuration.ToString();
            }
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            int value;
            // IsChecked is a nullable bool, and comparing it with true treats the indeterminate
            // null as false.
            Config.ShowCallToast = CheckBoxShowCallToast.IsChecked == true;
            // Text that is not an integer, such as "abc" or an empty box, leaves the stored
            // duration as it was.
            if (int.TryParse(TextBoxCallToastDuration.Text, out value))
                Config.CallToastDuration = value;
            Config.ShowContactPopup = CheckBoxShowContactPopup.IsChecked == true;
            Config.UseBestMatchContact = CheckBoxUseBestMatchContact.IsChecked == true;
            // ReIndexDuration is only assigned when the parsed number differs, so an unchanged
            // value is never written back.
            if (int.TryParse(TextBoxReIndexDuration.Text, out value) && value != Config.ReIndexDuration)
                Config.ReIndexDuration = value;
            Close();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ButtonReIndex_Click(object sender, RoutedEventArgs e)
        {
            // Re-indexes straight away; this neither saves the settings nor closes the window.
            ContactManager.Instance.IndexContacts();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            m_instance = null;
        }

        public void Terminate()
        {
            // Only a window that already exists is closed, so Terminate never creates one just to
            // close it.
            if (m_instance != null)
            {
                m_instance.Close();
            }
        }
    }
}
