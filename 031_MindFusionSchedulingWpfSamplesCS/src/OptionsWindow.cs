/*
 * Dialog whose OK and Cancel buttons set DialogResult, which closes the window and makes
 * ShowDialog return true or false. One handler enables the sortB control only while sort0 is
 * unchecked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MindFusion.Scheduling.Wpf.Samples.CS.Report
{
	/// <summary>
	/// Interaction logic for OptionsWindow.xaml
	/// </summary>
	public partial class OptionsWindow : Window
	{
		public OptionsWindow()
		{
			InitializeComponent();
		}

		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		private void cancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		private void sortA_Checked(object sender, RoutedEventArgs e)
		{
			if (sortB != null) sortB.IsEnabled = (sort0.IsChecked == false) ? true : false;
		}
	}
}
