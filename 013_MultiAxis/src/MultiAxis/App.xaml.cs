using System.Windows;

namespace MultiAxis
{
	public partial class App : Application
	{
	}
}
