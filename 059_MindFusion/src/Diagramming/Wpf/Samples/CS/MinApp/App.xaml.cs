using System.Windows;

namespace MindFusion.Diagramming.Wpf.Samples.CS.MinApp
{
	public partial class App : Application
	{
	}
}
