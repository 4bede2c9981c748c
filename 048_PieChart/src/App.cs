/*
 * Starts the WPF application: Main creates the App, sets Window1.xaml as the startup window, then
 * runs the message loop.
 */
using System;
using System.Windows;

namespace PieChart {
	public class App : Application
    {
        public void InitializeComponent() {
            
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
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
