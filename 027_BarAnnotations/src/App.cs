using System.Diagnostics;
using System.Windows;

namespace BarAnnotations {
    public class App : Application {
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            this.StartupUri = new System.Uri("AnnotationsWindow.xaml", System.UriKind.Relative);
        }

        [System.STAThreadAttribute()]
        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main() {
            BarAnnotations.App app = new BarAnnotations.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
