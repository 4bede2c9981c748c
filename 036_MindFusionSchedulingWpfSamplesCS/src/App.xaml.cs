using System.Windows;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ICalendarFormat
{
	public partial class App : Application
	{
	}
}
