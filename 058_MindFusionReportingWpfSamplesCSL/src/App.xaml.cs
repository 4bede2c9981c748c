using System.Windows;
using MindFusion.Reporting.Wpf.Serialization;

namespace MindFusion.Reporting.Wpf.Samples.CS.LineChart
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
