/*
 * About window kept as one lazily created instance. Instance builds it centred on screen. The
 * Close and OK buttons and Terminate all close it and clear the stored instance, so the next
 * Instance call builds a fresh window. Each visibility change refills the two version labels from
 * string resources, Config and Utility.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using oneXCOutlookIntegrator.Utils;
using oneXCOutlookIntegrator.UI;

namespace oneXCOutlookIntegrator.UI
{
    /// <summary>
    /// Interaction logic for windowAbout.xaml
    /// </summary>
    public partial class WindowAbout : Window
    {
        private static WindowAbout m_instance;
        public static WindowAbout Instance
        {
             get
             {
                 if (m_instance == null)
                 {
                    // A closed WPF window cannot be shown again, so every close path in this class
                    // also resets m_instance.
                    m_instance = new WindowAbout();
                 }
                 return m_instance;
             }
        }

        private WindowAbout()
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        private void UserControlBackground_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove lets the user move the window by dragging its background. It has to run
            // while the left button is held down, as it does in this handler.
            DragMove();
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            m_instance.Close();
            m_instance = null;
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            m_instance.Close();
            m_instance = null;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Activate();
        }

        // called when window is about to show
        private void UserControlBackground_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on every visibility change, on hiding as well as showing. Each time it rebuilds
            // both labels as "resource text : version".
            TextBlockVersionString.Text = this.FindResource("String_LabelVersion").ToString() + " : " + Config.OutlookIntegratorVersion;
            TextBlockOneXCVersionString.Text = this.FindResource("String_LabelOneXCVersion").ToString() + " : " + Utils.Utility.GetPelriNexCommVersion();
        }

        public bool Initialize()
        {
            // Has nothing to set up and always reports success.
            return true;
        }

        public void Terminate()
        {
            // Does nothing when no window has been created. Otherwise it closes the window and
            // forgets it.
            if (m_instance != null)
            {
                m_instance.Close();
                m_instance = null;
            }
        }
    }
}
