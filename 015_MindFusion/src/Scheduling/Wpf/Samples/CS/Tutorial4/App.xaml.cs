using System.Windows;

namespace MindFusion.Scheduling.Wpf.Samples.CS.Tutorial4
{
    public partial class App : Application
    {
    }

}
