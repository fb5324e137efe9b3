/*
 * Handles a first-run window's events: pressing the left mouse button on its background drags the
 * window, and its buttons show help, open the options window, or close it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace oneXCOutlookIntegrator.UI
{
    /// <summary>
    /// Window that appears during a first run of this program.
    /// </summary>
    public partial class WindowFirstRun : Window
    {
        public WindowFirstRun()
        {
            InitializeComponent();
        }

        private void Background_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove works only while the left button is held down, which this handler ensures.
            DragMove();
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            UIInterface.Instance.ShowHelp();
        }

        private void ButtonConfigure_Click(object sender, RoutedEventArgs e)
        {
            // The options window is shown before this one closes, so setup carries on after the
            // first-run window is gone.
            WindowControlOptions.Instance.Show();
            Close();

        }

        private void ButtonSkip_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Activate();
        }
    }
}
