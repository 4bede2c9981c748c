using System.Windows;

namespace MindFusion.DataViews.Wpf.Samples.CS.Tutorial5
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
	}
}
