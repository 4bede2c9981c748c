using System.Windows;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ICalendarFormat
{
	/// <summary>
	/// Shows the licence note of the iCalendar component the program ships.
	/// </summary>
	public partial class LicenseWindow : Window
	{
		public LicenseWindow()
		{
			InitializeComponent();
		}
	}
}
