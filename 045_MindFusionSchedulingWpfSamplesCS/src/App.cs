/*
 * Starts the WPF application by setting MainWindow.xaml as the startup URI, then running it.
 */
using System;
using System.Windows;



namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomTimetableGrid
{
  public class App : Application
  {
    public void InitializeComponent()
    {
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
    }

    [STAThreadAttribute()]
    public static void Main()
    {
      App app = new App();
      app.InitializeComponent();
      app.Run();
    }
  }
}
