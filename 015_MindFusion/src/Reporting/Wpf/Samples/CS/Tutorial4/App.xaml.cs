using System.Windows;

namespace MindFusion.Reporting.Wpf.Samples.CS.Tutorial4
{
    public partial class App : Application
    {
    }
}
