namespace MindFusion.Pack.Wpf.Samples.CS.GaugeDiagramNodes {
  /// <summary>
  /// The application class.
  /// </summary>
  public class App : System.Windows.Application {
    /// <summary>
    /// Initializes the component.
    /// </summary>
    public void InitializeComponent() {
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
    }

    /// <summary>
    /// Application Entry Point.
    /// </summary>
    [System.STAThreadAttribute()]
    public static void Main() {
      App app = new App();
      app.InitializeComponent();
      app.Run();
    }
  }
}
