using System.Windows;
using System.Windows.Media.Animation;

namespace MindFusion.Reporting.Wpf.Samples.CS.CustomReportItems
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
    }
}
