/*
 * Creates the application, points its startup window at Window1.xaml, then runs the WPF dispatcher
 * loop.
 */
namespace MultiChart {
    
    public class App : System.Windows.Application {
        
        public void InitializeComponent() {
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }
        
        [System.STAThreadAttribute()]
        public static void Main() {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
