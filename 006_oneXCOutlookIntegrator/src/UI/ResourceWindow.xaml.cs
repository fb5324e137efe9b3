/*
 * Holds a single shared copy of this XAML-defined user control.
 */
using System.Windows;
using System.Windows.Controls;

namespace oneXCOutlookIntegrator.UI
{
    public partial class ResourceWindow : UserControl
    {
        /// <summary>
        /// Created during type initialization, so Instance never returns null.
        /// </summary>
        private static ResourceWindow instance = new ResourceWindow();

        public static ResourceWindow Instance
        {
            get { return instance; }
        }
        public ResourceWindow()
        {
            InitializeComponent();
        }
    }
}
