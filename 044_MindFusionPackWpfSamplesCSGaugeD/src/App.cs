namespace MindFusion.Pack.Wpf.Samples.CS.GaugeDiagramNodes {
  /// <summary>
  /// The application class.
  /// </summary>
  public class App : System.Windows.Application {
    /// <summary>
    /// Initializes the component.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public void InitializeComponent() {
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
    }

    /// <summary>
    /// Application Entry Point.
    /// </summary>
    [System.STAThreadAttribute()]
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public static void Main() {
      GaugeDiagramNodes.App app = new GaugeDiagramNodes.App();
      app.InitializeComponent();
      app.Run();
    }
  }
}
