using System.Windows;

namespace MindFusion.Reporting.Wpf.Samples.CS.Portfolio
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
    }
}
