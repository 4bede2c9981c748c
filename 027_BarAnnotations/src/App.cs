/*
 * Starts the WPF application: Main sets StartupUri to AnnotationsWindow.xaml, then Run opens it.
 */
using System.Windows;

namespace BarAnnotations {
    public class App : Application {
        public void InitializeComponent() {
            this.StartupUri = new System.Uri("AnnotationsWindow.xaml", System.UriKind.Relative);
        }

        [System.STAThreadAttribute()]
        public static void Main() {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
