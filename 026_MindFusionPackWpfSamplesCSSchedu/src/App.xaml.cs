using System.Windows;

namespace MindFusion.Pack.Wpf.Samples.CS.ScheduleReports
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
