/*
 * Creates the WPF application, sets Window1.xaml as its startup window and runs it on an STA
 * thread.
 */
using System;
using System.Windows;

namespace MindFusion.DataViews.Wpf.Samples.CS.Tutorial4
{
    public partial class App : Application
    {
        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }

        [System.STAThread()]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
