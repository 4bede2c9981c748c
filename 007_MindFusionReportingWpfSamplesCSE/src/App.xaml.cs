using System.Windows;

namespace MindFusion.Reporting.Wpf.Samples.CS.Exporting
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
