using System.Windows;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ResourceTimeline
{
    public partial class App : Application
    {
    }
}
