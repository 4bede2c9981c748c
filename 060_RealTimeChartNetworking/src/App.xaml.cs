namespace RealTimeChart_Networking;

public class App : System.Windows.Application
{
	/// <summary>
	///  InitializeComponent
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	[System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
	public void InitializeComponent()
	{
		base.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
	}

	/// <summary>
	///  Application Entry Point.
	/// </summary>
	[System.STAThread]
	[System.Diagnostics.DebuggerNonUserCode]
	[System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
	public static void Main()
	{
		App app = new App();
		app.InitializeComponent();
		app.Run();
	}
}
