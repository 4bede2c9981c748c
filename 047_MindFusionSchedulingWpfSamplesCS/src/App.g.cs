#pragma warning disable 1591

namespace MindFusion.Scheduling.Wpf.Samples.CS.ListView {
    
    
    /// <summary>
    /// App
    /// </summary>
    public partial class App : System.Windows.Application {
        
        /// <summary>
        /// InitializeComponent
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
            MindFusion.Scheduling.Wpf.Samples.CS.ListView.App app = new MindFusion.Scheduling.Wpf.Samples.CS.ListView.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}

#pragma warning restore 1591
