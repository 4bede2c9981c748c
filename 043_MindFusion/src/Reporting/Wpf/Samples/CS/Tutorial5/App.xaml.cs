using System.Windows;
using System.Windows.Controls;
using MindFusion.Reporting.Wpf;

namespace MindFusion.Reporting.Wpf.Samples.CS.Tutorial5
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
