using System.Windows;
using MindFusion.Scheduling.Wpf;

namespace MindFusion.Scheduling.Wpf.Samples.CS.CustomEvents {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
