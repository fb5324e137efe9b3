using System.Windows;

namespace oneXCOutlookIntegrator.UI
{
    /// <summary>
    /// The add-in's message box: a title, a description and OK, with Cancel for a confirmation.
    /// </summary>
    public partial class WindowMessageBox : Window
    {
        public enum MessageType { STOP, CONFIRMATION, ALERT, NOTIFY };

        private WindowMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the message and waits; true when the user pressed OK.
        /// </summary>
        public static bool Show(Window owner, string title, string desc, MessageType type)
        {
            WindowMessageBox box = new WindowMessageBox();
            box.Owner = owner;
            box.Title = title;
            box.TextBlockDescription.Text = desc;
            if (type != MessageType.CONFIRMATION)
            {
                box.ButtonCancel.Visibility = Visibility.Collapsed;
            }
            return box.ShowDialog() == true;
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
