using System.Windows;

namespace MindFusion.Reporting.Wpf.Samples.CS.PieCharts
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }

}
