using System.Windows;

namespace MindFusion.Reporting.Wpf.Samples.CS.Tutorial1
{
    public partial class App : Application
    {
    }
}
