/*
 * Starts the application: Main creates the App, sets the main window as its startup page, then
 * runs it.
 */
using System;
using System.Windows;

namespace MindFusion.Scheduling.Wpf.Samples.CS.Report
{
	public class App : Application
	{
		/// <summary>
		/// InitializeComponent
		/// </summary>
		public void InitializeComponent()
		{
			this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
		}
		
		/// <summary>
		/// Application Entry Point.
		/// </summary>
		[System.STAThreadAttribute()]
		public static void Main()
		{
			App app = new App();
			// Must come before Run, which opens the startup page.
			app.InitializeComponent();
			app.Run();
		}
	}
}
