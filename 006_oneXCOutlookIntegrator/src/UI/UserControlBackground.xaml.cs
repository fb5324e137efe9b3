/*
 * Code-behind for a WPF user control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace oneXCOutlookIntegrator.UI
{
	public partial class UserControlBackground : UserControl
	{
		public UserControlBackground()
		{
			// Required to initialize variables
			InitializeComponent();
		}
	}
}
