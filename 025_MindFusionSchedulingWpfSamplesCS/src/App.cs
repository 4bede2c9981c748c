using System.Windows;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ResourceView
{
    public partial class App : Application
    {
    }
}
