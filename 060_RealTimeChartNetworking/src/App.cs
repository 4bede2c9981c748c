namespace RealTimeChart_Networking;

public class App : System.Windows.Application
{
	/// <summary>
	///  InitializeComponent
	/// </summary>
	public void InitializeComponent()
	{
		base.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
	}

	/// <summary>
	///  Application Entry Point.
	/// </summary>
	[System.STAThread]
	public static void Main()
	{
		App app = new App();
		app.InitializeComponent();
		app.Run();
	}
}
